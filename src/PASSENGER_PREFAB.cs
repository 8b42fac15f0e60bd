/*
 * When a Player2-tagged collider enters during an active passenger pickup with no chase, spawns
 * PREFAB at POSITION, turned to ROTATION, one time in ten.
 */
using System;
using UnityEngine;

public class PASSENGER_PREFAB : MonoBehaviour
{
    public Vector3 POSITION;
    public Vector3 ROTATION;
    public GameObject PREFAB;
    private int rnd;

    private void OnTriggerEnter(Collider car)
    {
        bool flag1 = true;
        if (car.gameObject.tag == "Player2" & !DPS_PATRUL.CHASE & PASSENGER_SERVICE.PASSENGER_PICKUP == flag1)
        {
            // Integer Range(0, 10) excludes 10, so rnd is 0 to 9 and only 1 spawns: a 10% chance.
            rnd = UnityEngine.Random.Range(0, 10);
            if (rnd == 1)
            {
                GameObject obj = Instantiate(PREFAB, POSITION, transform.rotation);
                obj.gameObject.transform.eulerAngles = ROTATION;
            }
        }
    }
}
