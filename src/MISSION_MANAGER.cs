/*
 * Picks the first unfinished mission from flags saved in PlayerPrefs, then lets a timer climb
 * while the player is free and activates that mission's object once it passes 10. A mission needs
 * more than 100 fuel and a car level of at least 0.5; otherwise a preparation panel with fuel and
 * car bars appears, and it starts the mission itself once the conditions hold. When COMPLETE turns
 * true, Update hides the mission, shows the complete screen, asks for a save and reruns Start to
 * choose the next one. A one-time stadium notice blurs the screen and opens the phone UI once
 * mission 1 is done.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
using TMPro;

public class MISSION_MANAGER : MonoBehaviour {
    public GameObject BUSY;
    public GameObject PLAYER;
    public GameObject podgotovka_UI;
    public Image podgotovka_UI_CAR;
    public Image podgotovka_UI_BENZIN;
    public GameObject COMPLETE_UI;
    public GameObject PHONE_UI;
    public static int BONUS_MONEY;
    public static float BONUS_XP;
    public static bool IN_MISSION;
    public static bool COMPLETE;

    /// <summary>
    /// Starts a mission once above 10; the negative start values set in Start, CANCEL (-20) and a
    /// failed preparation check (-99) decide how long that takes.
    /// </summary>
    private float ZADANINE_TIMER;
    /// <summary>
    /// Index into ZADANIE_OBJ, so it must stay below that array's length.
    /// </summary>
    public static int CURRENT_ZADANIE;

    /// <summary>
    /// One object per mission index; activating it starts that mission and deactivating it ends it.
    /// </summary>
    public GameObject[] ZADANIE_OBJ;
    /// <summary>
    /// A value of 1 marks a mission as completed; PlayerPrefs.GetInt returns 0 for a missing key,
    /// so a fresh save reads all zeros.
    /// </summary>
    int ZAD_0;
    int ZAD_1;
    int ZAD_2;
    int ZAD_3;
    int ZAD_4;
    int ZAD_5;
    int ZAD_6;
    int ZAD_7;
    int ZAD_8;
    int ZAD_9;
    int ZAD_10;
    int ZAD_11;
    int ZAD_12;
    int ZAD_13;
    int ZAD_14;
    int ZAD_15;
    int ZAD_16;
    int ZAD_17;
    int ZAD_18;
    int ZAD_19;
    int ZAD_20;
    int ZAD_21;
    int ZAD_22;
    int ZAD_23;
    int ZAD_24;
    int ZAD_25;
    int ZAD_26;
    int ZAD_27;
    int ZAD_28;
    int ZAD_29;
    int ZAD_30;
    /// <summary>
    /// Read from the key "ZADANIE_31".
    /// </summary>
    int ZAD_0_SNOW;
    /// <summary>
    /// Set to 1 once the stadium notice has been shown, which keeps it from reappearing.
    /// </summary>
    int ZAD_STAD;
    public Image BRAKE_BUTTON;

    public BlurOptimized BLUR;
    public GameObject ENGINE_START;
    public GameObject UI_CANVAS2;
    public GameObject UI_CANVAS;
    public GameObject STADION_NEWS;
    /// <summary>
    /// Leaves CURRENT_ZADANIE unchanged, so the same mission is offered again after the timer
    /// climbs back from -20; it also removes the blur and restores the engine button, UI_CANVAS2
    /// and the hidden phone.
    /// </summary>
    public void CANCEL() {
        ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(false);
        IN_MISSION=false;
        COMPLETE=false;
        ZADANINE_TIMER=-20;

        BLUR.GetComponent<BlurOptimized>().blurSize = 0;
        BLUR.enabled=false;
        GAME.BLUR_UI=false;
        ENGINE_START.SetActive(true);
        UI_CANVAS2.SetActive(true);
        PHONE_UI.SetActive(false);
    }

    // Use this for initialization
    void Start () {
        // Start also runs again from Update after each completion, so everything below must give
        // the right result when repeated.
        IN_MISSION=false;
        ZAD_0 = PlayerPrefs.GetInt("ZADANIE_0");

        ZAD_1 = PlayerPrefs.GetInt("ZADANIE_1");
        ZAD_2 = PlayerPrefs.GetInt("ZADANIE_2");
        ZAD_3 = PlayerPrefs.GetInt("ZADANIE_3");
        ZAD_4 = PlayerPrefs.GetInt("ZADANIE_4");
        ZAD_5 = PlayerPrefs.GetInt("ZADANIE_5");
        ZAD_6 = PlayerPrefs.GetInt("ZADANIE_6");
        ZAD_7 = PlayerPrefs.GetInt("ZADANIE_7");
        ZAD_8 = PlayerPrefs.GetInt("ZADANIE_8");
        ZAD_9 = PlayerPrefs.GetInt("ZADANIE_9");
        ZAD_10 = PlayerPrefs.GetInt("ZADANIE_10");
        ZAD_11 = PlayerPrefs.GetInt("ZADANIE_11");
        ZAD_12 = PlayerPrefs.GetInt("ZADANIE_12");
        ZAD_13 = PlayerPrefs.GetInt("ZADANIE_13");
        ZAD_14 = PlayerPrefs.GetInt("ZADANIE_14");
        ZAD_15 = PlayerPrefs.GetInt("ZADANIE_15");
        ZAD_16 = PlayerPrefs.GetInt("ZADANIE_16");
        ZAD_17 = PlayerPrefs.GetInt("ZADANIE_17");
        ZAD_18 = PlayerPrefs.GetInt("ZADANIE_18");
        ZAD_19 = PlayerPrefs.GetInt("ZADANIE_19");
        ZAD_20 = PlayerPrefs.GetInt("ZADANIE_20");
        ZAD_21 = PlayerPrefs.GetInt("ZADANIE_21");
        ZAD_22 = PlayerPrefs.GetInt("ZADANIE_22");
        ZAD_23 = PlayerPrefs.GetInt("ZADANIE_23");
        ZAD_24 = PlayerPrefs.GetInt("ZADANIE_24");
        ZAD_25 = PlayerPrefs.GetInt("ZADANIE_25");
        ZAD_26 = PlayerPrefs.GetInt("ZADANIE_26");
        ZAD_27 = PlayerPrefs.GetInt("ZADANIE_27");
        ZAD_28 = PlayerPrefs.GetInt("ZADANIE_28");
        ZAD_29 = PlayerPrefs.GetInt("ZADANIE_29");
        ZAD_30 = PlayerPrefs.GetInt("ZADANIE_30");
        ZAD_0_SNOW = PlayerPrefs.GetInt("ZADANIE_31");
        ZAD_STAD = PlayerPrefs.GetInt("ZADANIE_STADION");

        // The else-if chain takes the lowest mission whose flag is 0, e.g. ZAD_0=1, ZAD_1=1,
        // ZAD_2=0 gives mission 2 with the timer at -10. Mission 0 starts at 9.9, so it begins on
        // the first timer step. If missions 0 to 30 are all 1, no branch runs and the previous
        // index and timer stay.
        if (ZAD_0 == 0) { ZADANINE_TIMER=9.9f; CURRENT_ZADANIE=0; }
        else if (ZAD_1 == 0) { ZADANINE_TIMER=-4; CURRENT_ZADANIE=1; }
        else if (ZAD_2 == 0 && ZAD_1==1) { ZADANINE_TIMER=-10; CURRENT_ZADANIE=2;  }
        else if (ZAD_3 == 0) { ZADANINE_TIMER=-15; CURRENT_ZADANIE=3;  }
        else if (ZAD_4 == 0) { ZADANINE_TIMER=-10; CURRENT_ZADANIE=4;  }
        else if (ZAD_5 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=5;  }
        else if (ZAD_6 == 0) { ZADANINE_TIMER=-15; CURRENT_ZADANIE=6;  }
        else if (ZAD_7 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=7;  }
        else if (ZAD_8 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=8;  }
        else if (ZAD_9 == 0) { ZADANINE_TIMER=-10; CURRENT_ZADANIE=9;  }
        else if (ZAD_10 == 0) { ZADANINE_TIMER=-15; CURRENT_ZADANIE=10;  }
        else if (ZAD_11 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=11;  }
        else if (ZAD_12 == 0) { ZADANINE_TIMER=-15; CURRENT_ZADANIE=12;  }
        else if (ZAD_13 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=13;  }
        else if (ZAD_14 == 0) { ZADANINE_TIMER=-25; CURRENT_ZADANIE=14;  }
        else if (ZAD_15 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=15;  }
        else if (ZAD_16 == 0) { ZADANINE_TIMER=-15; CURRENT_ZADANIE=16;  }
        else if (ZAD_17 == 0) {ZADANINE_TIMER=-20; CURRENT_ZADANIE=17; }
        else if (ZAD_18 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=18; MISSION_CONTROL.PHOTO_CEHCKPOINTS=0; }
        else if (ZAD_19 == 0) { MISSION_CONTROL.DESTROYED_CARS=0; ZADANINE_TIMER=-15; CURRENT_ZADANIE=19; }
        else if (ZAD_20 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=20; }
        else if (ZAD_21 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=21; }
        else if (ZAD_22 == 0) { ZADANINE_TIMER=-15; CURRENT_ZADANIE=22; }
        else if (ZAD_23 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=23; }
        else if (ZAD_24 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=24; }
        else if (ZAD_25 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=25; }
        else if (ZAD_26 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=26; }
        else if (ZAD_27 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=27; }
        else if (ZAD_28 == 0) { ZADANINE_TIMER=-25; CURRENT_ZADANIE=28; }
        else if (ZAD_29 == 0) { ZADANINE_TIMER=-20; CURRENT_ZADANIE=29; }
        else if (ZAD_30 == 0) { ZADANINE_TIMER=-25; CURRENT_ZADANIE=30; }


    }

    // Update is called once per frame
    void Update () {
        // Runs every frame before the increment below, so on the snow map the timer never gets
        // past 10 and no mission starts automatically.
        if(MAP_CHANGER.CURRENT_MAP_SNOW) {ZADANINE_TIMER=-30;}
        //STADION
        if(ZAD_1==1 & ZAD_STAD == 0)
        {
        if(!GAME.BLUR_UI &
        Time.timeScale==1.1f &
        PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning &
        BENZIN_SERVICE.V_ZAPRAVKE==0 &
        SLEEP_SERVICE.V_STOYANKE==0 &
        CTO_SERVICE.V_CTO==0 &
        BASE_SERVICE.V_BASE==0 &
        DPS_SERVICE_.V_DPS==0 &
        MAFIA_SERVICE_.V_MAFIA==0 &
        PASSENGER_SERVICE.V_PASSENGER==0 &
        GAME.CARGO_MODE==0 &
        !PASSENGER_SERVICE.PASSENGER_PICKUP &
        !RACING_TRACK_CONTROL.START_NOW)
        {
            STADION_NEWS.SetActive(true);
            // Saved at once, so the notice shows only once across sessions as well.
            PlayerPrefs.SetInt("ZADANIE_STADION",1);
            ZAD_STAD=1;
            // Hides the brake button and the driving canvases, blurs the scene and opens the phone
            // UI; CANCEL undoes most of this.
            BRAKE_BUTTON.GetComponent<Image>().enabled=false;
            BLUR.GetComponent<BlurOptimized>().blurSize = 5;
            BLUR.enabled=true;
            GAME.BLUR_UI=true;
            ENGINE_START.SetActive(false);
            UI_CANVAS.SetActive(false);
            UI_CANVAS2.SetActive(false);
            PHONE_UI.SetActive(true);
        }
        }
        // Disabling stops Update from running on later frames; the rest of this frame, including
        // the completion check, still runs.
        if(ZAD_30==1) {enabled=false;}
        if (podgotovka_UI.activeInHierarchy) {
            // The fuel bar is scaled to 350 with the double tank and to 175 otherwise, so 140 fuel
            // fills 0.4 or 0.8 of it.
            if(GAME.BENZIN_DOUBLEBAK==1) {podgotovka_UI_BENZIN.GetComponent<Image> ().fillAmount = GAME.BENZIN_CURRENT / 350f;}
            else podgotovka_UI_BENZIN.GetComponent<Image> ().fillAmount = GAME.BENZIN_CURRENT / 175f;
            // The colours switch at 0.49 and 99, while the start condition below needs more than
            // 0.5 and more than 100.
            if(DAMAGE_SYSTEM.CAR_LEVEL>0.49f) {podgotovka_UI_CAR.GetComponent<Image> ().color = new Color (0,1,0,1);}
            else podgotovka_UI_CAR.GetComponent<Image> ().color = new Color (1,0,0,1);

            if(GAME.BENZIN_CURRENT>99) {podgotovka_UI_BENZIN.GetComponent<Image> ().color = new Color (0,1,0,1);}
            else podgotovka_UI_BENZIN.GetComponent<Image> ().color = new Color (1,0,0,1);

            podgotovka_UI_CAR.fillAmount = DAMAGE_SYSTEM.CAR_LEVEL;
            // Checked every frame while the panel is visible, so the mission starts as soon as
            // refuelling or repair meets the conditions, without waiting for the timer.
            if(GAME.BENZIN_CURRENT>100 &
            DAMAGE_SYSTEM.CAR_LEVEL>0.5f &
            PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning &
            BENZIN_SERVICE.V_ZAPRAVKE==0 &
            SLEEP_SERVICE.V_STOYANKE==0 &
            CTO_SERVICE.V_CTO==0 &
            BASE_SERVICE.V_BASE==0 &
            DPS_SERVICE_.V_DPS==0 &
            MAFIA_SERVICE_.V_MAFIA==0 &
            PASSENGER_SERVICE.V_PASSENGER==0 &
            GAME.CARGO_MODE==0 &
            !PASSENGER_SERVICE.PASSENGER_PICKUP)
            {
            podgotovka_UI.SetActive(false);
            ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(true);
            IN_MISSION=true;
            COMPLETE=false;
            ZADANINE_TIMER=0;
            }
        }
        // Only every hundredth frame runs this block, so completion can be noticed up to 100
        // frames late.
        if(Time.frameCount % 100 == 0) {
        if(!GAME.BLUR_UI &
        !DPS_PATRUL.CHASE &
        Time.timeScale==1.1f &
        !IN_MISSION &
        GAME.CARGO_MODE==0 &
        !PASSENGER_SERVICE.PASSENGER_PICKUP &
        !RACING_TRACK_CONTROL.START_NOW)
        {
        // With a deltaTime of 0.02, each step adds 0.12, so climbing from -20 to past 10 takes 250
        // steps, i.e. 25,000 frames.
        ZADANINE_TIMER+= Time.deltaTime * 6;
        }
        if(ZADANINE_TIMER>10 && !IN_MISSION) {
            // Mission 0 is started here without the fuel and car checks.
            if(ZAD_0==0) {
            podgotovka_UI.SetActive(false);
            ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(true);
            IN_MISSION=true;
            COMPLETE=false;
            ZADANINE_TIMER=0;
            }
            // -99 pushes the automatic start far away; from then on the preparation panel's own
            // check above starts the mission.
            if(DAMAGE_SYSTEM.CAR_LEVEL<0.5f || GAME.BENZIN_CURRENT<100) {podgotovka_UI.SetActive(true); ZADANINE_TIMER=-99;}
            else
            {
            podgotovka_UI.SetActive(false);
            ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(true);
            IN_MISSION=true;
            COMPLETE=false;
            ZADANINE_TIMER=0;
            // BUSY appears only once mission 0 is recorded as complete in PlayerPrefs.
            if (PlayerPrefs.GetInt ("ZADANIE_0") == 1) {BUSY.SetActive(true);}
            }
        }
        // The old mission object is hidden before Start changes CURRENT_ZADANIE. Start reads the
        // flags back from PlayerPrefs, so the finished mission's flag must already be saved there
        // or the same mission is picked again. COMPLETE is cleared afterwards so the completion is
        // handled once.
        if(COMPLETE) {
        ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(false);
        IN_MISSION=false;
        COMPLETE_UI.SetActive(true);
        GAME.SAVE_GAME=true;
        Start();
        COMPLETE=false;
        }
        }
    }
}
