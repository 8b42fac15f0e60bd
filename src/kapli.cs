/*
 * Scrolls the rain material's main texture vertically, advancing 0.04 per second of game time.
 */
using UnityEngine;

public class kapli : MonoBehaviour
{
    public Material RAIN;
    private string ff;

    private float offset = 0.0f;

    void Update()
    {

        // The offset applied here was computed in the previous frame, so the texture lags one
        // frame behind.
        RAIN.SetTextureOffset("_MainTex", new Vector2(0, offset));
        offset = Time.time * 0.4f / 10;

    }
}
