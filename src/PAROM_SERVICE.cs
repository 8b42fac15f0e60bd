/*
 * Handles the ferry point: a stop-engine button appears while the stopped player vehicle sits in
 * the trigger and no chase, cargo, passenger or mission is under way. STOP_ENGINE shuts the
 * engine, applies the handbrake, sets V_PAROM to 1 and opens the ferry panel offering the other
 * map. TRAVEL then charges 5000, flips the stored map between 0 and 1 and starts SHOW, while QUIT_
 * backs out. V_PAROM stays 1 until a collider leaves the trigger, which keeps the button from
 * returning while the panel is in use.
 */
using System.Collections;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PAROM_SERVICE : MonoBehaviour
{
    public GameObject CAM_SCREENF;
    public GameObject BACKGR_LOADING;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject player;
    public static int V_PAROM = 0;
    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public GameObject UI_CANVAS2;
    public UnityEngine.UI.Image BRAKE_BUTTON;
    public GameObject ENGINE_RUN;
    public GameObject PAROM_UI;
    public GameObject SNOW_BUTTON;
    public GameObject SUMMER_BUTTON;
    public GameObject SNOW_TEXT;
    public GameObject SUMMER_TEXT;
    public UnityEngine.UI.Text MONEY;

    private IEnumerator SHOW()
    {
        bool flag1 = true;
        // Realtime wait, so the 3 seconds pass even when Time.timeScale is 0; only afterwards is
        // the loading background hidden and play handed back.
        yield return new WaitForSecondsRealtime(3f);
        CAM_SCREENF.GetComponent<ScreenFader>().enabled = true;
        BACKGR_LOADING.SetActive(false);
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        // The second tutorial is triggered once, only on arrival at the snow map, and recorded in
        // PlayerPrefs so later trips skip it.
        if (PlayerPrefs.GetInt("TUTORIAL_2") == 0 & MAP_CHANGER.CURRENT_MAP_SNOW == flag1)
        {
            DAMAGE_SYSTEM.TUTORIAL2 = true;
            PlayerPrefs.SetInt("TUTORIAL_2", 1);
            PlayerPrefs.Save();
        }
        if (!MENU_MANAGER.PREMIUM_VERSION)
        {
            Appodeal.show(128);
        }
        yield break;
    }

    public void TRAVEL()
    {
        TOD_Time.ADD_18HOUR = 1;
        UI_CANVAS2.SetActive(false);
        GAME.PLAYER_MONEY -= 5000;
        // Any stored value other than 0 switches back to map 0, so the map toggles with each trip;
        // the choice is saved before the loading screen shows.
        if (PlayerPrefs.GetInt("CURRENT_MAP") == 0)
        {
            PlayerPrefs.SetInt("CURRENT_MAP", 1);
            MAP_CHANGER.CURRENT_MAP_SNOW = true;
        }
        else
        {
            PlayerPrefs.SetInt("CURRENT_MAP", 0);
            MAP_CHANGER.CURRENT_MAP_SNOW = false;
        }
        PlayerPrefs.Save();
        BACKGR_LOADING.SetActive(true);
        // Releases the handbrake that STOP_ENGINE applied.
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
        PAROM_UI.SetActive(false);
        StartCoroutine(SHOW());
    }

    /// <summary>
    /// Leaves the ferry panel without travelling: the handbrake set by STOP_ENGINE is released and
    /// the brake button and engine control come back. V_PAROM stays 1 until the vehicle leaves the
    /// trigger.
    /// </summary>
    public void QUIT_()
    {
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
        BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = true;
        PAROM_UI.SetActive(false);
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
    }

    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
        // Marks the ferry as in use so OnTriggerStay stops offering the button.
        PAROM_SERVICE.V_PAROM = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MONEY.text = string.Empty + GAME.PLAYER_MONEY + " Руб";
        }
        else
        {
            MONEY.text = string.Empty + GAME.PLAYER_MONEY + " Rub";
        }
        // The panel offers the map the player is not on: on the snow map the summer destination is
        // shown, otherwise the snow one.
        if (MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            SNOW_TEXT.SetActive(false);
            SUMMER_TEXT.SetActive(true);
            SUMMER_BUTTON.SetActive(true);
            SNOW_BUTTON.SetActive(false);
        }
        else
        {
            SNOW_TEXT.SetActive(true);
            SUMMER_TEXT.SetActive(false);
            SUMMER_BUTTON.SetActive(false);
            SNOW_BUTTON.SetActive(true);
        }
        PAROM_UI.SetActive(true);
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (DPS_PATRUL.CHASE)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
            }
            // The & operator evaluates every operand, so the PlayerPrefs read and the speed lookup
            // happen on each physics step the player stays inside. ZADANIE_0 must be exactly 1.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1f & V_PAROM == 0 & !DPS_PATRUL.CHASE &
                GAME.CARGO_MODE == 0 & !PASSENGER_SERVICE.PASSENGER_PICKUP &
                PlayerPrefs.GetInt("ZADANIE_0") == 1 & !MISSION_MANAGER.IN_MISSION)
            {
                RCC_Camera.CHANGE_CAM = 1;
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
        // Reset for any collider leaving, before the tag check.
        V_PAROM = 0;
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
