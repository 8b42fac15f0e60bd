/*
 * Tints this trigger zone and three linked sprites green while the player's car is inside it. Once
 * the car has almost stopped, it shows a stop-engine prompt and writes a place number for the
 * current sector into MAFIA_SERVICE_.CURRENT_PLACE. The prompt stays hidden while MAFIA_UI is
 * open, while MAFIA_SERVICE_.V_MAFIA is nonzero, or during a DPS_PATRUL chase. STOP_ENGINE sets
 * V_MAFIA to 1, which keeps the prompt hidden for the rest of the stay. Leaving the trigger clears
 * V_MAFIA, restores the white tint and hides the prompt.
 */
using UnityEngine;
using TMPro;

public class MAFIA_SERVICE : MonoBehaviour
{
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;

    GameObject player;
    GameObject UI_STOP_ENGINE;

    GameObject MAFIA_UI;

    public int CUR_PLACE;

    // Use this for initialization
    void Start()
    {
        player = GAME.PLAYER;

        // GameObject.Find only returns active objects, so both paths must be active when Start
        // runs, or later SetActive and activeInHierarchy calls have no object to use.
        UI_STOP_ENGINE = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_MAFIA");
        MAFIA_UI = GameObject.Find("Canvas/EVENTS/MAFIA_SERVICE");
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            gameObject.GetComponent<SpriteRenderer>().color      = new Color(0f, 255f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);

            // A speed below 1 counts as stopped. If any condition fails, including V_MAFIA already
            // being 1, the else branch hides the prompt.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1f & MAFIA_UI.activeInHierarchy == false & MAFIA_SERVICE_.V_MAFIA==0 & DPS_PATRUL.CHASE == false)
            {
                UI_STOP_ENGINE.SetActive(true);

                //START FROM TIAGI
                if (GAME.CURRENT_SECTOR == 3)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 1;
                }
                //START FROM MILITARY
                if (GAME.CURRENT_SECTOR == 4)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 6;
                }
                //START FROM GOROD
                if (GAME.CURRENT_SECTOR == 2)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 5;
                }
                //START FROM STROYKA
                if (GAME.CURRENT_SECTOR == 11)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 4;
                }
                //START FROM MENAGERIA
                if (GAME.CURRENT_SECTOR == 5)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 9;
                }                
                //START FROM 6 SECTOR
                if (GAME.CURRENT_SECTOR == 6)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 3;
                }                
                //START FROM STEPNOYBOR
                if (GAME.CURRENT_SECTOR == 7)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 2;
                }
                //START FROM OILBASE
                if (GAME.CURRENT_SECTOR == 9)
                {
                    MAFIA_SERVICE_.CURRENT_PLACE = 10;
                }

                
            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }
        }
    }
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // Resetting V_MAFIA here is what lets the prompt appear again on the next visit.
            MAFIA_SERVICE_.V_MAFIA = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
