/*
 * Each frame turns this object about local Z by car speed: speed 63 gives about 0 degrees, each
 * extra unit adds -1.5, plus up to 0.9 of jitter.
 */
using UnityEngine;

public class DASH : MonoBehaviour
{
    float speed_rot;

    public RCC_CarControllerV3 currentCarController;
    void Update()
    {

        speed_rot = currentCarController.speed - 63.0f;
        gameObject.transform.localEulerAngles = new Vector3(0, 0, -speed_rot * 1.5f + Random.Range(-0.9f, 0.9f));

    }
}
