/*
 * Sets CLIMB_MANAGMENT.FINISH_ when a Player-tagged collider enters this trigger, unless FALIED_
 * is already set.
 */
using UnityEngine;

public class FINISH_CLIMB : MonoBehaviour
{
    private void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player" & !CLIMB_MANAGMENT.FINISH_ & !CLIMB_MANAGMENT.FALIED_)
        {
            CLIMB_MANAGMENT.FINISH_ = true;
        }
    }
}
