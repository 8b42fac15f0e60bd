/*
 * Shows a warning UI and sets the camera mode while a collider stays in the zone; for a
 * Player-tagged car it also picks a GAME.KUZOV_SELECT code from the zone's flags and resets it to
 * 99 on exit.
 */
using UnityEngine;

public class DANGER_ZONE_TRIGGER : MonoBehaviour
{
    public bool STONES;
    public bool OBVAL;
    public bool MOST;
    public GameObject DANGER_UI;
    int int_;

    void OnTriggerStay(Collider car)
    {
        // int_ latches, so the UI is activated only on the first stay call and never turned off
        // here.
        if (int_ == 0)
        {
            DANGER_UI.SetActive(true);
            int_ = 1;
        }
        RCC_Camera.CHANGE_CAM = 1;
        if (car.gameObject.tag == "Player" & OBVAL)
        {
            GAME.KUZOV_SELECT = 100;
        }

        if (car.gameObject.tag == "Player" & MOST)
        {
            GAME.KUZOV_SELECT = 101;
        }
        // Checks run in order, so with several flags set the last true one wins: STONES over MOST
        // over OBVAL.
        if (car.gameObject.tag == "Player" & STONES)
        {
            GAME.KUZOV_SELECT = 102;
        }

    }
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            GAME.KUZOV_SELECT = 99;
        }
    }

}
