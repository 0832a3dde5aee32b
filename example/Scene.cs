/*
 * Builds the game's object tree in code and returns it keyed by name, so the example and the tests
 * can reach any object directly. The local Create registers each new object in the dictionary
 * under an already created parent, and Box gives it a tag and a box collider. Every GameObject
 * joins the engine's list as it is constructed, which is why the engine is reset first. Of the two
 * roots, Menu and Game, Game starts inactive, and the templates sit under an inactive Prefabs
 * object, so neither runs Start, Update or collisions until it is activated or copied.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene that Unity would load for the scripts, built in code: the objects by name, with their
/// tags, colliders, behaviours and the public fields that the scripts read.
/// </summary>
public static class Scene
{
    public static Dictionary<string, GameObject> Load()
    {
        // Without the reset, objects from an earlier load would stay in the engine's list and keep
        // updating and colliding next to the new ones; the tests load once per test.
        Engine.Reset();
        Dictionary<string, GameObject> scene = new Dictionary<string, GameObject>();

        // The parent must already be in the dictionary, or the lookup throws, and a repeated name
        // replaces the earlier entry. The parent is set before localPosition, so x ends up as an
        // offset from the parent: ObstacleCreator at -100 under Game at 0 sits at world x -100.
        GameObject Create(string name, string parent, float x = 0)
        {
            GameObject gameObject = new GameObject(name);
            if (parent != null)
            {
                gameObject.transform.parent = scene[parent].transform;
            }
            gameObject.transform.localPosition = new Vector3(x, 0, 0);
            return scene[name] = gameObject;
        }

        GameObject Box(GameObject gameObject, string tag, float x, float y, float z)
        {
            gameObject.tag = tag;
            gameObject.AddComponent<Collider>().size = new Vector3(x, y, z);
            return gameObject;
        }

        GameController controller = Create("GameController", null).AddComponent<GameController>();
        controller.menu = Create("Menu", null);
        controller.game = Create("Game", null);
        controller.game.SetActive(false);

        // Unity's prefabs: templates under an inactive object, so that only their copies run.
        Create("Prefabs", null).SetActive(false);
        foreach (string name in new[] { "Asteroid", "Debris" })
        {
            Box(Create(name, "Prefabs"), "Obstacle", 6, 6, 6).AddComponent<ObstacleBehaviour>();
            Create(name + "Model", name).AddComponent<Rotate>().rX = 1;
        }
        PowerupBehaviour powerup = Box(Create("Powerup", "Prefabs"), "Untagged", 4, 4, 4).AddComponent<PowerupBehaviour>();
        powerup.model = Create("PowerupModel", "Powerup");
        powerup.model.AddComponent<Rotate>().rY = 1;

        PlayerBehaviour player = Box(Create("Player", "Game"), "Player", 4, 4, 4).AddComponent<PlayerBehaviour>();
        player.spaceshipModel = Create("Spaceship", "Player");
        player.Explosion = Create("Explosion", "Player");
        player.Explosion.SetActive(false);

        ObstacleCreatorBehaviour creator = Create("ObstacleCreator", "Game", -100).AddComponent<ObstacleCreatorBehaviour>();
        creator.obstacleTypes = new[] { scene["Asteroid"], scene["Debris"] };
        creator.parent = Create("Obstacles", "Game");
        creator.powerup = scene["Powerup"];
        Box(Create("ObstacleDestroyer", "Game", 20), "ObstacleDestroyer", 2, 100, 100);

        UIBehaviour ui = Create("UI", "Game").AddComponent<UIBehaviour>();
        ui.scoreText = Create("Score", "UI").AddComponent<Text>();
        ui.hiscoreText = Create("HighScore", "UI").AddComponent<Text>();
        ui.gameOverText = Create("GameOver", "UI").AddComponent<Text>();
        ui.gameOverText.text = "Game over";
        ui.restartText = Create("Restart", "UI").AddComponent<Text>();

        Create("CameraHolder", "Game").AddComponent<CameraHolderBehaviour>();
        Create("Camera", "CameraHolder").AddComponent<CameraBehaviour>();
        Create("Background", "Game").AddComponent<Renderer>();
        scene["Background"].AddComponent<TextureShifter>();

        SceneChanger changer = Create("Levels", "Game").AddComponent<SceneChanger>();
        scene["Levels"].AddComponent<GameSceneBehaviour>();
        changer.levels = new[] { Create("Level1", "Levels"), Create("Level2", "Levels"), Create("Level3", "Levels") };
        return scene;
    }
}
