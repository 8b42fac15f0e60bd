/*
 * On a Player2-tagged entry outside a mission, may spawn one of EVENTS as a child of this zone and
 * set RACIA_.EVENT_INZONE, which any Player2 exit clears.
 */
using System;
using UnityEngine;

public class EVENT_RANDOM : MonoBehaviour
{
    private int h;
    private int rnd;
    public GameObject[] EVENTS;
    private void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player2")
        {
            RACIA_.EVENT_INZONE = false;
        }
    }

    private void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player2" & !MISSION_MANAGER.IN_MISSION)
        {
            if (GAME.EVENTS == 0)
            {
                // Odds of rolling 1: 1 in 12, 1 in 8 or 1 in 5 for GAME.EVENTS 0, 1 or 2.
                rnd = UnityEngine.Random.Range(0, 12);
            }
            if (GAME.EVENTS == 1)
            {
                rnd = UnityEngine.Random.Range(0, 8);
            }
            if (GAME.EVENTS == 2)
            {
                rnd = UnityEngine.Random.Range(0, 5);
            }
            if (rnd == 1)
            {
                // Each pass overwrites rnd, so only the last draw, Range(0, EVENTS.Length),
                // counts; with 3 events it is 0 to 2.
                for (int i = 0; i < EVENTS.Length; i++)
                {
                    rnd = UnityEngine.Random.Range(0, i + 1);
                }
                GameObject prefab = Instantiate(EVENTS[rnd]);
                prefab.gameObject.transform.SetParent(this.gameObject.transform, false);
                RACIA_.EVENT_INZONE = true;
            }
        }
    }
}
