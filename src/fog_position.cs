/*
 * Each frame, copies the main camera's position onto this object so it stays centred on the
 * camera.
 */
using UnityEngine;

public class fog_position : MonoBehaviour
{

    void Update()
    {
        transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z);
    }
}
