/*
 * Every 300 frames, destroys this object once it is more than 260 units from the main camera.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class destroy_by_distance : MonoBehaviour
{
    void Update()
    {
        if (Time.frameCount % 300 == 0)
        {
            if (Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) > 260)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
}
