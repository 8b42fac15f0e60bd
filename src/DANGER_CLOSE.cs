/*
 * Counts a near miss once: the object named ZIL130_MAIN entering above speed 50 while the shared
 * flag is clear bumps TRAFFIC_MANAGMENT.CLOSE_DANGER.
 */
using UnityEngine;

public class DANGER_CLOSE : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.gameObject.name == "ZIL130_MAIN")
        {
            if (RCC_CarControllerV3.CAR_SPEED > 50 & !TRAFFIC_MANAGMENT.CLOSE_DANGERSND)
            {
                TRAFFIC_MANAGMENT.CLOSE_DANGER = TRAFFIC_MANAGMENT.CLOSE_DANGER + 1;
                // No trigger of this kind counts again while this flag stays true.
                TRAFFIC_MANAGMENT.CLOSE_DANGERSND = true;
            }
            // Turned off whatever the speed, even when no count was made.
            enabled = false;
        }

    }
}
