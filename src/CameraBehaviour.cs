using UnityEngine;

/// <summary>
/// Empty behaviour; both callbacks do nothing, so attaching it has no effect.
/// </summary>
public class CameraBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
