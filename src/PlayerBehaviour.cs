/*
 * Steers the player with WASD or the arrow keys, tilting the ship model toward the move direction
 * and easing it back when the keys are released. Each frame it also shows either the explosion or
 * the model according to Global.gameOver, raises Global.levelSpeed, and clamps the position to ±14
 * on local y and z. Movement input is ignored once the game is over.
 */
using UnityEngine;

public class PlayerBehaviour : MonoBehaviour
{
    float xRot;
    float yRot;
    float zRot;
    public GameObject spaceshipModel;
    public GameObject Explosion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float rotSpeed = 100;
        // These are set every frame, so when gameOver is cleared elsewhere the ship reappears with
        // no extra call.
        Explosion.SetActive(Global.gameOver);
        spaceshipModel.SetActive(!Global.gameOver);
        // Grows by 0.01 per second, so levelSpeed goes from 1 to 2 in about 100 seconds of play.
        Global.levelSpeed += Time.deltaTime * 0.01f;
        Vector3 rot = spaceshipModel.transform.localEulerAngles;
        rot.x = xRot;
        rot.z = zRot;
        spaceshipModel.transform.localEulerAngles = rot;
        float speed = 30;
        Vector3 pos = transform.localPosition;
        float movementLimit = 14.0f;
        // Clamping runs before this frame's movement, so the ship can pass 14 by one frame's step
        // until the next frame pulls it back.
        pos.z = Mathf.Clamp(pos.z, -movementLimit, movementLimit);
        pos.y = Mathf.Clamp(pos.y, -movementLimit, movementLimit);
        transform.localPosition = pos;
        if (!Global.gameOver)
        {
            //left right movement
            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                transform.Translate(Vector3.forward * speed * Time.deltaTime);
                // Tilt climbs at 300 degrees per second, taking about 0.15 s from 0, and can pass
                // 45 by up to one frame's step.
                if (xRot < 45)
                {
                    xRot = xRot + Time.deltaTime * rotSpeed * 3f;
                }
            }
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                transform.Translate(Vector3.forward * -1 * speed * Time.deltaTime);
                if (xRot > -45)
                {
                    xRot = xRot - Time.deltaTime * rotSpeed * 3f;
                }
            }

            // The tilt eases back only when none of the four horizontal keys is held, at 100
            // degrees per second, a third of the tilt rate.
            if ((!(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow)) && !Input.GetKey(KeyCode.A)))
            {
                if (xRot > 0)
                {
                    xRot = xRot - Time.deltaTime * rotSpeed;
                }
                if (xRot < 0)
                {
                    xRot = xRot + Time.deltaTime * rotSpeed;
                }
            }
            //up down movement
            if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                transform.Translate(Vector2.down * speed * Time.deltaTime);
                if (zRot < 45)
                {
                    zRot = zRot + Time.deltaTime * rotSpeed * 3f;
                }
            }
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                transform.Translate(Vector2.up * speed * Time.deltaTime);
                if (zRot > -45)
                {
                    zRot = zRot - Time.deltaTime * rotSpeed * 3f;
                }
            }
            if ((!(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.UpArrow)) && !Input.GetKey(KeyCode.DownArrow)))
            {
                if (zRot > 0) 
                {
                    zRot = zRot - Time.deltaTime * rotSpeed;
                }
                if (zRot < 0)
                {
                    zRot = zRot + Time.deltaTime * rotSpeed;
                }
            }     
        }
    }
}
