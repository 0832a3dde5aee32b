/*
 * Static game state shared by the behaviours: speeds, score, best score and the game-over flag.
 */
using UnityEngine;

public static class Global
{
    public static float gameSpeed = 1f;
    public static float levelSpeed = 1f;
    public static int score = 0;
    public static int highScore = 0;
    public static bool gameOver = false;
}
