/*
 * Moves an obstacle each frame at a speed scaled by Global.levelSpeed. Touching the Player sets
 * the game-over flag, and reaching an ObstacleDestroyer scores one point and removes the obstacle.
 */
using UnityEngine;

public class ObstacleBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            Global.gameOver = false;
        }
        // The negative speed turns Vector2.left into a local +x step of 100 units per second at
        // levelSpeed 1.
        float obstacleSpeed = -100 * Global.levelSpeed;
        transform.Translate(Vector2.left * obstacleSpeed * Time.deltaTime);
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "Player")
        {
            Global.gameOver = true;
        }
        if (collision.collider.tag == "ObstacleDestroyer")
        {
            Global.score ++;
            Debug.Log("Destroyed Obstacle!!!");
            Destroy(gameObject);
        }

    }
}
