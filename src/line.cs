/*
 * Scrolls this mesh's texture horizontally, one unit per second, accumulated from the frame time.
 */
using UnityEngine;

public class line : MonoBehaviour
{
    private float gg;
    void LateUpdate()
    {
        gg += Time.deltaTime;
        gameObject.GetComponent<MeshRenderer>().material.mainTextureOffset = new Vector2(gg, 0);

    }
}
