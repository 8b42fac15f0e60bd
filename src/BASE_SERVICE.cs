/*
 * Runs a cargo depot trigger zone: when the player's truck stands still inside it, the depot
 * offers to stop the engine, opens the order menu with a greeting for the time of day, and on
 * pickup moves the truck to this depot's spawn point, records the origin name and switches the
 * game into cargo mode. A finished delivery is detected in Update through the static
 * CARGO_FINISH.V_FINISH flag, and EXIT_FINISH_CARGO then counts it, reports milestone
 * achievements, applies random rust and respect changes, resets the cargo bonuses and shows an ad
 * when the game is not premium. Depots share state with each other and with other classes only
 * through static fields such as CURRENT_PLACE, V_BASE, GAME.CARGO_MODE and
 * CARGO_MODE.MAFIA_CARGO_, so the depot where the truck last stopped decides where a pickup
 * teleports it. The expected order is STOP_ENGINE, or ACCEPT on the first visit, to open the menu,
 * followed by PICKUP_GRUZ or OTMENA to close it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AppodealAds.Unity.Api;


public class BASE_SERVICE : MonoBehaviour
{
    /// <summary>
    /// Static flag that other code raises. Update consumes it only on frames whose number is a
    /// multiple of 400, so a raised flag can wait up to 399 frames before the license panel
    /// appears.
    /// </summary>
    public static bool NEW_LICENSE = false;

    /// <summary>
    /// Info panels that match CARGO_CATEGORY_LIST by index. CHANGE_INFOBOX reads indices 0 to 9 of
    /// both arrays, so each array needs at least ten entries.
    /// </summary>
    public GameObject[] INFO_CATEGORY;
    public GameObject LICENSE_UI;
    public GameObject FIRTS_GRUZ_UI;
    public AudioClip FIRTS_GRUZ_ACCEPT;
    public AudioClip CARGO_PICKUP_SND;
    public GameObject GARAGE_DOOR;
    public GameObject CARGO_RESULT_UI;
    public GameObject GOOD_LUCK_MSG;
    public GameObject GOOD_LUCK_MSG_MAFIA;
    public GameObject ENGINE_RUN;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject CARGO_FINISH_UI;
    public GameObject CARGO_FINISH_UI_MAFIA;
    public GameObject player;
    public Text WELCOME_TEXT;

    public GameObject UI_STOP_ENGINE;
    public Image BRAKE_BUTTON;
    public GameObject UI_CANVAS;
    public static int V_BASE=0;

    public GameObject ZAPRKAVKA_UI;
    /// <summary>
    /// Place id of this depot instance. It is copied into the static CURRENT_PLACE when the truck
    /// stops inside this trigger.
    /// </summary>
    public int CUR_PLACE= 0;
    /// <summary>
    /// Shared by every depot instance and read by PICKUP_GRUZ and SET_DESTANATION. Ids 1 to 6, 9,
    /// 10 and 99 have spawn points and names; any other id leaves the position and origin name
    /// unchanged.
    /// </summary>
    public static int CURRENT_PLACE; 
    /// <summary>
    /// Countdown that OTMENA sets to 10. Update lowers it and, when it falls below 0.1, asks
    /// CARGO_MANAGER to generate new items.
    /// </summary>
    private float GENER_TIME_ITEMS;
    public GameObject[] CARGO_CATEGORY_LIST;
    public GameObject[] START_POS;

    /// <summary>
    /// Runs after a normal pickup. The order counter is saved at once, and the engine UI, blur
    /// reset and good-luck message follow after 3 s of scaled time, which is about 2.73 real
    /// seconds at the time scale of 1.1 that PICKUP_GRUZ sets.
    /// </summary>
    private IEnumerator PICKUP_GRUZ_()
    {
        int ord = PlayerPrefs.GetInt("ORDERS");
        ord++;
        PlayerPrefs.SetInt("ORDERS", ord);
        yield return new WaitForSeconds(3.0f);
        ENGINE_RUN.SetActive(true);

        GAME.BLUR_UI = false;
        GOOD_LUCK_MSG.SetActive(true);
    }


    /// <summary>
    /// Mafia counterpart of PICKUP_GRUZ_. After the same 3 s delay it restarts the car controller
    /// directly, releases the handbrake and brings back the driving UI instead of activating
    /// ENGINE_RUN.
    /// </summary>
    private IEnumerator PICKUP_GRUZ_MAFIA()
    {
        int ord = PlayerPrefs.GetInt("ORDERS");
        ord++;
        PlayerPrefs.SetInt("ORDERS", ord);
        yield return new WaitForSeconds(3.0f);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = true;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        BRAKE_BUTTON.GetComponent<Image>().enabled = true;
        UI_CANVAS.SetActive(true);

        GAME.BLUR_UI = false;
        GOOD_LUCK_MSG_MAFIA.SetActive(true);
    }
    /// <summary>
    /// Clears any cargo selection left from an earlier scene and hides the result panel before the
    /// first frame.
    /// </summary>
    void Awake()
    {
        CARGO_MANAGER.SELECT_GRUZ = 0;
        CARGO_RESULT_UI.SetActive(false);
    }

    
    /// <summary>
    /// Hides every info panel, then shows each one whose matching cargo category is active in the
    /// hierarchy. Several can end up visible at once, for example all ten right after STOP_ENGINE
    /// activates every category.
    /// </summary>
    public void CHANGE_INFOBOX()
    {

        for (int a = 0; a < INFO_CATEGORY.Length; a++)
        {
            INFO_CATEGORY[a].SetActive(false);
        }
        if(CARGO_CATEGORY_LIST[0].activeInHierarchy)
        {
            INFO_CATEGORY[0].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[1].activeInHierarchy)
        {
            INFO_CATEGORY[1].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[2].activeInHierarchy)
        {
            INFO_CATEGORY[2].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[3].activeInHierarchy)
        {
            INFO_CATEGORY[3].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[4].activeInHierarchy)
        {
            INFO_CATEGORY[4].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[5].activeInHierarchy)
        {
            INFO_CATEGORY[5].SetActive(true);
        }
        if (CARGO_CATEGORY_LIST[6].activeInHierarchy)
        {
            INFO_CATEGORY[6].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[7].activeInHierarchy)
        {
            INFO_CATEGORY[7].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[8].activeInHierarchy)
        {
            INFO_CATEGORY[8].SetActive(true);
        }

        if (CARGO_CATEGORY_LIST[9].activeInHierarchy)
        {
            INFO_CATEGORY[9].SetActive(true);
        }
    }
  

    void Update()
    {
        // The block below runs only on frames 400, 800, 1200 and so on, which keeps the
        // GetComponent calls and PlayerPrefs writes out of most frames.
        if (Time.frameCount % 400 == 0)
        {
            if (NEW_LICENSE)
            {
                LICENSE_UI.SetActive(true);
                // The level is incremented, saved, flushed and read back, so the in-memory value
                // matches what is stored before the flag clears.
                GAME.PLAYER_LICENSE++;
                PlayerPrefs.SetInt("LICENSE", GAME.PLAYER_LICENSE);
                PlayerPrefs.Save();
                GAME.PLAYER_LICENSE = PlayerPrefs.GetInt("LICENSE");
                NEW_LICENSE = false;

            }
            // Depot markers and the collider are enabled only while no cargo is carried. The else
            // branch hides the markers but leaves the collider enabled.
            if (GAME.CARGO_MODE == 0)
            {
                GetComponent<SpriteRenderer>().enabled = true;
                GetComponent<BoxCollider>().enabled = true;
                SPR1.SetActive(true);
                SPR2.SetActive(true);
                SPR3.SetActive(true);
            }
            else
            {
                GetComponent<SpriteRenderer>().enabled = false;
                SPR1.SetActive(false);
                SPR2.SetActive(false);
                SPR3.SetActive(false);
            }

            if (GENER_TIME_ITEMS > 0)
            {
                // The decrement is applied only on the sampled frame. At 60 fps, deltaTime is
                // about 0.0167, so each sample removes about 0.167, and a start of 10 takes about
                // 60 samples, roughly 24,000 frames.
                GENER_TIME_ITEMS -= Time.deltaTime * 10;

                if (GENER_TIME_ITEMS < 0.1f)
                {
                    GENER_TIME_ITEMS = 0;

                    CARGO_MANAGER.GENERATE = 1;
                }
            }
        }

        // Checked on every frame, unlike the block above. Because the flag is static and cleared
        // here, only the first depot instance whose Update sees it shows its finish panel.
        if (CARGO_FINISH.V_FINISH == 1)
        {
            if(CARGO_MODE.MAFIA_CARGO_) { CARGO_FINISH_UI_MAFIA.SetActive(true); } else { CARGO_FINISH_UI.SetActive(true); }
            
            BRAKE_BUTTON.GetComponent<Image>().enabled = false;
            UI_CANVAS.SetActive(false);
            CARGO_FINISH.V_FINISH = 0;
        }
    }

    /// <summary>
    /// Closes the finish panel and settles a delivery. It reads the delivery total from PlayerPrefs
    /// before incrementing it, so the count survives restarts.
    /// </summary>
    public void EXIT_FINISH_CARGO()
    {
        Time.timeScale = 1.1f;

        int END_GAME = 0;
        if (END_GAME == 0)
        {
            GAME.CARGO_ALL = PlayerPrefs.GetInt("CARGO_ALL");
            GAME.CARGO_ALL++;
            PlayerPrefs.SetInt("CARGO_ALL", GAME.CARGO_ALL);
            END_GAME = 1;
        }

        // Achievements fire only when the total equals 1, 5, 10, 20, 30 or 50 exactly and the user
        // is signed in at that moment. A milestone reached while signed out is not reported again
        // by this method.
        if (GAME.CARGO_ALL == 1 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_CARGO_1", 100.0, success => { });
        }

        if (GAME.CARGO_ALL == 5 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_CARGO_5", 100.0, success => { });
        }

        if (GAME.CARGO_ALL == 10 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_CARGO_10", 100.0, success => { });
        }

        if (GAME.CARGO_ALL == 20 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_CARGO_20", 100.0, success => { });
        }

        if (GAME.CARGO_ALL == 30 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_CARGO_30", 100.0, success => { });
        }

        if (GAME.CARGO_ALL == 50 && Social.localUser.authenticated)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_CARGO_50", 100.0, success => { });
        }

        // Random.Range with int arguments excludes the maximum, so RUST is 0 to 5 and the 1 case
        // has a 1-in-6 chance. Each hit adds 0.2 while the level is below 1, for example 0.8
        // becomes 1.0 and then stops.
        int RUST = UnityEngine.Random.Range(0, 6);
        if(RUST == 1 && GAME.RUST_LEVEL < 1)
        {
            GAME.RUST_LEVEL+=0.2f;
        }

        // STRAFE is 0 to 4, so an ordinary delivery costs one respect point with a 1-in-5 chance.
        // Mafia deliveries skip this and gain 3 points below.
        int STRAFE = UnityEngine.Random.Range(0, 5);
        if (STRAFE == 1 && !CARGO_MODE.MAFIA_CARGO_)
        {
            
            
            GAME.RESPECT--;
            GAME.SHOW_RESPECT = true;
        }


        if (CARGO_MODE.MAFIA_CARGO_)
        {
            MAFIA_SERVICE_.V_MAFIA = 0;
            GAME.RESPECT+=3;
            GAME.SHOW_RESPECT = true;
        }

        // Mafia mode, the selected cargo and every bonus are reset after they have been read
        // above, and GENERATE asks CARGO_MANAGER for a new list.
        CARGO_MODE.MAFIA_CARGO_ = false;
        CARGO_MANAGER.SELECT_GRUZ = 0;
        CARGO_MANAGER.GENERATE = 1;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        CARGO_FINISH_UI.SetActive(false);
        CARGO_FINISH_UI_MAFIA.SetActive(false);
        ENGINE_RUN.SetActive(true);

        CARGO_MODE.CARGO_BONUS_SPEED = 0;
        CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
        CARGO_MODE.CARGO_BONUS_DANGER = 0;
        CARGO_MODE.CARGO_BONUS_XRUPK = 0;
        GAME.KUZOV_SELECT = 0;
        // Outside the premium version, a rewarded video is shown when one is ready to show, and an
        // interstitial otherwise.
        if(!MENU_MANAGER.PREMIUM_VERSION) {if(Appodeal.canShow(Appodeal.REWARDED_VIDEO)) { Appodeal.show(Appodeal.REWARDED_VIDEO); } else { Appodeal.show(Appodeal.INTERSTITIAL); }
	  }
    }

    /// <summary>
    /// Starts an ordinary delivery from the depot stored in CURRENT_PLACE. It removes MAFIA- and
    /// ITEM-tagged objects, places the truck at that depot's spawn point and heading, sets the
    /// origin name, cleans the dirt and switches to cargo mode.
    /// </summary>
    public void PICKUP_GRUZ()
    {
        Time.timeScale = 1.1f;

        GameObject[] NPCs = GameObject.FindGameObjectsWithTag("MAFIA");
        foreach (GameObject go in NPCs)
        {
            Destroy(go);
        }

        if (CURRENT_PLACE == 1)
        {
            player.transform.position = new Vector3(1428,29,648);
            player.transform.eulerAngles = new Vector3(0, 180, 0);
        }

        if (CURRENT_PLACE == 2)
        {
            player.transform.position = new Vector3(1936, 18, 2344);
            player.transform.eulerAngles = new Vector3(0, -90, 0);
        }
        
        if (CURRENT_PLACE == 3)
        {
            player.transform.position = new Vector3(1658, 11, 1421);
            player.transform.eulerAngles = new Vector3(0, 90, 0);
        }

        if (CURRENT_PLACE == 4)
        {
            player.transform.position = new Vector3(779, 25.4f , 1849);
            player.transform.eulerAngles = new Vector3(0, -90, 0);
        }

        if (CURRENT_PLACE == 5)
        {
            player.transform.position = new Vector3(2870f, -17.6f, 30);
            player.transform.eulerAngles = new Vector3(0, -180, 0);
        }

        if (CURRENT_PLACE == 6)
        {
            player.transform.position = new Vector3(820, 134, 460);
            player.transform.eulerAngles = new Vector3(0, -4, 0);
        }

        if (CURRENT_PLACE == 9)
        {
            player.transform.position = new Vector3(2682, 8, 2371);
            player.transform.eulerAngles = new Vector3(0, -212, 0);
        }

        if (CURRENT_PLACE == 10)
        {
            player.transform.position = new Vector3(2590f, -10.7f, 1067); // с. каменное
            player.transform.eulerAngles = new Vector3(0, 95, 0);
        }
        if (CURRENT_PLACE == 99)
        {
            player.transform.position = new Vector3(6605.49f, 40.98f, 2595.69f);
            player.transform.eulerAngles = new Vector3(0, 449.427f, 0);
        }


        // Called after the truck is placed and before MAFIA_CARGO_ is cleared at the end, so it
        // still sees the mafia flag as it was when this method was entered.
        SET_DESTANATION();
        GameObject[] NPCs_ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach (GameObject go in NPCs_)
        {
            Destroy(go);
        }

        Camera.main.GetComponent<ScreenFader>().enabled = true; //лобовуху протирает
        GAME.TANKER_DIRT_ALPHA = 0;
        GAME.KUZOV_DIRT_ALPHA = 0;


        AudioSource.PlayClipAtPoint(CARGO_PICKUP_SND, Camera.main.transform.position);
        GARAGE_DOOR.SetActive(true);
        ZAPRKAVKA_UI.SetActive(false);
        // GAME.CARGO_MODE 1 makes Update hide the depot markers on its next sampled frame and
        // stops OnTriggerStay from reacting.
        GAME.CARGO_MODE = 1;
        CARGO_MODE.PICKUP_GRUZ = 1;
        StartCoroutine(PICKUP_GRUZ_());
        CARGO_MODE.MAFIA_CARGO_ = false;
    }

    /// <summary>
    /// Mafia pickup path. It does not teleport the truck or remove MAFIA-tagged objects, and it
    /// keeps MAFIA_CARGO_ set so SET_DESTANATION takes the origin from
    /// MAFIA_SERVICE_.CURRENT_PLACE.
    /// </summary>
    public void PICKUP_GRUZ_MAFIA_()
    {
        
        SET_DESTANATION();
        GameObject[] NPCs_ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach (GameObject go in NPCs_)
        {
            Destroy(go);
        }

        Camera.main.GetComponent<ScreenFader>().enabled = true; //лобовуху протирает
        GAME.TANKER_DIRT_ALPHA = 0;
        GAME.KUZOV_DIRT_ALPHA = 0;


        AudioSource.PlayClipAtPoint(CARGO_PICKUP_SND, Camera.main.transform.position);
        GARAGE_DOOR.SetActive(true);
        ZAPRKAVKA_UI.SetActive(false);
        GAME.CARGO_MODE = 1;
        MAFIA_SERVICE_.V_MAFIA = 0;
        CARGO_MODE.PICKUP_GRUZ = 1;
        StartCoroutine(PICKUP_GRUZ_MAFIA());
        
    }
    /// <summary>
    /// Cancels the order menu without taking cargo. Setting the countdown to 10 makes Update ask
    /// for new items once it runs out.
    /// </summary>
    public void OTMENA()
    {
        GENER_TIME_ITEMS = 10;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        ZAPRKAVKA_UI.SetActive(false);
    }

    /// <summary>
    /// Opens the order menu if the first-cargo prompt was accepted before, according to
    /// PlayerPrefs. Otherwise it shows that prompt, and ACCEPT continues from there.
    /// </summary>
    public void STOP_ENGINE()
    {
        if(PlayerPrefs.GetInt("FIRST_GRUZ")==1)
        {
            GAME.BLUR_UI = true;
            UI_STOP_ENGINE.SetActive(false);
            BRAKE_BUTTON.GetComponent<Image>().enabled = false;
            UI_CANVAS.SetActive(false);
            player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
            // V_BASE 1 stops OnTriggerStay from showing the stop button again until OnTriggerExit
            // resets it.
            V_BASE = 1;
            RCC_Camera.CHANGE_CAM = 1;

            // The hour ranges are checked in order and a later match overwrites an earlier one.
            // Hour 6 gets the night text and hour 7 gets the morning text.
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    WELCOME_TEXT.text = "Доброе утро! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
                }

                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
                {
                    WELCOME_TEXT.text = "Добрый день! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
                }

                if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
                {
                    WELCOME_TEXT.text = "Добрый вечер! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
                }

                if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
                {
                    WELCOME_TEXT.text = "Доброй ночи! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
                }
            }
            else
            {
                if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                {
                    WELCOME_TEXT.text = "Good morning! The freight forwarder LEADER CARGO welcomes you!";
                }

                if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
                {
                    WELCOME_TEXT.text = "Good day! The freight forwarder LEADER CARGO welcomes you!";
                }

                if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
                {
                    WELCOME_TEXT.text = "Good evening! The freight forwarder LEADER CARGO welcomes you!";
                }

                if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
                {
                    WELCOME_TEXT.text = "Good night! The freight forwarder LEADER CARGO welcomes you!";
                }
            }

            // Every category is activated so that CHANGE_INFOBOX shows all the matching info
            // panels.
            for (int a = 0; a <CARGO_CATEGORY_LIST.Length; a++)
            {
                CARGO_CATEGORY_LIST[a].SetActive(true);
            }

            ZAPRKAVKA_UI.SetActive(true);
            CHANGE_INFOBOX();
        }
        else
        {
            UI_STOP_ENGINE.SetActive(false);
            FIRTS_GRUZ_UI.SetActive(true);
        }
        
    }

    /// <summary>
    /// Stores the first-cargo consent, then opens the order menu like STOP_ENGINE. Unlike
    /// STOP_ENGINE, it does not stop the engine or set the handbrake on the car controller.
    /// </summary>
    public void ACCEPT()
    {
        AudioSource.PlayClipAtPoint(FIRTS_GRUZ_ACCEPT, Camera.main.transform.position);
        FIRTS_GRUZ_UI.SetActive(false);
        PlayerPrefs.SetInt("FIRST_GRUZ", 1);
        PlayerPrefs.Save();
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        V_BASE = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Доброе утро! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
            }

            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Добрый день! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
            }

            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Добрый вечер! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
            }

            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Доброй ночи! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
            }
        }
        else
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Good morning! The freight forwarder LEADER CARGO welcomes you!";
            }

            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Good day! The freight forwarder LEADER CARGO welcomes you!";
            }

            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Good evening! The freight forwarder LEADER CARGO welcomes you!";
            }

            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Good night! The freight forwarder LEADER CARGO welcomes you!";
            }
        }

        for (int a = 0; a < CARGO_CATEGORY_LIST.Length; a++)
        {
            CARGO_CATEGORY_LIST[a].SetActive(true);
        }

        ZAPRKAVKA_UI.SetActive(true);
        CHANGE_INFOBOX();
    }
    /// <summary>
    /// Runs on every physics step while a collider stays inside the trigger. The &amp; operators do
    /// not short-circuit, so PlayerPrefs.GetInt is called even when an earlier condition is already
    /// false.
    /// </summary>
    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player" & GAME.CARGO_MODE == 0 & GAME.BLUR_UI == false & PlayerPrefs.GetInt("ZADANIE_1") == 1)
        {
            // The outer check already requires CARGO_MODE 0, so the marker colour depends only on
            // DPS_PATRUL.CHASE: green when false, red when true.
            if(DPS_PATRUL.CHASE==false & GAME.CARGO_MODE == 0)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0.0f, 1.0f, 0.0f, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1.0f, 0.0f, 0.0f, 0.6f);
            }

            // The stop button is offered only when the truck is slower than 1, the menu is closed
            // and no depot menu was opened during this visit. CURRENT_PLACE is set here, which
            // ties a later pickup to this depot.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & ZAPRKAVKA_UI.activeInHierarchy == false & V_BASE == 0)
            {
                RCC_Camera.CHANGE_CAM = 1;
                // The stop button stays hidden while the first-cargo prompt is open or a mission
                // is running, but CURRENT_PLACE is still updated.
                if(FIRTS_GRUZ_UI.activeInHierarchy==false && MISSION_MANAGER.IN_MISSION == false) { UI_STOP_ENGINE.SetActive(true); }
                CURRENT_PLACE = CUR_PLACE;
            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Leaving the zone resets V_BASE so the stop button can appear on the next visit, restores the
    /// marker colours and hides the button. Markers are hidden only if cargo was picked up.
    /// </summary>
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (GAME.CARGO_MODE == 1)
            {
                GetComponent<SpriteRenderer>().enabled = false;
                SPR1.SetActive(false);
                SPR2.SetActive(false);
                SPR3.SetActive(false);
            }
            V_BASE = 0;

            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);

            UI_STOP_ENGINE.SetActive(false);
        }
    }
    
    /// <summary>
    /// Writes the origin name for CURRENT_PLACE into CARGO_MODE.GRUZ_OTKUDA in Russian when
    /// GAME.LANGUAGE is RUSSIAN and in English otherwise. For a mafia cargo,
    /// MAFIA_SERVICE_.CURRENT_PLACE overrides it: with CURRENT_PLACE 3 and a mafia place of 5, the
    /// port name is stored.
    /// </summary>
    public void SET_DESTANATION()
    {
        if (GAME.LANGUAGE == "RUSSIAN")
        { 
            if (CURRENT_PLACE == 1)
            {
                CARGO_MODE.GRUZ_OTKUDA = "с.Нижнегорское";
            }

            if (CURRENT_PLACE == 2)
            {
                CARGO_MODE.GRUZ_OTKUDA = "г. Южный";
            }

            if (CURRENT_PLACE == 3)
            {
                CARGO_MODE.GRUZ_OTKUDA = "г. Озерск";
            }

            if (CURRENT_PLACE == 4)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Месторождение Северное";
            }

            if (CURRENT_PLACE == 5)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Морской порт";
            }

            if (CURRENT_PLACE == 6)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Медвежья гора";
            }

            if (CURRENT_PLACE == 9)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Карьер \"Дружба\"";
            }

            if (CURRENT_PLACE == 10)
            {
                CARGO_MODE.GRUZ_OTKUDA = "с. Каменное";
            }

            if (CURRENT_PLACE == 99)
            {
                CARGO_MODE.GRUZ_OTKUDA = "г. Ноябрьск";
            }

            // МАФИЯ //
            if (CARGO_MODE.MAFIA_CARGO_)
            {
                // The mafia list has no branch for id 99, so for that id the name from
                // CURRENT_PLACE stays.
                if (MAFIA_SERVICE_.CURRENT_PLACE == 1)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "с.Нижнегорское";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 2)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "г. Южный";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 3)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "г. Озерск";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 4)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Месторождение Северное";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 5)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Морской порт";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 6)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Медвежья гора";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 9)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Карьер \"Дружба\"";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 10)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "с. Каменное";
                }
            }
        }
        else
        {
            //ФРАЗЫ НА АНГЛИЙСКОМ



            if (CURRENT_PLACE == 1)
            {
                CARGO_MODE.GRUZ_OTKUDA = "v. Nizhnegorskoye";
            }

            if (CURRENT_PLACE == 2)
            {
                CARGO_MODE.GRUZ_OTKUDA = "South city";
            }

            if (CURRENT_PLACE == 3)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Ozersk city";
            }

            if (CURRENT_PLACE == 4)
            {
                CARGO_MODE.GRUZ_OTKUDA = "North oilfield";
            }

            if (CURRENT_PLACE == 5)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Sea port";
            }

            if (CURRENT_PLACE == 6)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Bear mountain";
            }

            if (CURRENT_PLACE == 9)
            {
                CARGO_MODE.GRUZ_OTKUDA = "Career";
            }

            if (CURRENT_PLACE == 10)
            {
                CARGO_MODE.GRUZ_OTKUDA = "v. Stone";
            }

            if (CURRENT_PLACE == 99)
            {
                CARGO_MODE.GRUZ_OTKUDA = "с. Noyabrsk";
            }

            // МАФИЯ //
            if (CARGO_MODE.MAFIA_CARGO_)
            {
                if (MAFIA_SERVICE_.CURRENT_PLACE == 1)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "v. Nizhnegorskoye";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 2)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "South city";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 3)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Ozersk city";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 4)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "North oilfield";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 5)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Sea port";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 6)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Bear mountain";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 9)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "Career";
                }

                if (MAFIA_SERVICE_.CURRENT_PLACE == 10)
                {
                    CARGO_MODE.GRUZ_OTKUDA = "v. Stone";
                }
            }
        }
    }
}
