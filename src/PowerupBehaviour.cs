/*
 * Moves a powerup the same way an obstacle moves, at a speed scaled by Global.levelSpeed. Touching
 * the Player adds 100 points and removes it, and an ObstacleDestroyer removes it with no score.
 */
using UnityEngine;

public class PowerupBehaviour : MonoBehaviour
{
    public GameObject model;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing S clears the game-over flag, as in the obstacle behaviour.
        if (Input.GetKeyDown(KeyCode.S))
        {
            Global.gameOver = false;
        }
        float powerupSpeed = -100 * Global.levelSpeed;
        transform.Translate(Vector2.left * powerupSpeed * Time.deltaTime);
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Player")
        {
            Global.score = Global.score + 100;
            Destroy(gameObject);
        }
        if (collision.collider.tag == "ObstacleDestroyer")
        {
            Destroy(gameObject);
        }

    }
}
