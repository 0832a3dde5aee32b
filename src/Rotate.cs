/*
 * Spins an object at a set rate on each axis, starting from random offsets.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float speed = 1.0f;
    public float rX, rY, rZ;
    public float mX, mY, mZ;
    public float randomX;
    public float randomY;
    public float randomZ;
    // Start is called before the first frame update
    void Start()
    {
        // Each axis gets a random extra angle between 0 and its random value, so with randomX at 0
        // the x angle is unchanged.
        transform.localEulerAngles = new Vector3(transform.eulerAngles.x + Random.Range(0,randomX) ,
            transform.eulerAngles.y + Random.Range(0, randomY),
            transform.eulerAngles.z + Random.Range(0, randomZ));
        mX = mX + 1 * Time.deltaTime * 110 * speed * rX + Random.Range(0, randomX);
        mY = mY + 1 * Time.deltaTime * 110 * speed * rY + Random.Range(0, randomY);
        mZ = mZ + 1 * Time.deltaTime * 110 * speed * rZ + Random.Range(0, randomZ);
    }

    // Update is called once per frame
    void Update()
    {
        // Angles build up in mX, mY and mZ and are written as absolute values. The rate is 110 ×
        // speed × rX degrees per second, which is 110 when both are 1.
        mX = mX + 1 * Time.deltaTime * 110 * speed * rX;
        mY = mY + 1 * Time.deltaTime * 110 * speed * rY;
        mZ = mZ + 1 * Time.deltaTime * 110 * speed * rZ;
        transform.localEulerAngles = new Vector3(mX, mY, mZ);
    }
}
