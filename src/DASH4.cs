/*
 * Sets a gauge's Z rotation to 130 + RPM/150 + 50 × PEREGREV.peregrev_status at start and every
 * tenth frame; 3000 RPM with status 0 gives 150.
 */
using UnityEngine;

public class DASH4 : MonoBehaviour
{

    public RCC_CarControllerV3 currentCarController;

    void Start()
    {
        gameObject.transform.localRotation = Quaternion.Euler(3, 179, 130 + currentCarController.engineRPM / 150 + PEREGREV.peregrev_status * 50);
    }

    void LateUpdate()
    {

        if (Time.frameCount % 10 == 0)
        {
            gameObject.transform.localRotation = Quaternion.Euler(3, 179, 130 + currentCarController.engineRPM / 150 + PEREGREV.peregrev_status * 50);
        }

    }
}
