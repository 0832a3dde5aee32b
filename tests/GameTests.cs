using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test loads the example's scene and plays frames of the stand-in; one class, so that they run
/// one at a time over the engine's and Global's static state.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Field initialisers run before the constructor body, so Engine.Reset and the scene load come
    /// before Global is cleared.
    /// </summary>
    readonly Dictionary<string, GameObject> scene = Scene.Load();

    public GameTests()
    {
        Global.score = 0;
        Global.highScore = 0;
        Global.levelSpeed = 1;
        Global.gameOver = false;
    }

    void Start()
    {
        scene["GameController"].GetComponent<GameController>().start();
    }

    /// <summary>
    /// Each frame records the previous frame's keys, so GetKeyDown reports a key only in the first
    /// frame of a run, and not at the start of a following run that holds the same key.
    /// </summary>
    void Run(int frames, params KeyCode[] held)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(held);
        }
    }

    Vector3 Position(string name)
    {
        return scene[name].transform.position;
    }

    Text Label(string name)
    {
        return scene[name].GetComponent<Text>();
    }

    void Spawn(string name)
    {
        // The copy hangs at the root rather than under the inactive Prefabs, so it updates and
        // collides. Its x of -50 lies between the obstacle creator at -100 and the destroyer at
        // 20.
        GameObject.Instantiate(scene[name]).transform.position = new Vector3(-50, 0, 0);
    }

    // The jobs

    [Fact]
    public void StartButtonSwapsMenuForGame()
    {
        // Game is still inactive, so a second of frames leaves the menu up and the pace at 1.
        Run(60);
        Assert.True(scene["Menu"].activeSelf);
        Assert.Equal(1, Global.levelSpeed);
        Start();
        Run(1);
        Assert.False(scene["Menu"].activeSelf);
        Assert.True(scene["Player"].activeInHierarchy);
        Assert.True(Global.levelSpeed > 1);
    }

    [Fact]
    public void EscapeQuits()
    {
        Run(1, KeyCode.Escape);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ShipFliesAndTilts()
    {
        Start();
        // Ten frames last a sixth of a second, so reaching 5 on z and y means 30 units per second
        // on each axis. The next 20 frames at that rate move -10 and land on -5.
        Run(10, KeyCode.D, KeyCode.UpArrow);
        Assert.Equal(5, Position("Player").z, 3);
        Assert.Equal(5, Position("Player").y, 3);
        Assert.InRange(scene["Spaceship"].transform.localEulerAngles.x, 45, 50);
        Assert.InRange(scene["Spaceship"].transform.localEulerAngles.z, -50, -45);
        Run(20, KeyCode.LeftArrow, KeyCode.S);
        Assert.Equal(-5, Position("Player").z, 3);
        Assert.Equal(-5, Position("Player").y, 3);
    }

    [Fact]
    public void ObstaclesAppearAtTheSpawnerAndFlyAlongX()
    {
        Random.InitState(0);
        Start();
        // Three seconds in, seed 0 has given exactly one obstacle. Moving 50 to 52 in the next 30
        // frames means about 100 to 104 units per second.
        Run(180);
        GameObject obstacle = Assert.Single(GameObject.FindGameObjectsWithTag("Obstacle"));
        Assert.Equal(scene["Obstacles"].transform, obstacle.transform.parent);
        float x = obstacle.transform.position.x;
        Assert.InRange(x, -100, -95);
        Run(30);
        Assert.InRange(obstacle.transform.position.x - x, 50, 52);
    }

    [Fact]
    public void CrashEndsTheRound()
    {
        Random.InitState(0);
        Start();
        Run(200);
        Assert.False(Label("GameOver").enabled);
        Run(40);
        Assert.True(Global.gameOver);
        Assert.True(scene["Explosion"].activeSelf);
        Assert.False(scene["Spaceship"].activeSelf);
        Assert.True(Label("GameOver").enabled);
    }

    [Fact]
    public void CaughtPowerupAndPassedObstacleScoreAndMissedPowerupDoesNot()
    {
        Random.InitState(16);
        Start();
        Run(300);
        Assert.Equal(100, Global.score);
        // At 30 units per second, 20 frames with D held shift the ship 10 along z.
        Run(20, KeyCode.D);
        Run(300);
        Assert.Equal("Score: 101", Label("Score").text);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle"));
        // A powerup has no Obstacle tag, so its absence is read from the printed screen instead.
        Assert.DoesNotContain("Powerup(Clone)", Engine.Screen());
        Assert.False(Global.gameOver);
    }

    [Fact]
    public void RoundRestartsAfterCountdownKeepingHighScore()
    {
        Random.InitState(0);
        Start();
        Run(300);
        Assert.True(Global.gameOver);
        Assert.False(Label("Restart").enabled);
        // Counting at 60 frames per second, the countdown text appears two seconds after the
        // five-second check, and four seconds later the round has restarted.
        Run(120);
        Assert.True(Label("Restart").enabled);
        Assert.Equal("Restart in: 3", Label("Restart").text);
        Run(240);
        Assert.False(Global.gameOver);
        Assert.Equal(0, Global.score);
        Assert.Equal("High score: 3", Label("HighScore").text);
        Assert.InRange(Global.levelSpeed, 1, 1.01f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle"));
    }

    [Fact]
    public void PaceRises()
    {
        Start();
        Run(60);
        // One second of play raises the pace from 1 to 1.01, checked to four decimals.
        Assert.Equal(1.01, Global.levelSpeed, 4);
    }

    [Fact]
    public void CameraHolderTurnsAfterOneSecond()
    {
        Start();
        Run(60);
        Assert.Equal(0, scene["CameraHolder"].transform.localEulerAngles.y);
        Run(60);
        Assert.InRange(scene["CameraHolder"].transform.localEulerAngles.y, -94, -90);
    }

    [Fact]
    public void LevelsCycleAndWrap()
    {
        Start();
        Run(1);
        Assert.True(scene["Level1"].activeSelf);
        Assert.False(scene["Level2"].activeSelf);
        // By 271 frames, about 4.5 s, Level2 shows. By 631 frames, about 10.5 s, Level1 is back.
        Run(270);
        Assert.False(scene["Level1"].activeSelf);
        Assert.True(scene["Level2"].activeSelf);
        Run(360);
        Assert.True(scene["Level1"].activeSelf);
        Assert.False(scene["Level3"].activeSelf);
    }

    [Fact]
    public void BackgroundScrolls()
    {
        Start();
        Run(60);
        Assert.Contains("Background (0.0, 0.0, 0.0) rot (0.0, 0.0, 0.0) _MainTex (0.20, 0.50)", Engine.Screen());
    }

    [Fact]
    public void ModelsSpin()
    {
        // Only the model is copied, to the root, and its Rotate runs without the game being
        // started. 55 degrees in 30 frames is 110 degrees per second.
        GameObject model = GameObject.Instantiate(scene["AsteroidModel"]);
        Run(1);
        float x = model.transform.localEulerAngles.x;
        Run(30);
        Assert.Equal(x + 55, model.transform.localEulerAngles.x, 2);
    }

    [Fact]
    public void LevelsDrift()
    {
        Start();
        Run(10);
        // A position of -1 after 10 frames means the levels drift 6 units per second toward
        // negative x.
        Assert.Equal(-1, Position("Levels").x, 3);
    }

    // The rules the jobs rest on

    [Fact]
    public void ShipStaysWithinLimit()
    {
        Start();
        Run(60, KeyCode.D, KeyCode.W);
        Run(1);
        // At 30 units per second, 60 frames would reach 30 on each axis; the ship stops at 14.
        Assert.Equal(14, Position("Player").z);
        Assert.Equal(14, Position("Player").y);
    }

    [Fact]
    public void ShipLevelsOutWhenKeysAreLetGo()
    {
        Start();
        Run(10, KeyCode.D, KeyCode.W);
        Run(60);
        Assert.InRange(scene["Spaceship"].transform.localEulerAngles.x, -2, 2);
        Assert.InRange(scene["Spaceship"].transform.localEulerAngles.z, -2, 2);
    }

    [Fact]
    public void ShipIgnoresKeysWhileGameIsOver()
    {
        Start();
        Run(1);
        Global.gameOver = true;
        Run(10, KeyCode.D);
        Assert.Equal(0, Position("Player").z);
    }

    [Fact]
    public void ResetKeepsBetterHighScoreAndLeavesPowerups()
    {
        // These are leftovers of an earlier round. Starting must clear the game over and the
        // obstacle, but keep the higher high score and the powerup copy.
        Global.highScore = 50;
        Global.score = 10;
        Global.gameOver = true;
        Spawn("Powerup");
        Spawn("Asteroid");
        Start();
        Run(1);
        Assert.False(Global.gameOver);
        Assert.Equal(50, Global.highScore);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle"));
        Assert.Contains("Powerup(Clone)", Engine.Screen());
    }

    [Theory]
    [InlineData("Asteroid")]
    [InlineData("Powerup")]
    public void PressingSWhileObjectsFlyClearsGameOver(string flying)
    {
        Start();
        Run(1);
        // The theory runs once with each template, and S is held in the same frame that first sees
        // the game over.
        Spawn(flying);
        Global.gameOver = true;
        Run(1, KeyCode.S);
        Assert.False(Global.gameOver);
    }
}
