/*
 * Every fifth frame sets local X rotation to speed × 40 degrees, so speed 9 gives a full 360.
 */
using UnityEngine;

public class DASH2 : MonoBehaviour
{

    public RCC_CarControllerV3 currentCarController;
    void LateUpdate()
    {

        if (Time.frameCount % 5 == 0)
        {

            transform.localRotation = Quaternion.Euler(currentCarController.speed * 40f, 0, 0);
        }

    }
}
