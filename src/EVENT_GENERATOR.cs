/*
 * When a Player2-tagged collider enters this trigger outside a mission, rolls a number whose range
 * depends on GAME.EVENTS and, on a 1, spawns PREFAB and sets RACIA_.EVENT_INZONE. Leaving clears
 * the flag, and gg allows one roll per visit.
 */
using System;
using UnityEngine;

// Generate random event on zone
public class EVENT_GENERATOR : MonoBehaviour
{

    public GameObject PREFAB;

    private int gg; // если 1 то внутри зоны
    private int Rnd;

    private void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player2" & gg == 0 & !MISSION_MANAGER.IN_MISSION)
        {
            if (GAME.EVENTS == 0)
            {
                // Setting 0 gives a 1-in-7 chance of rolling 1, setting 1 gives 1 in 5, setting 2
                // gives 1 in 4; any other value keeps the previous roll.
                Rnd = UnityEngine.Random.Range(0, 7);
            }
            if (GAME.EVENTS == 1)
            {
                Rnd = UnityEngine.Random.Range(0, 5);
            }
            if (GAME.EVENTS == 2)
            {
                Rnd = UnityEngine.Random.Range(0, 4);
            }
            gg = 1;
            if (Rnd == 1)
            {
                RACIA_.EVENT_INZONE = true;
                if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
                {
                    GameObject g = GameObject.Instantiate(PREFAB, transform.position, PREFAB.transform.rotation);
                }
                else
                {
                    // On snow maps the instance goes at the prefab's own stored position instead
                    // of this zone's.
                    GameObject g = GameObject.Instantiate(PREFAB, PREFAB.transform.position, PREFAB.transform.rotation);
                }
            }
        }
    }
    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player2" & gg == 1)
        {
            gg = 0;
            RACIA_.EVENT_INZONE = false;
        }
    }
}
