/*
 * Marks a passenger pickup spot. While the player vehicle is inside, the spot's own sprite and
 * three linked sprites turn green, or red during a police chase. A stop-engine button is shown
 * once the vehicle has stopped and no passenger panel, chase or carried passenger is active.
 * GameObject.Find only returns active objects, so both UI paths must be active when this spawns.
 */
using UnityEngine;

public class PASSENGER_ : MonoBehaviour
{
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private float distance;
    private int near;
    private int svist = 0;
    private GameObject player;
    private GameObject UI_STOP_ENGINE;
    private GameObject PASSENGER_UI;

    private void Awake()
    {
        // Copies the shared GAME.PLAYER reference once; its speed is read on every trigger step.
        player = GAME.PLAYER;
        UI_STOP_ENGINE = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_PASSENGER");
        PASSENGER_UI = GameObject.Find("Canvas/EVENTS/PASSENGER_SERVICE");
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (!DPS_PATRUL.CHASE)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            }
            // A speed below 1 counts as stopped. The button hides again as soon as any condition
            // fails, including once PASSENGER_UI opens.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1f & !PASSENGER_UI.activeInHierarchy &
                !DPS_PATRUL.CHASE & !PASSENGER_SERVICE.PASSENGER_PICKUP)
            {
                UI_STOP_ENGINE.SetActive(true);
            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }
        }
    }

    private void OnTriggerExit(Collider car)
    {
        // Cleared for any collider leaving, before the tag check.
        PASSENGER_SERVICE.V_PASSENGER = 0;
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
