/*
 * Turns this object about local Z by engine RPM each late update: angle = 90 - RPM/40, plus up to
 * 0.9 of jitter, so 3600 RPM gives 0.
 */
using UnityEngine;

public class DASH1 : MonoBehaviour
{
    float speed_rot;

    public RCC_CarControllerV3 currentCarController;

    void Awake()
    {
        // Overwritten by the first LateUpdate.
        speed_rot = -150.0f;
    }
    void LateUpdate()
    {

        speed_rot = currentCarController.engineRPM / 40 - 90;
        gameObject.transform.localEulerAngles = new Vector3(0, 0, -speed_rot * 1.0f + Random.Range(-0.9f, 0.9f));
    }
}
