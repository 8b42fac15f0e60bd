/*
 * When a collider tagged Player or Player2 enters this trigger, starts the police chase. On the
 * first entry only, it also adds 1000–1999 to DPS_FALIED.DTP_, with dtp keeping the charge to a
 * single time.
 */
using UnityEngine;

public class check_police_trigger : MonoBehaviour
{
    private int dtp;

    void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player" || car.gameObject.tag == "Player2")
        {
            if (!DPS_PATRUL.CHASE) { DPS_PATRUL.CHASE = true; }
            if (DPS_PATRUL.CHASE & dtp == 0)
            {
                dtp = 1;
                DPS_FALIED.DTP_ = DPS_FALIED.DTP_ + UnityEngine.Random.Range(1000, 2000);
            }
        }
    }
}
