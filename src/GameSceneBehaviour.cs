using UnityEngine;

public class GameSceneBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves a fixed 0.1 units per frame, so the speed depends on the frame rate.
        transform.Translate(-0.1f, 0, 0); 
    }
}
