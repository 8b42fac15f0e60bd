/*
 * Runs a service-station trigger zone. While the tagged player car is inside, OnTriggerStay tints
 * the zone sprites red during a DPS_PATRUL chase and green otherwise, fills the main service page
 * with stats, and, once the car has almost stopped, shows the stop prompt and records which
 * station it is at. STOP_ENGINE then freezes the car, places the camera and car at fixed poses for
 * that station, sets a time-of-day greeting and opens the service UI. The page methods swap panels
 * inside that UI, and QUIT_ hands control back. The static V_CTO and CTO_1_/CTO_2_/CTO_3_ values
 * are shared by every instance and link the trigger callbacks to the UI methods.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class CTO_SERVICE : MonoBehaviour {
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject player;
    public Text WELCOME_TEXT;
    public GameObject CTO_UI;
    public GameObject CTO_REPAIR_UI;
    public GameObject CTO_COLORS_UI;
    public GameObject CTO_UPGRADE_UI;
    public GameObject CTO_ACCSES_UI;
    public GameObject CTO_MAIN_UI;

    /// <summary>
    /// Shared by all instances. STOP_ENGINE sets it to 1 and OnTriggerExit sets it back to 0. While
    /// it is 1 the stop prompt stays hidden, even after QUIT_ closes the UI.
    /// </summary>
    public static int V_CTO;
    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject ENGINE_RUN;

    public Image car_status_img;
    public Text car_status_text;

    public Text in_POLICE_SEARCH;

    public Text DTP_ALL_Text;

    public Text Current_benzin_text;
    public Text Current_KM_text;
    /// <summary>
    /// Written by OnTriggerStay and read by STOP_ENGINE. They keep their values after the car
    /// leaves the trigger.
    /// </summary>
    public static bool CTO_1_;
    public static bool CTO_2_;
    public static bool CTO_3_;
    bool CTO1_TEMP;
    bool CTO2_TEMP;
    bool CTO3_TEMP;
    /// <summary>
    /// Set per instance to mark which station this trigger belongs to. OnTriggerStay copies it into
    /// the static flags.
    /// </summary>
    public bool CTO_1;
    public bool CTO_2;
    public bool CTO_3;
    public GameObject CAMERA;
    public GameObject PLAYER;

    /// <summary>
    /// Hides the driving UI, stops the engine, applies the full handbrake and disables RCC_Camera
    /// so the camera can be placed by hand. It relies on OnTriggerStay having already set a station
    /// flag.
    /// </summary>
    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true; 
        CTO_REPAIR_UI.SetActive(false);
        CTO_MAIN_UI.SetActive(true);
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        CAMERA.GetComponent<RCC_Camera>().enabled = false;       
        // The station blocks are independent ifs. If no flag is set, the camera and car stay where
        // they are.
        if (CTO_1_ == true)
        {            
            CAMERA.transform.position = new Vector3(2127.0f, 11.0f, 1551.0f);
            CAMERA.transform.rotation = Quaternion.Euler(6.53f, -147.0f, 0);
            PLAYER.transform.position = new Vector3(2123.0f, 9.6f, 1542.6f);
            // Euler angles wrap, so a yaw of 722.7 degrees gives the same heading as 2.7 degrees.
            PLAYER.transform.rotation = Quaternion.Euler(0, 722.700f, 0);
        }

        if (CTO_2_ == true)
        {
            CAMERA.transform.position = new Vector3(1634.5f, 45.6f, 2348.1f);
            CAMERA.transform.rotation = Quaternion.Euler(7.159f, -211f, 0);
            PLAYER.transform.position = new Vector3(1639.100f, 43.84f, 2341.1f);
            PLAYER.transform.rotation = Quaternion.Euler(0, 314.900f, 0);
        }

        if (CTO_3_ == true)
        {
            CAMERA.transform.position = new Vector3(1185.800f, 9.5f, 218.0f);
            CAMERA.transform.rotation = Quaternion.Euler(6.800f, -160.6f, 0);            
            PLAYER.transform.position = new Vector3(1184.100f, 8.3f, 210.0f);
            PLAYER.transform.rotation = Quaternion.Euler(0, 359.000f, 0);
        }
        // Checked last, so on the snow map this pose overrides any station pose set above.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
        {

            CAMERA.transform.position = new Vector3(6418.4f, 22.96f, 2724.23f);
            CAMERA.transform.rotation = Quaternion.Euler(12.2f, -52.12f, 0);
            PLAYER.transform.position = new Vector3(6409.64f, 21.14f, 2729.68f);
            PLAYER.transform.rotation = Quaternion.Euler(0, 1890f, 0);
        }
        // While this is 1, OnTriggerStay stops offering the prompt until OnTriggerExit clears it.
        V_CTO = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            // The hour ranges do not overlap: 7–11 morning, 12–18 day, 19–23 evening, 0–6 night.
            // For example, hour 11 passes only the first test and hour 12 only the second. An hour
            // outside 0–23 leaves the previous text in place.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {

                WELCOME_TEXT.text = "Доброе утро! Станция Технического Обслуживания в вашем распоряжении!";
            }

            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {

                WELCOME_TEXT.text = "Добрый день! Станция Технического Обслуживания в вашем распоряжении!";
            }

            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {

                WELCOME_TEXT.text = "Добрый вечер! Станция Технического Обслуживания в вашем распоряжении!";
            }

            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {

                WELCOME_TEXT.text = "Доброй ночи! Станция Технического Обслуживания в вашем распоряжении!";
            }
        }
        else
        {
            // Any LANGUAGE other than RUSSIAN falls through to the English texts, which use the
            // same hour ranges.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {

                WELCOME_TEXT.text = "Good morning! The Technical Service Station is at your disposal!";
            }

            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {

                WELCOME_TEXT.text = "Good day! The Technical Service Station is at your disposal!";
            }

            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {

                WELCOME_TEXT.text = "Good evening! The Technical Service Station is at your disposal!";
            }

            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {

                WELCOME_TEXT.text = "Good night! The Technical Service Station is at your disposal!";
            }

        }
        CTO_UI.SetActive(true);
    }

    /// <summary>
    /// Gives the camera back to RCC_Camera, releases the handbrake and sets GAME.SAVE_GAME.
    /// engineRunning is left false, and V_CTO stays 1 until the car exits the trigger.
    /// </summary>
    public void QUIT_()
    {
        CAMERA.GetComponent<RCC_Camera>().enabled = true;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        CTO_UI.SetActive(false);
    }

    /// <summary>
    /// Hides all four sub-panels, so it works from any page, and turns back on the blur that
    /// COLORS_PAGE switched off.
    /// </summary>
    public void BACK_MAIN()
    {
        Camera.main.GetComponent<BlurOptimized>().enabled = true;
        CTO_MAIN_UI.SetActive(true);
        CTO_REPAIR_UI.SetActive(false);
        CTO_COLORS_UI.SetActive(false);
        CTO_UPGRADE_UI.SetActive(false);
        CTO_ACCSES_UI.SetActive(false);
    }

    public void REPAIR_PAGE()
    {
        CTO_MAIN_UI.SetActive(false);
        CTO_REPAIR_UI.SetActive(true);
    }

    public void COLORS_PAGE()
    {
        // The only page that disables BlurOptimized on Camera.main; BACK_MAIN restores it.
        Camera.main.GetComponent<BlurOptimized>().enabled = false;
        CTO_MAIN_UI.SetActive(false);
        CTO_COLORS_UI.SetActive(true);
    }

    public void UPGARDE_PAGE()
    {
        CTO_MAIN_UI.SetActive(false);
        CTO_UPGRADE_UI.SetActive(true);
    }

    public void ACCSES_PAGE()
    {
        CTO_MAIN_UI.SetActive(false);
        CTO_ACCSES_UI.SetActive(true);
    }

    /// <summary>
    /// Runs on every physics step while a collider stays inside this trigger. Only objects tagged
    /// Player are handled.
    /// </summary>
    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (DPS_PATRUL.CHASE == true)
            {

                // Integer division makes 255/255 equal 1 and 0/255 equal 0, so all four sprites
                // get pure red at alpha 0.6.
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255/255, 0 / 255, 0 / 255, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255 / 255, 0 / 255, 0 / 255, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(255 / 255, 0 / 255, 0 / 255, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255 / 255, 0 / 255, 0 / 255, 0.6f);
            }
            else
            {
               

                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    // Stats are refreshed only while the main page is active.
                    if (CTO_MAIN_UI.activeInHierarchy == true)
                    {
                        Current_KM_text.text = GAME.KILOMETER_ALL + " км";
                        Current_benzin_text.text = GAME.BENZIN_CURRENT + " л";
                        DTP_ALL_Text.text = "" + GAME.DTP_ALL;
                        car_status_img.fillAmount = DAMAGE_SYSTEM.CAR_LEVEL;
                        // The chain reduces to CAR_LEVEL times 100, rounded. For example, 0.734
                        // gives 73.4, which rounds to 73 %.
                        car_status_text.text = Mathf.Round(DAMAGE_SYSTEM.CAR_LEVEL * 100 / 100.0f * 100) + " %";

                        // Any positive DPS_SEARCH_TIME counts as being searched.
                        if (DPS_SERVICE_.DPS_SEARCH_TIME > 0)
                        {
                            in_POLICE_SEARCH.text = "ДА";
                        }
                        else { in_POLICE_SEARCH.text = "НЕТ"; }
                    }
                }
                else
                {
                    if (CTO_MAIN_UI.activeInHierarchy == true)
                    {
                        Current_KM_text.text = GAME.KILOMETER_ALL + " km";
                        Current_benzin_text.text = GAME.BENZIN_CURRENT + " L";
                        DTP_ALL_Text.text = "" + GAME.DTP_ALL;
                        car_status_img.fillAmount = DAMAGE_SYSTEM.CAR_LEVEL;
                        car_status_text.text = Mathf.Round(DAMAGE_SYSTEM.CAR_LEVEL * 100 / 100.0f * 100) + " %";

                        if (DPS_SERVICE_.DPS_SEARCH_TIME > 0)
                        {
                            in_POLICE_SEARCH.text = "YES";
                        }
                        else { in_POLICE_SEARCH.text = "NO"; }
                    }
                }


                // The same integer division gives pure green at alpha 0.6 when there is no chase.
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0 / 255, 255 / 255, 0 / 255, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0 / 255, 255 / 255, 0 / 255, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0 / 255, 255 / 255, 0 / 255, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0 / 255, 255 / 255, 0 / 255, 0.6f);
            }


            // The prompt shows only when speed is below 1, CTO_UI is inactive, V_CTO is 0 and no
            // chase is running. If any condition fails, the prompt is hidden on this step. The &
            // operator evaluates every operand.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & CTO_UI.activeInHierarchy == false & V_CTO == 0 & DPS_PATRUL.CHASE == false)
            {
                UI_STOP_ENGINE.SetActive(true);
                RCC_Camera.CHANGE_CAM = 1;
                // Later checks win: CTO_3 overrides CTO_2, and CTO_2 overrides CTO_1. If none is
                // true, the static flags keep their last values.
                if (CTO_1 == true)
                {
                    CTO_1_ = true;
                    CTO_2_ = false;
                    CTO_3_ = false;

                }
                if (CTO_2 == true)
                {
                    CTO_1_ = false;
                    CTO_2_ = true;
                    CTO_3_ = false;
                }
                if (CTO_3 == true)
                {
                    CTO_1_ = false;
                    CTO_2_ = false;
                    CTO_3_ = true;
                }

            }
            else { UI_STOP_ENGINE.SetActive(false); }
        }
 
    }
    /// <summary>
    /// Resets the shared V_CTO for every instance, hides the prompt and gives the sprites alpha 0.9
    /// with RGB components of 255.
    /// </summary>
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            V_CTO = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
