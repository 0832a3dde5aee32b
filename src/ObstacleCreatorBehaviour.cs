/*
 * Spawns either a random obstacle prefab or the powerup every three level-scaled seconds, at this
 * object's position and parented under parent.
 */
using UnityEngine;

public class ObstacleCreatorBehaviour : MonoBehaviour
{
    float time;
    public GameObject[] obstacleTypes;
    public GameObject parent;
    public GameObject powerup;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The timer runs faster as levelSpeed grows, so at levelSpeed 1.5 a spawn happens every 2
        // seconds.
        time += Time.deltaTime * Global.levelSpeed;
        if(time > 3)
        {
            int r;
            // Range(0, 10) yields 0 to 9, so values 2 to 9 pick an obstacle (8 in 10) and 0 or 1
            // picks the powerup (2 in 10).
            r = Random.Range(0, 10);
            if (r > 1)
            {
                r = Random.Range(0, obstacleTypes.Length);
                GameObject obstacleClone = Instantiate(obstacleTypes[r]);
                obstacleClone.transform.parent = parent.transform;
                obstacleClone.transform.position = transform.position;
                time = 0;
            }
            else
            {
                GameObject powerupClone = Instantiate(powerup);
                powerupClone.transform.parent = parent.transform;
                powerupClone.transform.position = transform.position;
                time = 0;
            }
        }
    }
}
