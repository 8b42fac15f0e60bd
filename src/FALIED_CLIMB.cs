/*
 * Sets CLIMB_MANAGMENT.FALIED_ when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class FALIED_CLIMB : MonoBehaviour
{
    private void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player" & !CLIMB_MANAGMENT.FALIED_)
        {
            CLIMB_MANAGMENT.FALIED_ = true;
        }
    }
}
