using UnityEngine;

public class TextureShifter : MonoBehaviour
{
    // Adjust these values to your liking
    public float scrollSpeedX = 0.5f;
    public float scrollSpeedY = 0.5f;
    public Renderer rend;

    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        // The X scroll rate tracks levelSpeed, overriding any inspector value.
        scrollSpeedX = 0.2f * Global.levelSpeed;
        // Calculate the new texture offset
        float offsetX = Time.time * scrollSpeedX * Global.gameSpeed;
        float offsetY = Time.time * scrollSpeedY * Global.gameSpeed;

        // Apply the new offset to the texture
        rend.material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
    }
}
