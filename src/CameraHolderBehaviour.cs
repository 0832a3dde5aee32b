using UnityEngine;

public class CameraHolderBehaviour : MonoBehaviour
{
    float time;
    float rotY;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rotation stays at zero for the first second, then turns at 200 degrees per second until
        // it passes -90, so it can overshoot slightly.
        time += Time.deltaTime;
        if (time > 1 && rotY > -90)
        {
            rotY -= Time.deltaTime*200;
        }
        Vector3 newRot = transform.localEulerAngles;
        newRot.y = rotY;
        transform.localEulerAngles = newRot;


    }
}
