/*
 * Runs one circuit race against three AI cars. On enable it resets the shared static race state,
 * finds the lap, place and start-light UI, turns the three start lamps red and starts a random
 * music track. Each frame, Update drives a four-second countdown that turns the lamps green one by
 * one. It also recomputes the player's place whenever UPD_POSIITONS is raised and refreshes the
 * lap label. When FINISH becomes true it shows the results screen and slows time, and the REKLAMA
 * guard makes it pay the place reward and save the money only once. START_RACING moves from 1 to 2
 * to mark the end of the countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using AppodealAds.Unity.Api;
public class RACING_TRACK_CONTROL : MonoBehaviour {
    public GameObject UI;
    public GameObject UI_BUTTONS;
    public GameObject EVENTS;
    public GameObject FINISH_UI;
    public GameObject _1_OBJ;
    public GameObject _2_OBJ;
    public GameObject _3_OBJ;
    public AudioClip[] MUSIC;
    GameObject ZIL130;
    GameObject start_ui;
    GameObject _3;
    GameObject _2;
    GameObject _1;
    GameObject CHECKPOINT_UI;
    GameObject CHECKPOINT_LAP;
    GameObject CHECKPOINT_POS;
    GameObject CHECKPOINT_IMG;
    public GameObject LAST;
    public Sprite _4_place;
    public Sprite _3_place;
    public Sprite _2_place;
    public Sprite _1_place;
    /// <summary>
    /// Seconds since the countdown began. It is set to -999 when the countdown ends, which fails
    /// the countdown block's guard in Update.
    /// </summary>
    float start_timer = 0;
    public AudioClip START_SND_;
    public AudioClip START_SND_2;
    /// <summary>
    /// Total laps, copied from RACE_POINT.LAP_ on each enable. It is used in the lap label and to
    /// decide when LAST appears.
    /// </summary>
    public static int LAPS;
    int POSITION = 0;
    public static int CUR_LAP = 0;
    public static bool UPD_POSIITONS = false;
    public static bool in_checkpoint = false;
    public static bool in_finish = false;
    /// <summary>
    /// Checkpoint counts for the player and the three AI cars. Update ranks the player by comparing
    /// these four values, and OnEnable zeroes them all.
    /// </summary>
    public static int checkpoint = 0;
    public static int checkpoint_AI1 = 0;
    public static int checkpoint_AI2 = 0;
    public static int checkpoint_AI3 = 0;
    public static bool FINISH = false;
    public static bool START_NOW = false;
    /// <summary>
    /// Zero until the finish results have been filled in, then 1, so the reward, ads and money save
    /// run only once even though FINISH stays true on every frame.
    /// </summary>
    int REKLAMA;
    public UnityStandardAssets.ImageEffects.BlurOptimized BLUR;
    public Image BRAKE_BUTTON;
    public Text MONEY_TEXT;
    public Text PLACE_TEXT;
    public Text PLACE_TEXT2;
    public Image MEDAL_1;
    public Image MEDAL_2;
    public Image MEDAL_3;
    public Sprite GOLD_MEDAL;
    public Sprite SILVER_MEDAL;
    public Sprite BRONZE_MEDAL;
    public Sprite NONE_MEDAL;
    /// <summary>
    /// Every static race flag and counter is reset first, because statics keep their values from
    /// any earlier race in the same session.
    /// </summary>
    void OnEnable() {
        RACING_MANAGMENT.START_RACING = 1;
        REKLAMA = 0;
        RACING_COMTROL.start_race = false;
        start_timer = 0;
        UPD_POSIITONS = false;
        in_checkpoint = false;
        in_finish = false;
        checkpoint = 0;
        checkpoint_AI1 = 0;
        checkpoint_AI2 = 0;
        checkpoint_AI3 = 0;
        UI.SetActive(true);
        UI_BUTTONS.SetActive(true);
        EVENTS.SetActive(true);
        START_NOW = false;
        POSITION = 0;
        // The race starts on lap 1 with place 0, so with LAPS = 3 the first labels read "Lap 1 /
        // 3" and "Place 0 / 4" until the first ranking pass.
        CUR_LAP = 1;
        FINISH = false;
        LAPS = RACE_POINT.LAP_;
        ZIL130 = GameObject.Find("ZIL130_MAIN");
        // The start lights are hidden when a countdown ends, so they are found through their
        // active parent, which also finds hidden children.
        start_ui = GameObject.Find("Canvas/EVENTS").transform.Find("RACING_").gameObject;
        _3 = start_ui.transform.Find("3").gameObject;
        _2 = start_ui.transform.Find("2").gameObject;
        _1 = start_ui.transform.Find("1").gameObject;
        CHECKPOINT_UI = GameObject.Find("Canvas/UI/RACING_STADIUM");
        CHECKPOINT_LAP = GameObject.Find("Canvas/UI/RACING_STADIUM/lap");
        CHECKPOINT_POS = GameObject.Find("Canvas/UI/RACING_STADIUM/mesto");
        CHECKPOINT_IMG = GameObject.Find("Canvas/UI/RACING_STADIUM/msto");
        // The place image starts at fourth until ranking sets another sprite.
        CHECKPOINT_IMG.GetComponent<Image>().sprite = _4_place;
        // All three start lamps begin red, both sprite and light, and the countdown in Update
        // turns each one green.
        _1_OBJ.GetComponent<SpriteRenderer>().color = new Color(1f, 0, 0);
        _2_OBJ.GetComponent<SpriteRenderer>().color = new Color(1f, 0, 0);
        _3_OBJ.GetComponent<SpriteRenderer>().color = new Color(1f, 0, 0);
        _1_OBJ.GetComponent<Light>().color = new Color(1f, 0, 0);
        _2_OBJ.GetComponent<Light>().color = new Color(1f, 0, 0);
        _3_OBJ.GetComponent<Light>().color = new Color(1f, 0, 0);
        start_ui.SetActive(true);
        _3.SetActive(false);
        _2.SetActive(false);
        _1.SetActive(false);
        // Range with integer arguments excludes the upper bound, so rnd is always a valid index
        // into MUSIC when it has at least one clip.
        int rnd = UnityEngine.Random.Range(0, MUSIC.Length);
        this.gameObject.GetComponent<AudioSource>().clip = MUSIC[rnd];
        this.gameObject.GetComponent<AudioSource>().Play();
         if(GAME.LANGUAGE == "RUSSIAN") {
             CHECKPOINT_LAP.GetComponent<Text>().text = "Круг " + CUR_LAP + " / " + LAPS;
            CHECKPOINT_POS.GetComponent<Text>().text = "Место " + POSITION + " / 4";
         } else {
             CHECKPOINT_LAP.GetComponent<Text>().text = "Lap " + CUR_LAP + " / " + LAPS;
            CHECKPOINT_POS.GetComponent<Text>().text = "Place " + POSITION + " / 4";
         }
    }
    void Update() {
        // This is the same as CUR_LAP >= LAPS: with LAPS = 3, the LAST marker shows on lap 3 and
        // is hidden on laps 1 and 2.
        if (CUR_LAP > (LAPS-1)) {
            LAST.SetActive (true);
         } else {
            LAST.SetActive (false);
         }
        // This runs on every frame while FINISH is true. Hiding the UI, stopping the engine and
        // slowing time simply repeat, while the per-place blocks below are limited by REKLAMA.
        if (FINISH) {
            FINISH_UI.SetActive(true);
            BLUR.enabled = true;
            UI.SetActive(false);
            UI_BUTTONS.SetActive(false);
            BRAKE_BUTTON.enabled = false;
            ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            // Slows the game to a tenth of normal speed behind the results screen.
            Time.timeScale = 0.1f;
            if (POSITION == 1 && REKLAMA == 0) {
                MEDAL_1.sprite = GOLD_MEDAL;
                MEDAL_2.sprite = GOLD_MEDAL;
                MEDAL_3.sprite = GOLD_MEDAL;
                 if(GAME.LANGUAGE == "RUSSIAN") {
                    PLACE_TEXT.text = "Поздравляем!                                                                                                                     Вы получили ЗОЛОТУЮ НАГРАДУ!";
                    PLACE_TEXT2.text = "ПЕРВОЕ МЕСТО";
                    MONEY_TEXT.text = RACE_POINT.GOLD_NAGR + " Руб";
                 } else {
                    PLACE_TEXT.text = "Congratulations!                                                                                                                 You won the GOLD MEDAL!";
                    PLACE_TEXT2.text = "FIRST PLACE";
                    MONEY_TEXT.text = RACE_POINT.GOLD_NAGR + " Rub";
                 }
                // Non-premium players get a rewarded video when one can be shown, otherwise an
                // interstitial.
                if (!MENU_MANAGER.PREMIUM_VERSION)
                {
                    if (Appodeal.canShow(Appodeal.REWARDED_VIDEO)) {
                        Appodeal.show(Appodeal.REWARDED_VIDEO);
                    } else {
                        Appodeal.show(Appodeal.INTERSTITIAL);
                    }
                }
                // Adds the gold reward to the player's money and writes it to PlayerPrefs at once,
                // so it survives a restart. The silver and bronze blocks below do the same with
                // their own amounts.
                GAME.PLAYER_MONEY += RACE_POINT.GOLD_NAGR;
                PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
                PlayerPrefs.Save();
                REKLAMA = 1;
            }
            if (POSITION == 2 && REKLAMA == 0) {
                MEDAL_1.sprite = SILVER_MEDAL;
                MEDAL_2.sprite = SILVER_MEDAL;
                MEDAL_3.sprite = SILVER_MEDAL;
                 if(GAME.LANGUAGE == "RUSSIAN") {
                    PLACE_TEXT.text = "Поздравляем!                                                                                                                     Вы получили СЕРЕБРЯННУЮ НАГРАДУ!";
                    PLACE_TEXT2.text = "ВТОРОЕ МЕСТО";
                    MONEY_TEXT.text = RACE_POINT.SILVER_NAGR + " Руб";
                 } else {
                    PLACE_TEXT.text = "Congratulations!                                                                                                                 You won the SILVER MEDAL!";
                    PLACE_TEXT2.text = "SECOND PLACE";
                    MONEY_TEXT.text = RACE_POINT.SILVER_NAGR + " Rub";
                 }
                if (!MENU_MANAGER.PREMIUM_VERSION)
                {
                    if (Appodeal.canShow(Appodeal.REWARDED_VIDEO)) {
                        Appodeal.show(Appodeal.REWARDED_VIDEO);
                    } else {
                        Appodeal.show(Appodeal.INTERSTITIAL);
                    }
                }
                GAME.PLAYER_MONEY += RACE_POINT.SILVER_NAGR;
                PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
                PlayerPrefs.Save();
                REKLAMA = 1;
            }
            if (POSITION == 3 && REKLAMA == 0) {
                MEDAL_1.sprite = BRONZE_MEDAL;
                MEDAL_2.sprite = BRONZE_MEDAL;
                MEDAL_3.sprite = BRONZE_MEDAL;
                 if(GAME.LANGUAGE == "RUSSIAN") {
                    PLACE_TEXT.text = "Поздравляем!                                                                                                                     Вы получили БРОНЗОВУЮ НАГРАДУ!";
                    PLACE_TEXT2.text = "ТРЕТЬЕ МЕСТО";
                    MONEY_TEXT.text = RACE_POINT.BRONZE_NAGR + " Руб";
                 } else {
                    PLACE_TEXT.text = "Congratulations!                                                                                                                 You won the BRONZE MEDAL!";
                    PLACE_TEXT2.text = "THIRD PLACE";
                    MONEY_TEXT.text = RACE_POINT.BRONZE_NAGR + " Rub";
                 }
                if (!MENU_MANAGER.PREMIUM_VERSION)
                {
                    if (Appodeal.canShow(Appodeal.REWARDED_VIDEO)) {
                        Appodeal.show(Appodeal.REWARDED_VIDEO);
                    } else {
                        Appodeal.show(Appodeal.INTERSTITIAL);
                    }
                }
                GAME.PLAYER_MONEY += RACE_POINT.BRONZE_NAGR;
                PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
                PlayerPrefs.Save();
                REKLAMA = 1;
            }
            // Last place shows the empty medal, adds no money and shows no ad, but still sets
            // REKLAMA so the texts are written only once.
            if (POSITION == 4 && REKLAMA == 0) {
                MEDAL_1.sprite = NONE_MEDAL;
                MEDAL_2.sprite = NONE_MEDAL;
                MEDAL_3.sprite = NONE_MEDAL;
                 if(GAME.LANGUAGE == "RUSSIAN") {
                    PLACE_TEXT.text = "Вы не получили награду.";
                    PLACE_TEXT2.text = "ПОСЛЕДНЕЕ МЕСТО";
                    MONEY_TEXT.text = "0 Руб";
                 } else {
                    PLACE_TEXT.text = "You did not win a medal.";
                    PLACE_TEXT2.text = "LAST PLACE";
                    MONEY_TEXT.text = "0 Rub";
                 }
                REKLAMA = 1;
            }
        }
        // START_NOW becomes true once the checkpoint UI is active, and the countdown enables that
        // UI when it ends.
        if (CHECKPOINT_UI.activeInHierarchy) {
            START_NOW = true;
        }
        // The lap label is refreshed every 20 frames, so changes to CUR_LAP show without waiting
        // for a ranking pass.
        if (Time.frameCount % 20 == 0) {
            if(GAME.LANGUAGE == "RUSSIAN") {
                CHECKPOINT_LAP.GetComponent<Text> ().text = "Круг " + CUR_LAP + " / " + LAPS;
            } else {
                CHECKPOINT_LAP.GetComponent<Text> ().text = "Lap " + CUR_LAP + " / " + LAPS;
            }
        }
        // Ranking runs at most every 130 frames and only while UPD_POSIITONS is raised. The flag
        // is lowered at the end, so each raise yields one pass, and no pass runs after the finish.
        if (Time.frameCount % 130 == 0 && UPD_POSIITONS == true && FINISH!= true) {
            // A higher checkpoint count means further ahead. A tie with an AI counts as ahead of
            // it for places 2 and 3, but first place needs strictly more than all three. Example:
            // player 7, AI1 6, AI2 8, AI3 9 matches the next block, giving place 3. If all four
            // counts are equal, no block matches and the previous place is kept.
            if (checkpoint < checkpoint_AI1 && checkpoint < checkpoint_AI2 && checkpoint < checkpoint_AI3) {
                POSITION = 4;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _4_place;
            }
            if (checkpoint >= checkpoint_AI1 && checkpoint < checkpoint_AI2 && checkpoint < checkpoint_AI3) {
                POSITION = 3;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _3_place;
            }
            if (checkpoint >= checkpoint_AI3 && checkpoint < checkpoint_AI1 && checkpoint < checkpoint_AI2) {
                POSITION = 3;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _3_place;
            }
            if (checkpoint >= checkpoint_AI2 && checkpoint < checkpoint_AI3 && checkpoint < checkpoint_AI1) {
                POSITION = 3;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _3_place;
            }
            if (checkpoint >= checkpoint_AI1 && checkpoint >= checkpoint_AI2 && checkpoint < checkpoint_AI3) {
                POSITION = 2;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _2_place;
            }
            if (checkpoint >= checkpoint_AI3 && checkpoint >= checkpoint_AI1 && checkpoint < checkpoint_AI2) {
                POSITION = 2;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _2_place;
            }
            if (checkpoint >= checkpoint_AI2 && checkpoint >= checkpoint_AI3 && checkpoint < checkpoint_AI1) {
                POSITION = 2;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _2_place;
            }
            if (checkpoint > checkpoint_AI1 && checkpoint > checkpoint_AI2 && checkpoint > checkpoint_AI3) {
                POSITION = 1;
                CHECKPOINT_IMG.GetComponent<Image>().sprite = _1_place;
            }
             if(GAME.LANGUAGE == "RUSSIAN") {
                CHECKPOINT_LAP.GetComponent<Text> ().text = "Круг " + CUR_LAP + " / " + LAPS;
                CHECKPOINT_POS.GetComponent<Text> ().text = "Место " + POSITION + " / 4";
             } else {
                CHECKPOINT_LAP.GetComponent<Text> ().text = "Lap " + CUR_LAP + " / " + LAPS;
                CHECKPOINT_POS.GetComponent<Text> ().text = "Place " + POSITION + " / 4";
             }
            UPD_POSIITONS = false;
        }
        // Countdown: while START_RACING is 1 and the timer is between -999 and 5, start_race is
        // held true and the timer advances. Each step below runs once, because it only acts while
        // its number is still hidden.
        if (start_timer < 5 && start_timer > -999 && RACING_MANAGMENT.START_RACING == 1) {
            RACING_COMTROL.start_race = true;
            start_timer += Time.deltaTime;
            // After 1 s this shows the 3, beeps and turns the first lamp green. The 2 s step turns
            // the second lamp green, and the 3 s step turns the third lamp green with the second
            // sound.
            if (start_timer > 1 && _3.activeInHierarchy == false) {
                _3.SetActive(true);
                _2.SetActive(false);
                _1.SetActive(false);
                AudioSource.PlayClipAtPoint(START_SND_, Camera.main.transform.position);
                _1_OBJ.GetComponent<SpriteRenderer>().color = new Color(0, 1f, 0);
                _1_OBJ.GetComponent<Light>().color = new Color(0, 1f, 0);
            }
            if (start_timer > 2 && _2.activeInHierarchy == false) {
                _3.SetActive(true);
                _2.SetActive(true);
                _1.SetActive(false);
                AudioSource.PlayClipAtPoint(START_SND_, Camera.main.transform.position);
                _2_OBJ.GetComponent<SpriteRenderer>().color = new Color(0, 1f, 0);
                _2_OBJ.GetComponent<Light>().color = new Color(0, 1f, 0);
            }
            if (start_timer > 3 && _1.activeInHierarchy == false) {
                _3.SetActive(true);
                _2.SetActive(true);
                _1.SetActive(true);
                AudioSource.PlayClipAtPoint(START_SND_2, Camera.main.transform.position);
                _3_OBJ.GetComponent<SpriteRenderer>().color = new Color(0, 1f, 0);
                _3_OBJ.GetComponent<Light>().color = new Color(0, 1f, 0);
            }
            // After 4 s this releases start_race, swaps the start UI for the checkpoint UI and
            // sets START_RACING to 2. It then parks the timer at -999, so the countdown cannot
            // repeat until OnEnable resets it.
            if (start_timer > 4) {
                RACING_COMTROL.start_race = false;
                start_ui.SetActive(false);
                CHECKPOINT_UI.SetActive(true);
                RACING_MANAGMENT.START_RACING = 2;
                start_timer = -999;
            }
        }
    }
}
