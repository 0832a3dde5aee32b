/*
 * Shows the score, the high score and the game-over countdown. When the countdown ends it resets
 * the round: it records the high score, destroys Obstacle-tagged objects, and restores score,
 * speed and the game-over flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBehaviour : MonoBehaviour
{
    public Text scoreText;
    public Text hiscoreText;
    public Text gameOverText;
    public Text restartText;
    float restartTime;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Global.gameOver)
        {
            // restartTime starts at 7, so the restart text stays hidden for the first 2 seconds
            // and then counts down from 5 to 0.
            if (restartTime > 5)
            {
                restartText.enabled = false;
            }
            else
            {
                restartText.enabled = true;
            }
            restartTime -= Time.deltaTime;
            if (restartTime < 0)
            {
                if (Global.score > Global.highScore)
                {
                    Global.highScore = Global.score;
                }
                GameObject[] obstacles = GameObject.FindGameObjectsWithTag("Obstacle");
                foreach(GameObject go in obstacles)
                {
                    Destroy(go);
                }
                Global.score = 0;
                Global.levelSpeed = 1;

                Global.gameOver = false;
            }
        }
        else
        {
            restartText.enabled = false;
            // Held at 7 during play so that each game over starts a full countdown.
            restartTime = 7;
        }
        gameOverText.enabled = Global.gameOver;
        scoreText.text = "Score: " + Global.score;
        // Flooring shows 4 when 4.3 seconds are left.
        restartText.text = "Restart in: " + Mathf.FloorToInt(restartTime);
        hiscoreText.text = "High score: " + Global.highScore;
    }
}
