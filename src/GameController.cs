using UnityEngine;

/// <summary>
/// Escape quits from anywhere; start() is meant to be bound to the menu button.
/// </summary>
public class GameController : MonoBehaviour
{
    public GameObject menu;
    public GameObject game;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// Hides the menu and shows the game root, so the game's behaviours only begin updating after
    /// this call.
    /// </summary>
    public void start()
    {
        menu.SetActive(false);
        game.SetActive(true);
    }
}
