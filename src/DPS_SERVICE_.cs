/*
 * Runs a traffic-police stop: it spawns checkpoint prefabs when the player changes map sector,
 * counts down a police search timer, and drives the inspection dialog. STOP_ENGINE opens the
 * dialog, freezes the player's car, and picks an inspection reason and a respect label. CHECK_
 * starts a check of about ten seconds, which Update fills and then finishes. The player leaves
 * through OTMENA2 (after or instead of a check), drives off through OTMENA, which starts a chase,
 * or bribes through BRIBE_UI_SHOW and then CHECK_BRIBE. State is shared with other scripts through
 * static flags on DPS_PATRUL, GAME and DPS_FALIED, and through the static DPS_SEARCH_TIME and
 * V_DPS here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.UI;
using TMPro;

public class DPS_SERVICE_ : MonoBehaviour
{
	public GameObject DPS_PREFAB_BLOCKPOST;
    public GameObject RADIO_UI;
	public GameObject GOOD_LUCK_UI;
	public GameObject DPS_SEARCH_UI;
	public Image DPS_SEARCH_POLOSA;
	/// <summary>
	/// Remaining share of the police search, used directly as a 0–1 bar fill. It is public and
	/// static so any script can read or set it; in this class it is only zeroed in Awake and
	/// drained in Update.
	/// </summary>
	public static float DPS_SEARCH_TIME;
	public GameObject TARGET_OBJ; 
	public GameObject FINISH_OBJ;
	public Text RESPECT_TEXT;
	public GameObject QUIT_BUTTON;
	public GameObject CANCEL_BUTTON; 
	public GameObject ACCEPT_BUTTON; 
	public GameObject BRIBE_BUTTON; 
	public GameObject BRIBE_UI; 
	public Text WELCOME_TEXT;
	public Text FINISH_TEXT;
	public Text TARGET_TEXT;
	/// <summary>
	/// Inspection reason chosen in STOP_ENGINE: 0–4 select one of the five reason texts, and -1
	/// marks a cargo check so that none of them overwrite the cargo text.
	/// </summary>
	private int TARGET_RND;
	public Text CHECK_PERCENT;
    public Image CHECK_POLOSA;
	public GameObject ENGINE_RUN;
	public GameObject DPS_UI;
	public GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;
	public GameObject UI_STOP_ENGINE;
	/// <summary>
	/// Set to 1 while the inspection dialog is open (STOP_ENGINE) and back to 0 by Awake, OTMENA2,
	/// OTMENA and both branches of CHECK_BRIBE.
	/// </summary>
	public static int V_DPS;
	public GameObject player;

	/// <summary>
	/// Progress of the running check from 0 to 1. Update adds deltaTime/10, so the value passes
	/// 0.99 after about 9.9 seconds of scaled time.
	/// </summary>
	private float CHECK_TIME;
	/// <summary>
	/// 1 while a check is running (set by CHECK_), 0 otherwise; STOP_ENGINE and the end of the
	/// check reset it.
	/// </summary>
	private int CHECK;
	private int block_post_rnd;
	
	private int rnd_a;
    /// <summary>
    /// Static fields outlive this component, so Awake zeroes the search timer and dialog flag. It
    /// then prepares the idle status text and the time-of-day greeting.
    /// </summary>
    void Awake()
    {
     	DPS_SEARCH_TIME = 0;
        V_DPS = 0;
        if (GAME.LANGUAGE == "RUSSIAN") {
            CHECK_PERCENT.GetComponent<Text>().text = "Ожидание";
        } else {
            CHECK_PERCENT.GetComponent<Text>().text = "Waiting";
        }
        CHECK = 0;
        QUIT_BUTTON.SetActive(false);
		if (GAME.LANGUAGE == "RUSSIAN") {
            // For whole game hours the four ranges don't overlap: 7–11 is morning, 12–18 day,
            // 19–23 evening and 0–6 night. STOP_ENGINE repeats the same table.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
                WELCOME_TEXT.GetComponent<Text>().text = "Доброе утро! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
                WELCOME_TEXT.GetComponent<Text>().text = "Добрый день! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) {
                WELCOME_TEXT.GetComponent<Text>().text = "Добрый вечер! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
                WELCOME_TEXT.GetComponent<Text>().text = "Доброй ночи! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
        } else {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good morning! You are welcomed by the employee of Traffic police!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good day! You are welcomed by the employee of Traffic police!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good evening! You are welcomed by the employee of Traffic police!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good night! You are welcomed by the employee of Traffic police!";
            }
        }
	}
    /// <summary>
    /// Each frame handles three independent jobs in order: checkpoint spawning after a sector
    /// change, the search countdown, and the running check.
    /// </summary>
    void Update()
    {
        // SECTOR_CHANGED is consumed here. It is cleared after the spawn roll whatever the
        // outcome, so each sector change gets exactly one roll.
        if (DPS_PATRUL.SECTOR_CHANGED) {
            // Random.Range with int bounds excludes the maximum, so this yields 0 or 1, and
            // checkpoints appear on about half of the sector changes.
            block_post_rnd = Random.Range(0, 2);
            if (block_post_rnd == 1) {
                // Sectors 0 through 9 each get two checkpoint instances at fixed world positions
                // and angles, sector 13 gets one, and any other sector gets none. The OLD_SECTOR
                // test skips spawning when the current sector equals the old one.
                if (GAME.CURRENT_SECTOR == 0 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    // Instantiate takes this object's rotation, which the next line replaces with
                    // fixed Euler angles for that spot.
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2175.7f, 4.6f, 56), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(1.4f, -3, 0f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1078.8f, 0.1f, 232f), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(0f, -74f, 0f);
                }
                if (GAME.CURRENT_SECTOR == 1 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(767.7f, 26f, 66.7f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(-0.2f, -51.6f, 2f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(508, 16.8f, 602f), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(1f, -88f, 0f);
                }
                if (GAME.CURRENT_SECTOR == 2 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2577f, 26.2f, 385f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(-0.4f, 58.6f, -0.7f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2895, 15.8f, 686f), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(1f, -92f, 0f);
                }
                if (GAME.CURRENT_SECTOR == 3 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1945.6f, 49f, 414f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(-3f, -109,  0.3f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1429.7f, 18.7f, 165f), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(1.1f, -22f, -0.28f);
                }
                if (GAME.CURRENT_SECTOR == 4 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1418.3f, 70, 2297f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(-1f, -88f, 4.3f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(578, 37.5f, 1436), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(2.6f, -80, -2f);
                }
                if (GAME.CURRENT_SECTOR == 5 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2610, 33, 1841f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(0.4f, -39,  5.4f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2174, 20, 2124), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(0.5f, -90.8f, 5.2f);
                }
                if (GAME.CURRENT_SECTOR == 6 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1994f, 7.7f, 1505.6f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(0f, 3.3f, 0f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2166, 9.3f, 1614.6f), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(0f, -32.4f, 0f);
                }
                if (GAME.CURRENT_SECTOR == 7 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1813.5f, 26.7f, 2266f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(-3f, -63.5f, -3.5f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2125, 9.5f, 1934.7f), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(1.3f, -6.5f, -1f);
                }
                if (GAME.CURRENT_SECTOR == 8 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(613, 49.3f, 1010.7f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(-0.7f, 25.8f, -0.37f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(590.7f, 51.6f, 1258.1f), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(0.27f, -115.3f, 2.7f);
                }
                if (GAME.CURRENT_SECTOR == 9 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2411.7f, 16, 1428.8f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(-2f, -40.8f, -0.5f);
                    GameObject DPS_SOUND_SCRIPT2 = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2789.5f, -2.41f, 1245), transform.rotation);
                    DPS_SOUND_SCRIPT2.gameObject.transform.eulerAngles = new Vector3(1.2f, -32.4f, -5f);
                }
                if (GAME.CURRENT_SECTOR == 13 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR) {
                    GameObject DPS_SOUND_SCRIPT = Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(643, 25, 2308f), transform.rotation);
                    DPS_SOUND_SCRIPT.gameObject.transform.eulerAngles = new Vector3(2f, -14f, 3f);
                }
            }
            DPS_PATRUL.SECTOR_CHANGED = false;
        }
		
        // Closes a search that has nearly run out: below 0.02 with the panel still shown, the
        // chase ends, the timer is zeroed and the panel is hidden.
        if (DPS_SEARCH_TIME < 0.02f & DPS_SEARCH_UI.activeInHierarchy) {
            DPS_PATRUL.CHASE = false;
            DPS_SEARCH_TIME = 0;
            DPS_SEARCH_UI.SetActive(false);
        }
        // The countdown runs only while Time.timeScale is exactly 1.1; at any other scale the
        // panel is hidden and the timer is frozen. Subtracting deltaTime/180 drains a value of 1
        // in about 180 seconds of scaled time.
        if (DPS_SEARCH_TIME > 0 & Time.timeScale == 1.1f) {
            // The fill is set before this frame's subtraction, so the bar trails the timer by one
            // frame; Unity clamps fillAmount to 0–1.
            DPS_SEARCH_POLOSA.GetComponent<Image>().fillAmount = DPS_SEARCH_TIME;
            DPS_SEARCH_TIME -= Time.deltaTime / 180;
            DPS_SEARCH_UI.SetActive(true);
            // The chase ends at 0.03, slightly before the panel closes. The panel stays up until
            // the value falls under 0.02 and the block above hides it on a later frame.
            if (DPS_SEARCH_TIME < 0.03f) {
                DPS_PATRUL.CHASE = false;
            }
        } else {
            DPS_SEARCH_UI.SetActive(false);
        }

        // While a check runs, the bar fills and the accept and cancel buttons are hidden so they
        // cannot be pressed mid-check.
        if (CHECK == 1) {
            CHECK_TIME += Time.deltaTime / 10;
            CHECK_POLOSA.GetComponent<Image>().fillAmount = CHECK_TIME;
			if (GAME.LANGUAGE == "RUSSIAN") {
                CHECK_PERCENT.GetComponent<Text>().text = "Проверка";
            } else {
                CHECK_PERCENT.GetComponent<Text>().text = "Checking";
            }
            CANCEL_BUTTON.SetActive(false);
            ACCEPT_BUTTON.SetActive(false);
            // Finishing the check: it reports 100 percent progress on an achievement when the
            // platform user is signed in, and silences the dialog audio that CHECK_ enabled. It
            // then restores the idle text and swaps the target view for the finish view with the
            // quit button. AFTER_CHECK records that a check was completed, which OTMENA2 uses for
            // its respect roll.
            if (CHECK_TIME > 0.99f) {
                
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) => {
                    });
                }
                DPS_UI.GetComponent<AudioSource>().enabled = false;
                if (GAME.LANGUAGE == "RUSSIAN") {
                    CHECK_PERCENT.GetComponent<Text>().text = "Ожидание";
                } else {
                    CHECK_PERCENT.GetComponent<Text>().text = "Waiting";
                }

                CHECK_TIME = 1;
                DPS_PATRUL.AFTER_CHECK = true;
                DPS_PATRUL.DPS_IN_ZONE = false;
                QUIT_BUTTON.SetActive(true);
                FINISH_OBJ.SetActive(true);
                TARGET_OBJ.SetActive(false);
                // CHECK and CHECK_TIME are cleared so this block stops on the next frame and a
                // later check starts from an empty bar.
                CHECK = 0;
                CHECK_TIME = 0;
                // Non-premium players get an ad on about half of the completed checks: a rewarded
                // video when one can be shown, otherwise an interstitial.
                if (!MENU_MANAGER.PREMIUM_VERSION) {
                    int shanse = Random.Range(0, 2);
                    if (shanse == 1) {
                        if (Appodeal.canShow(Appodeal.REWARDED_VIDEO)) {
                            Appodeal.show(Appodeal.REWARDED_VIDEO);
                        } else {
                            Appodeal.show(Appodeal.INTERSTITIAL);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Starts the check; timing and completion happen in Update once CHECK is 1. The dialog's
    /// AudioSource is enabled here and disabled again when the check completes.
    /// </summary>
    public void CHECK_()
    {
        DPS_UI.GetComponent<AudioSource>().enabled = true;
        CHECK = 1;
    }
    /// <summary>
    /// Ends the stop and lets the player drive on. It hides the driving canvas and the dialog,
    /// releases the handbrake, requests a save, reactivates ENGINE_RUN and shows the good-luck
    /// panel. It then destroys every object tagged DPS_.
    /// </summary>
    public void OTMENA2()
    {
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        DPS_UI.SetActive(false);
        GOOD_LUCK_UI.SetActive(true);
        V_DPS = 0;
        // Only after a completed check, one time in three (rnd_a is 0, 1 or 2, and the roll hits
        // on 1), GAME.RESPECT drops by one and the change is flagged for display.
        if (DPS_PATRUL.AFTER_CHECK) {
            rnd_a = Random.Range(0, 3);
            if (rnd_a == 1) {
                 GAME.RESPECT -= 1;
                 GAME.SHOW_RESPECT = true;
            }
       
        }
              
        GameObject[] DPS_DESTROY = GameObject.FindGameObjectsWithTag("DPS_");
        foreach (GameObject obj in DPS_DESTROY)
        {
            Destroy(obj);
        }

        DPS_PATRUL.DPS_IN_ZONE = false;
    }
    /// <summary>
    /// Resolves the bribe from the static BRIBE_UI_.Success result. On success it closes the stop
    /// much like OTMENA2, but without the save request or the respect roll, and it sets AFTER_CHECK
    /// and destroys the DPS_-tagged objects. On failure the player gets the engine and driving UI
    /// back, a chase starts, and DPS_FALIED.CARGO_ gets a random value from 5000 to 7999.
    /// </summary>
    public void CHECK_BRIBE() {
        if (BRIBE_UI_.Success) {
            DPS_PATRUL.AFTER_CHECK = true;
            BRIBE_UI.SetActive(false);
            player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
            GAME.BLUR_UI = false;
            ENGINE_RUN.SetActive(true);
            DPS_UI.SetActive(false);
            GOOD_LUCK_UI.SetActive(true);
            V_DPS = 0;
            GameObject[] DPS_DESTROY = GameObject.FindGameObjectsWithTag("DPS_");
            foreach (GameObject obj in DPS_DESTROY)
            {
                Destroy(obj);
            }
        } else {
            player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
            GAME.BLUR_UI = false;
            player.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            UI_STOP_ENGINE.SetActive(false);
            BRAKE_BUTTON.GetComponent<Image>().enabled = true;
            UI_CANVAS.SetActive(true);
            DPS_UI.SetActive(false);
            BRIBE_UI.SetActive(false);
            DPS_PATRUL.CHASE = true;
            V_DPS = 0;
            DPS_FALIED.CARGO_ = Random.Range(5000, 8000);
        }
    }
    /// <summary>
    /// Moves the dialog up to y 65.7 (STOP_ENGINE places it at -75.4) and shows the bribe panel,
    /// which CHECK_BRIBE closes.
    /// </summary>
    public void BRIBE_UI_SHOW() {
        DPS_UI.transform.localPosition = new Vector3(274.5f, 65.7f, 0f);
        BRIBE_UI.SetActive(true);
    }
    /// <summary>
    /// Refusing the stop: the car gets its engine and controls back, the dialog and bribe panel
    /// close, and DPS_PATRUL.CHASE starts a pursuit. The brake button and driving canvas are turned
    /// off and then back on, so they end up visible. Only a mafia cargo in cargo mode 1 sets CARGO_
    /// to 5000–7999 and DPS_CHASE_ to 2000–2999, since the int Random.Range excludes its upper
    /// bound.
    /// </summary>
    public void OTMENA()
    {
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        player.GetComponent<RCC_CarControllerV3>().engineRunning = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = true;
        UI_CANVAS.SetActive(true);
        DPS_UI.SetActive(false);
        BRIBE_UI.SetActive(false);
        DPS_PATRUL.CHASE = true;
        V_DPS = 0;
        if (GAME.CARGO_MODE == 1 && CARGO_MODE.MAFIA_CARGO_) {
            DPS_FALIED.CARGO_ = Random.Range(5000, 8000);
            DPS_FALIED.DPS_CHASE_ = Random.Range(2000, 3000);
        }
    }
    /// <summary>
    /// Opens the inspection. It resets the dialog to its target view with the accept and cancel
    /// buttons and clears any earlier check. It blurs and hides the driving UI, stops the engine,
    /// pulls the handbrake, sets V_DPS to 1 and sets RCC_Camera.CHANGE_CAM. Finally it fills in the
    /// reason, respect and greeting texts.
    /// </summary>
    public void STOP_ENGINE()
    {
        DPS_UI.transform.localPosition = new Vector3(274.5f, -75.4f, 0f);
        CHECK_POLOSA.GetComponent<Image>().fillAmount = 0;
        BRIBE_BUTTON.SetActive(false);
        CANCEL_BUTTON.SetActive(true);
        ACCEPT_BUTTON.SetActive(true);
        QUIT_BUTTON.SetActive(false);
        FINISH_OBJ.SetActive(false);
        TARGET_OBJ.SetActive(true);
        DPS_PATRUL.AFTER_CHECK = false;
        CHECK_TIME = 0;
        CHECK = 0;
        DPS_UI.SetActive(true);
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
        V_DPS = 1;
        RCC_Camera.CHANGE_CAM = 1;
        // Random.Range(0, 5) gives 0–4, one value for each reason text below.
        TARGET_RND = Random.Range(0, 5);
        if (GAME.CARGO_MODE == 1) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                TARGET_TEXT.GetComponent<Text>().text = "Проверка груза";
            } else {
                TARGET_TEXT.GetComponent<Text>().text = "Cargo check";
            }
            // -1 matches none of the reason branches, so the cargo text stays unless DESTROY_FARA
            // below resets the reason.
            TARGET_RND = -1;
            // With mafia cargo the accept button is swapped for the bribe button, leaving cancel
            // or bribe.
            if (CARGO_MODE.MAFIA_CARGO_) {
                BRIBE_BUTTON.SetActive(true);
                ACCEPT_BUTTON.SetActive(false);
            }
            // Bribing is possible from eloquence level 1 up; below it the button is tinted red
            // and disabled.
            if (GAME.PLAYER_XP_ELOQ >= 1) {
                BRIBE_BUTTON.GetComponent<Button>().interactable = true;
            } else {   
                BRIBE_BUTTON.GetComponent<Image>().color = new Color(1f, 0f, 0f, 1f);     
                BRIBE_BUTTON.GetComponent<Button>().interactable = false;
            }
            
        }
        // DESTROY_FARA equal to 1 forces reason 1 (vehicle survey) after the random or cargo
        // choice, so it wins even in cargo mode.
        if (RCC_CarControllerV3.DESTROY_FARA == 1) {
            TARGET_RND = 1;
        }
        if (TARGET_RND == 0) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                TARGET_TEXT.GetComponent<Text>().text = "Проверка документов";
            } else {
                TARGET_TEXT.GetComponent<Text>().text = "Verification of documents";
            }
        }
        if (TARGET_RND == 1) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                TARGET_TEXT.GetComponent<Text>().text = "Осмотр транспортного средства";
            } else {
                TARGET_TEXT.GetComponent<Text>().text = "Survey of the vehicle";
            }
        }
        if (TARGET_RND == 2) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                TARGET_TEXT.GetComponent<Text>().text = "Проверка ремня безопасности";
            } else {
                TARGET_TEXT.GetComponent<Text>().text = "Check of a seat belt";
            }
        }
        if (TARGET_RND == 3) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                TARGET_TEXT.GetComponent<Text>().text = "Проверка водителя на трезвость";
            } else {
                TARGET_TEXT.GetComponent<Text>().text = "Check of the driver on sobriety";
            }
        }
        if (TARGET_RND == 4) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                TARGET_TEXT.GetComponent<Text>().text = "Проверка аптечки и огнетушителя";
            } else {
                TARGET_TEXT.GetComponent<Text>().text = "Check of the first-aid kit and fire extinguisher";
            }
        }
        // The respect label is a cascade of overwrites: every threshold met replaces the text, so
        // the highest one wins. RESPECT 3 passes >=1, >=2 and >=3 and ends on POSITIVE. RESPECT 10
        // ends on BANDIT through the ==10 branch. Values above 10 stop at RISKY, and negative
        // values leave the previous text.
        if (GAME.RESPECT == 0) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "ЗАКОНОПОСЛУШНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "LEGISLATIVE";
            }
        }
        if (GAME.RESPECT >= 1) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "НАДЕЖНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "RELIABLE";
            }
        }
        if (GAME.RESPECT >= 2) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "ДРУЖЕЛЮБНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "FRIENDLY";
            }
        }
        if (GAME.RESPECT >= 3) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "ПОЛОЖИТЕЛЬНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "POSITIVE";
            }
        }
        if (GAME.RESPECT >= 4) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "МИРНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "PEACEFUL";
            }
        }
        if (GAME.RESPECT >= 5) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "НЕЙТРАЛЬНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "NEUTRAL";
            }
        } 
        if (GAME.RESPECT >= 6) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "ПОДОЗРИТЕЛЬНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "SUSPICIOUS";
            }
        }
        if (GAME.RESPECT >= 7) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "ПОДОЗРЕВАЕМЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "SUSPECT";
            }
        }
        if (GAME.RESPECT >= 8f) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "ОПАСНЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "DANGEROUS";
            }
        }
        if (GAME.RESPECT >= 9) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "РИСКОВАННЫЙ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "RISKY";
            }
        }
        if (GAME.RESPECT == 10) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                RESPECT_TEXT.GetComponent<Text>().text = "БАНДИТ";
            } else {
                RESPECT_TEXT.GetComponent<Text>().text = "BANDIT";
            }
        }
        
		// Repeats the Awake greeting so that it matches the game hour when this stop opens.
		if (GAME.LANGUAGE == "RUSSIAN") {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
                WELCOME_TEXT.GetComponent<Text>().text = "Доброе утро! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
                WELCOME_TEXT.GetComponent<Text>().text = "Добрый день! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) {
                WELCOME_TEXT.GetComponent<Text>().text = "Добрый вечер! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
                WELCOME_TEXT.GetComponent<Text>().text = "Доброй ночи! Вас приветствует сотрудник Дорожно-патрульной службы!";
            }
        } else {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good morning! You are welcomed by the employee of Traffic police!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good day! You are welcomed by the employee of Traffic police!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good evening! You are welcomed by the employee of Traffic police!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
                WELCOME_TEXT.GetComponent<Text>().text = "Good night! You are welcomed by the employee of Traffic police!";
            }
        }
        
        
    }
}
