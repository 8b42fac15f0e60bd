/*
 * Runs a driving scene's session around shared static state. Awake copies saved settings and
 * career progress from PlayerPrefs into public static fields that other scripts read and change,
 * and sets camera, terrain, input and frame pacing from them. Update sends the Escape or BACK key
 * to the pause screen, the race quit dialog or photo-mode exit, animates the pause blur, and every
 * 200 frames handles the day change, level-ups, house rent, the respect badge and any save or
 * reload requested through SAVE_GAME and LOAD_GAME. Pausing drops Time.timeScale to 0.0001, and
 * RESUME_GAME restores 1.1, the exact value the pause checks require.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using TMPro;
using System.IO;
using System.Text;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using AppodealAds.Unity.Api;
using UnityEngine.SocialPlatforms;

public class GAME : MonoBehaviour
{
    /// <summary>
    /// Dialog that Update opens when Escape or BACK is pressed while a race has START_NOW set;
    /// RESUME_GAME hides it again.
    /// </summary>
    public GameObject QUIT_RACE;

    public GameObject SHOT_MESSAGE;

    /// <summary>
    /// Manual-shift buttons; Awake shows both only when the saved GEAR value is non-zero.
    /// </summary>
    public GameObject GEAR_BUT1;
    public GameObject GEAR_BUT2;

    /// <summary>
    /// Static so other scripts can reach it without a reference to this component. SHOW_RESPECT_
    /// picks Russian labels only when it equals RUSSIAN, and English labels for any other value.
    /// </summary>
    public static string LANGUAGE;

    /// <summary>
    /// Start maps 0, 1 and 2 to button, steering-wheel and accelerometer steering, each with its
    /// own indicator panel; any other value leaves RCC_Settings and the panels as they are.
    /// </summary>
    public static int CONTROL_TYPE;
    /// <summary>
    /// When 1, the custom controller type is selected, and Update hides UI_PLAYER and the brake
    /// button on every frame. When 0, the keyboard is used in the editor and on-screen controls on
    /// devices.
    /// </summary>
    public static int JOYSTICK_ENABLE;
    /// <summary>
    /// Sensitivity factors that Update applies once per scene: multiplied by 1.5 for buttons and by
    /// 6 for tilt, unless they equal exactly 0.1.
    /// </summary>
    public static float SPEED_CONTROl;
    public static float SPEED_ACS;
    public static float MASTER_VOLUME;
    public static float RADIO_VOLUME;
    public static float ENGINE_VOLUME;

    /// <summary>
    /// When 1, Start shows the two hand objects HANDS_ and HANDS_2.
    /// </summary>
    public static int HANDS;

    public static int PLAYER_MONEY;
    public static int PLAYER_LEVEL;
    public static float PLAYER_XP;
    public static int PLAYER_LICENSE;

    public static int PLAYER_XP_ECO;
    public static int PLAYER_XP_STAMINA;

    public static int PLAYER_XP_ELOQ;
    public static int PLAYER_XP_LIDER;
    /// <summary>
    /// Checked on each dynamic event in Update. The screen effect fires with chance 1 in 3 at value
    /// 1, 1 in 2 at value 2 and every time at value 3; other values never fire it.
    /// </summary>
    public static int PLAYER_XP_ANTIC;
    public static int RAMA_;
    public static int ANTIRADAR_;

    public static int PLAYER_DRIVER_STATUS;
    public static int KILOMETER_ALL;
    public static int XP_POINTS;
    public static int DTP_ALL;
    public static float SLEEP;
    public static int BENZIN_CURRENT;
    public static int BENZIN_ALL;
    public static int BENZIN_DOUBLEBAK;

    public static int KUZOV_SELECT;
    public static int CARGO_ALL;

    private int FIRST_LAUNCH;

    private int house_money;
    /// <summary>
    /// Game hour seen at the previous 200-frame poll, so a lower hour now means the clock passed
    /// midnight. It starts at 0 in each scene, which means the first poll only records the hour.
    /// </summary>
    private int LAST_HOUR;
    
    //LOCAL VARIABLES
    public GameObject UI;
    public GameObject UI_PLAYER;
    public GameObject QUIT_CANVAS;
    public GameObject GLOBAL_MAP_;
    public GameObject HANDS_;
    public GameObject HANDS_2;

    public BlurOptimized BLUR;
    public CC_HueSaturationValue cc_saturation;

    public static float ZIL_DIRT_ALPHA;
    public static float WHEELS_DIRT_ALPHA;
    public static float KUZOV_DIRT_ALPHA;
    public static float TANKER_DIRT_ALPHA;

    public static int CARGO_MODE;

    /// <summary>
    /// Request flags that any script may raise. Update acts on them only in its every-200th-frame
    /// poll and then clears them, so a save lands up to 200 frames after the request. No save
    /// happens while a race has START_NOW set, because Update returns early then.
    /// </summary>
    public static bool SAVE_GAME;
    public static bool LOAD_GAME;

    public GameObject SAVE_GAME_OBJ;
    public static int CURRENT_SECTOR;
    public static int OLD_SECTOR;

    public GameObject RESPECT_UI;
    public GameObject RESPECT_UI_POLOSA;
    public Text RESPECT_UI_TEXT;
    /// <summary>
    /// SHOW_RESPECT_ clamps this to 0 through 10 and shows it as a label and a bar. Awake loads it,
    /// and both save paths write it under the same key.
    /// </summary>
    public static int RESPECT;
    public static bool SHOW_RESPECT;

    public static int MY_COMPANY;
    public static string MY_COMPANY_NAME;

    public static string CAR_NOMER;
    public static string CAR_REGION;

    public static float RUST_LEVEL;

    public static int POLIROVKA_TYPE;
    public static float ANTI_DIRT;

    /// <summary>
    /// Start sets this to 1 when the saved CARRER_MODE is 1, and OPEN_XP_WINDOW works only while it
    /// is 0. Nothing here sets it back to 0, and as a static it keeps its value across scene loads.
    /// </summary>
    public static int ARCADE_MODE;
    
    public static int TRAFFIC;
    public static int PED;
    public static int ANIMAL;
    public static int LEAVES;
    public static int CAM_VIEW;
    public static int EVENTS;
    /// <summary>
    /// True while a pause-type overlay is up. BLUR_UI_ ramps the blur toward 5 or toward 0 from it
    /// on every frame, and the Escape pause path in Update reacts only while it is false.
    /// </summary>
    public static bool BLUR_UI;
    public static int VIBRATE;
    public static int SHADOW;
    public static int WEATHER_EFFECTS;
    public static int GAME_RESOLUTION;
    public static int CITIZENS;
    public static int GRAPHICS_PROFILE;
    public static int LIGHT_QUALITY;
    public GameObject PAUSE_UI;
    public GameObject Brake_button;
    public GameObject GAME_UI;
    public GameObject PAUSE_MAIN;
    public GameObject PAUSE_RESTART;
    public GameObject MENUQUIT;
    public GameObject OPTIONS;
    public GameObject XP_WINDOW;

    public static bool RADAR_ALERT;
    public static int RADAR_SPEED;

    public static int GEAR;

    public GameObject INDICATORS;
    public GameObject INDICATORS_WHEEL;
    public GameObject INDICATORS_ACC;
    public GameObject GM;
    public GameObject CANVAS;
    public GameObject ENGINE_RUN;

    public static GameObject PLAYER;
    
    public VignetteAndChromaticAberration FX_;
    public AudioClip FX_SOUND;
    public AudioClip CLICK;
    public AudioClip BUY_SND;
    public AudioClip PEN_SND;
    public GameObject BENZ_END;
    public GameObject WATER_END;
    public GameObject DAMAGE_END;
    public GameObject TURN_END;
    
    /// <summary>
    /// Current blur strength, 0 when the view is clear and 5 when it is fully blurred.
    /// </summary>
    float BLUR_SIZE_;

    public GameObject RESP_POLICE;
    public GameObject RESP_BANDIT;

    //PHOTO_MODE
    bool fs_show;
    public bl_CameraOrbit ORB_SCR;
    public bl_OrbitTouch ORB_SCR2;
    
    public GameObject PHOTO_MODE1;
    public GameObject PHOTO_MODE2;
    public GameObject SHOT;
    public GameObject SHOT2;

    public GameObject LIGHT1;
    public GameObject LIGHT2;

    public GameObject COLLIDER2;
    public GameObject COLLIDER1;
    public GameObject COLLIDER3;
    public GameObject PHOTO_MODE_COLLIDER;

    public Flare FLARE;
    public Slider HUE;
    public Slider SAT;
    public Slider BRIGHT;
    /// <summary>
    /// Copies of the photo-mode slider values last written to cc_saturation.
    /// </summary>
    float HUE_;
    float SAT_;
    float BRIGHT_;

    /// <summary>
    /// Respect as last written to PlayerPrefs, compared with the live RESPECT to colour the badge
    /// icons.
    /// </summary>
    float resp_old;

    /// <summary>
    /// Countdown for the FX_ screen effect. It is set to 1 when the effect fires, and the effect is
    /// switched off once the countdown drops below 0.1.
    /// </summary>
    float de_timer;
    int de_rnd;

    public GameObject ARCADE_MODE1;
    public GameObject ARCADE_MODE2;
    public GameObject ARCADE_MODE3;
    public GameObject ARCADE_MODE4;
    public GameObject ARCADE_MODE5_MONEY;
    public GameObject XP_BUTTON;
    public GameObject ARCADE_MODE6;
    public GameObject ARCADE_MODE7;
    public GameObject REMONT_BUTTON;

    public static int RAIN_;
    public static int HITS_;
    public static int TIME_OF_DAY_;

    /// <summary>
    /// The clip plays through a temporary AudioSource placed at the main camera, so the sound does
    /// not depend on where this object sits; PLAY_CLICK and PLAY_BUY work the same way.
    /// </summary>
    public void PLAY_PEN()
    {
        AudioSource.PlayClipAtPoint(PEN_SND, Camera.main.transform.position);
    }

    public void PLAY_CLICK()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
    }

    public void PLAY_BUY()
    {
        AudioSource.PlayClipAtPoint(BUY_SND, Camera.main.transform.position);
    }

    void Awake()
    {
        HANDS = PlayerPrefs.GetInt("HANDS");

        // GameObject.Find returns null when no active object has this name. SAVE_GAME_,
        // RESUME_GAME, OPEN_PHOTOMODE and LOAD_GAME_ all dereference PLAYER, so the scene must
        // contain that object.
        PLAYER = GameObject.Find("ZIL130_MAIN");

        LEAVES = PlayerPrefs.GetInt("LEAVES");

        // Race statics outlive scene loads, so they are cleared before any race logic runs in the
        // new scene.
        RACING_MANAGMENT.start_race = false;

        Application.backgroundLoadingPriority = ThreadPriority.Low;

        Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;

        //GROUP 3 VARIABLES
        MASTER_VOLUME = PlayerPrefs.GetFloat("MASTER_VOLUME");
        // The listener gets ten times the stored master volume, so a saved 0.05 plays at 0.5;
        // RESUME_GAME applies the same formula after a pause has muted it.
        AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME") * 10f;
        RADIO_VOLUME = PlayerPrefs.GetFloat("RADIO_VOLUME");
        ENGINE_VOLUME = PlayerPrefs.GetFloat("ENGINE_VOLUME");

        JOYSTICK_ENABLE = PlayerPrefs.GetInt("GAME_JOYSTICK");
        CONTROL_TYPE = PlayerPrefs.GetInt("CONTROL");
        SPEED_CONTROl = PlayerPrefs.GetFloat("CONTROL_SPEED");
        SPEED_ACS = PlayerPrefs.GetFloat("ACS_SPEED");
        LANGUAGE = PlayerPrefs.GetString("LANGUAGE");

        //GROUP1 VARIABLES PLAYER&TIME&WEATHER
        PLAYER_LEVEL = PlayerPrefs.GetInt("PLAYER_LEVEL");
        PLAYER_XP = PlayerPrefs.GetFloat("PLAYER_XP");
        PLAYER_DRIVER_STATUS = PlayerPrefs.GetInt("PLAYER_DRIVER_STATUS");
        XP_POINTS = PlayerPrefs.GetInt("PLAYER_POINTS");
        PLAYER_XP_ECO = PlayerPrefs.GetInt("PLAYER_XP_ECO");
        PLAYER_XP_STAMINA = PlayerPrefs.GetInt("PLAYER_XP_STAMINA");
        PLAYER_XP_ELOQ = PlayerPrefs.GetInt("PLAYER_XP_ELOQ");
        PLAYER_XP_LIDER = PlayerPrefs.GetInt("PLAYER_XP_LIDER");
        PLAYER_XP_ANTIC = PlayerPrefs.GetInt("PLAYER_XP_ANTIC");
        MY_COMPANY = PlayerPrefs.GetInt("COMPANY");

        // Hand-brake damage lives in BRAKE_.DAMAGED, and both save paths write it back under this
        // key.
        BRAKE_.DAMAGED = PlayerPrefs.GetFloat("HAND_BRAKE_");

        POLIROVKA_TYPE = PlayerPrefs.GetInt("POLIROVKA_TYPE");
        ANTI_DIRT = PlayerPrefs.GetFloat("ANTIDIRT");

        //GROUP1 VARIABLES CAR
        PLAYER_LICENSE = PlayerPrefs.GetInt("LICENSE");
        VIBRATE = PlayerPrefs.GetInt("VIBRATE");
        SLEEP = PlayerPrefs.GetFloat("PLAYER_SLEEP");
        PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");
        BENZIN_ALL = PlayerPrefs.GetInt("BENZIN_ALL");
        WEATHER_EFFECTS = PlayerPrefs.GetInt("WEATHER_EFFECTS");

        GEAR = PlayerPrefs.GetInt("GEAR");

        // GEAR 0 means automatic gearing with the shift buttons hidden; any other value means
        // manual gearing with the buttons shown.
        if (GEAR == 0)
        {
            RCC_Settings.Instance.useAutomaticGear = true;
            GEAR_BUT1.SetActive(false);
            GEAR_BUT2.SetActive(false);
        }
        else
        {
            GEAR_BUT1.SetActive(true);
            GEAR_BUT2.SetActive(true);           
            RCC_Settings.Instance.useAutomaticGear = false;
        }

        BENZIN_CURRENT = PlayerPrefs.GetInt("BENZIN_CURRENT");
        BENZIN_DOUBLEBAK = PlayerPrefs.GetInt("BENZIN_DOUBLEBAK");
        // Capacity follows the double-tank flag: 350 when the flag is 1 and 175 otherwise. This
        // replaces the value read from BENZIN_ALL above, and it is written back so that the key
        // holds it too.
        if (BENZIN_DOUBLEBAK == 1)
        {
            BENZIN_ALL = 350;
            PlayerPrefs.SetInt("BENZIN_ALL", BENZIN_ALL);
        }
        else
        {
            BENZIN_ALL = 175;
            PlayerPrefs.SetInt("BENZIN_ALL", BENZIN_ALL);
        }

        KILOMETER_ALL = PlayerPrefs.GetInt("PLAYER_KILOMETER_ALL");
        RUST_LEVEL = PlayerPrefs.GetFloat("PLAYER_RUST");
        DTP_ALL = PlayerPrefs.GetInt("DTP_ALL");

        //GROUP2
        RESPECT = PlayerPrefs.GetInt("RESPECT");
        SHADOW = PlayerPrefs.GetInt("SHADOW");
        LIGHT_QUALITY = PlayerPrefs.GetInt("LIGHT_QUALITY");
        CITIZENS = PlayerPrefs.GetInt("CITIZENS");
        TRAFFIC = PlayerPrefs.GetInt("TRAFFIC");
        PED = PlayerPrefs.GetInt("PEDESTRIAN");
        ANIMAL = PlayerPrefs.GetInt("ANIMAL");
        EVENTS = PlayerPrefs.GetInt("EVENTS");
        TIME_OF_DAY_ = PlayerPrefs.GetInt("TIME_OF_DAY");
        RAIN_ = PlayerPrefs.GetInt("RAIN");
        HITS_ = PlayerPrefs.GetInt("HINTS");

        // Cargo state is static and would otherwise carry over from the previous scene.
        KUZOV_SELECT = 0;
        CARGO_MODE = 0;
        //VARIABLES
        Time.timeScale = 1.1f;

        // While the flag is 0, each load has a 1 in 3 chance to set it, because Range(0, 3) yields
        // 0, 1 or 2. Once the flag is set, nothing here clears it.
        if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 0)
        {
            int AfterGame = UnityEngine.Random.Range(0, 3);

            if (AfterGame == 1)
            {
                PlayerPrefs.SetInt("RATE_AFTER_GAME", 1);
            }
        }

        CAM_VIEW = PlayerPrefs.GetInt("VIEW_DISTANCE");

        // View distances 0 to 3 set the far clip plane to 180, 240, 300 or 400. Any other value
        // keeps the camera's own far plane.
        if (CAM_VIEW == 0)
        {
            Camera.main.farClipPlane = 180;
        }
        if (CAM_VIEW == 1)
        {
            Camera.main.farClipPlane = 240;
        }
        if (CAM_VIEW == 2)
        {
            Camera.main.farClipPlane = 300;
        }
        if (CAM_VIEW == 3)
        {
            Camera.main.farClipPlane = 400;
        }

        // Terrain switches to its low-detail basemap 40 units before the far plane, for example at
        // 260 when the far plane is 300.
        Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40f;

        if (PlayerPrefs.GetInt("NOISE") == 1)
        {
            Camera.main.GetComponent<UBSimplesNoisePE>().enabled = true;
        }

        // A higher pixel error draws a coarser terrain mesh, so setting 0 is the coarsest at 150
        // and setting 2 the finest at 25. Other values leave the terrain as it is.
        if (PlayerPrefs.GetInt("TERRAIN") == 0)
        {
            Terrain.activeTerrain.heightmapPixelError = 150;
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 1)
        {
            Terrain.activeTerrain.heightmapPixelError = 50;
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 2)
        {
            Terrain.activeTerrain.heightmapPixelError = 25;
        }


        // In the editor the keyboard or the custom controller is used with vSync on every frame.
        // Device builds instead take frame pacing from SET_GRAPHICS_PROFILE and use the on-screen
        // mobile controller unless the joystick is enabled.
        if (Application.isEditor)
        {
            if (JOYSTICK_ENABLE == 0)
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Keyboard;
            }
            else
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
            }

            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = -1;
        }
        else
        {
            SET_GRAPHICS_PROFILE();       
            if (JOYSTICK_ENABLE == 0)
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
            }
            else
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
            }
        }

        // Same resets as REST_RACE.
        RACING_COMTROL.start_race = false;
        RACING_TRACK_CONTROL.START_NOW = false;
        RACING_TRACK_CONTROL.FINISH = false;
        RACING_TRACK_CONTROL.checkpoint_AI3 = 0;
        RACING_TRACK_CONTROL.checkpoint_AI1 = 0;
        RACING_TRACK_CONTROL.checkpoint_AI2 = 0;
        RACING_TRACK_CONTROL.checkpoint = 0;
        RACING_TRACK_CONTROL.in_finish = false;
        RACING_TRACK_CONTROL.in_checkpoint = false;
        RACING_TRACK_CONTROL.UPD_POSIITONS = false;
        RACING_TRACK_CONTROL.CUR_LAP = 0;
        RACING_TRACK_CONTROL.LAPS = 0;

        // The pause blur and the saturation filter start off; PAUSE and the Escape handler turn
        // them on.
        BLUR_UI = false;
        BLUR_SIZE_ = 0f;
        BLUR.GetComponent<BlurOptimized>().blurSize = BLUR_SIZE_;
        BLUR.enabled = false;
        cc_saturation.enabled = false;

        PASSENGER_SERVICE.PASSENGER_PICKUP = false;
        DPS_PATRUL.CHASE = false;

        CARGO_MODE = 0;

        // Headlight flares are removed for driving; OPEN_PHOTOMODE assigns FLARE to both lights.
        LIGHT1.GetComponent<Light>().flare = null;
        LIGHT2.GetComponent<Light>().flare = null;

        if (PlayerPrefs.GetInt("VINTAGE") == 1)
        {
            Camera.main.GetComponent<CC_Vintage>().enabled = true;
        }

        // On device builds the music folder is created if it is missing; the editor skips this.
        if (!Application.isEditor)
        {
            if (!Directory.Exists("/mnt/sdcard/ZIL130_Music"))
            {
                Directory.CreateDirectory("/mnt/sdcard/ZIL130_Music");
            }
        }
    }


    // Start is called before the first frame update
    void Start()
    {

        // DAMAGE_SYSTEM.CARS_TRAFFIC is static, so it is zeroed for the new scene.
        DAMAGE_SYSTEM.CARS_TRAFFIC = 0;

        // The career has now been started once, so the menu offers Continue from here on.
        FIRST_LAUNCH = 1;
        PlayerPrefs.SetInt("FIRST_LAUNCH", FIRST_LAUNCH);

        //KONTROL LOADING
        if (CONTROL_TYPE == 0)
        {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }
        if (CONTROL_TYPE == 1)
        {
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }
        if (CONTROL_TYPE == 2)
        {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;
        }

        //INDICATORS
        if (CONTROL_TYPE == 0)
        {
            INDICATORS_WHEEL.SetActive(false);
            INDICATORS.SetActive(true);
            INDICATORS_ACC.SetActive(false);
        }
        if (CONTROL_TYPE == 1)
        {
            INDICATORS_WHEEL.SetActive(true);
            INDICATORS.SetActive(false);
            INDICATORS_ACC.SetActive(false);
        }
        if (CONTROL_TYPE == 2)
        {
            INDICATORS_WHEEL.SetActive(false);
            INDICATORS.SetActive(false);
            INDICATORS_ACC.SetActive(true);
        }
    
        //VIBRA
        if ((VIBRATE == 1) & (Application.isMobilePlatform))
        {
            IntenseVibration.Instance.Vibrate(1, 0);
        }

        //HANDS
        if (HANDS == 1)
        {
            HANDS_.SetActive(true);
            HANDS_2.SetActive(true);
        }

        // Career mode hides the ARCADE_MODE objects, moves the money panel and disables the XP
        // button, so OPEN_XP_WINDOW cannot be reached from that button.
        if (PlayerPrefs.GetInt("CARRER_MODE") == 1)
        {
            ARCADE_MODE = PlayerPrefs.GetInt("CARRER_MODE");
            ARCADE_MODE7.SetActive(false);
            ARCADE_MODE6.SetActive(false);
            ARCADE_MODE1.SetActive(false);
            ARCADE_MODE2.SetActive(false);
            ARCADE_MODE3.SetActive(false);
            ARCADE_MODE4.SetActive(false);
            ARCADE_MODE5_MONEY.transform.localPosition = new Vector3(200f, 964.9f, -772f);
            XP_BUTTON.GetComponent<Button>().interactable = false;

            // The two skills are forced to 2 in memory only; the next SAVE_GAME_ or QUITMENU_YES
            // writes them to PlayerPrefs.
            PLAYER_XP_ECO = 2;
            PLAYER_XP_STAMINA = 2;

        }
    }

    /// <summary>
    /// Returns every race static to its idle value, the same set Awake clears, so the next race
    /// starts at checkpoint 0 and lap 0.
    /// </summary>
    public void REST_RACE()
    {
        RACING_COMTROL.start_race = false;
        RACING_TRACK_CONTROL.START_NOW = false;
        RACING_TRACK_CONTROL.FINISH = false;
        RACING_TRACK_CONTROL.checkpoint_AI3 = 0;
        RACING_TRACK_CONTROL.checkpoint_AI1 = 0;
        RACING_TRACK_CONTROL.checkpoint_AI2 = 0;
        RACING_TRACK_CONTROL.checkpoint = 0;
        RACING_TRACK_CONTROL.in_finish = false;
        RACING_TRACK_CONTROL.in_checkpoint = false;
        RACING_TRACK_CONTROL.UPD_POSIITONS = false;
        RACING_TRACK_CONTROL.CUR_LAP = 0;
        RACING_TRACK_CONTROL.LAPS = 0;
    }

    public void PAUSE()
    {
        // Pausing is refused while another overlay is up, while the map view is open, while time
        // is already slowed or while one of the fuel, water, damage or rollover end screens is
        // showing.
        if ((!BLUR_UI) && (!GLOBAL_MAP.MAPVIEW) && (Time.timeScale == 1.1f) && (!BENZ_END.activeInHierarchy) && (!WATER_END.activeInHierarchy) && (!DAMAGE_END.activeInHierarchy) && (!TURN_END.activeInHierarchy))
        {

            if (!GLOBAL_MAP_.activeInHierarchy)
            {
                if (RCC_Camera.camera_mod == 1)
                {
                    RCC_Camera.CHANGE_CAM = 1;
                }

                // The audio is muted and the driving UI is hidden. Time is slowed to 0.0001
                // instead of being stopped.
                AudioListener.volume = 0;
                Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = false;
                CANVAS.SetActive(false);
                UI.SetActive(false);
                Time.timeScale = 0.0001f;
                BLUR_UI = true;
                Brake_button.GetComponent<Image>().enabled = false;
                GAME_UI.SetActive(false);
                PAUSE_RESTART.SetActive(false);
                PAUSE_UI.SetActive(true);
                OPTIONS.SetActive(false);
                XP_WINDOW.SetActive(false);
                PAUSE_MAIN.SetActive(true);
                // The blur is set straight to 5 because BLUR_UI_ ramps it with scaled deltaTime,
                // which at a time scale of 0.0001 would need about 8300 seconds to reach 5.
                BLUR.GetComponent<BlurOptimized>().blurSize = 5;
                BLUR.enabled = true;
                BLUR_SIZE_ = 5f;
                cc_saturation.enabled = true;
            }
        }
    }

    /// <summary>
    /// Reverses OPEN_PHOTOMODE and returns to PAUSE_MAIN with the blur and the saturation filter
    /// back on. The orbit camera scripts are switched off.
    /// </summary>
    public void EXIT_PHOTO()
    {
        BLUR.enabled = true;
        BLUR.GetComponent<BlurOptimized>().enabled = true;
        LIGHT1.GetComponent<Light>().enabled = false;
        HUE_ = 0;
        SAT_ = 0;
        BRIGHT_ = 0;
        cc_saturation.GetComponent<CC_HueSaturationValue>().hue = HUE_;
        // The saturation is set to -100, not to the zeroed SAT_, so the desaturated pause look
        // returns; hue and brightness are zeroed.
        cc_saturation.GetComponent<CC_HueSaturationValue>().saturation = -100;
        cc_saturation.GetComponent<CC_HueSaturationValue>().value = BRIGHT_;
         
        COLLIDER1.SetActive(true);
        PHOTO_MODE_COLLIDER.SetActive(false);
        COLLIDER3.SetActive(true);

        // Moves the headlights back to z 1.93 from the 3.55 used in photo mode, keeping their
        // height.
        LIGHT1.transform.localPosition = new Vector3(0.98f, LIGHT1.transform.localPosition.y, 1.93f);
        LIGHT2.transform.localPosition = new Vector3(-1.19f, LIGHT2.transform.localPosition.y, 1.93f);

        COLLIDER2.SetActive(true);
        // Flare fade speed goes back to 1 from the 6000 set by OPEN_PHOTOMODE.
        RenderSettings.flareFadeSpeed = 1;

        PHOTO_MODE1.SetActive(false);
        PHOTO_MODE2.SetActive(false);
        PAUSE_MAIN.SetActive(true);

        BLUR.enabled = true;
        cc_saturation.enabled = true;

        ORB_SCR.enabled = false;
        ORB_SCR2.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

        // Repeated on every frame, so the on-screen controls stay hidden even if other code shows
        // them again.
        if (JOYSTICK_ENABLE == 1)
        {
            UI_PLAYER.SetActive(false);
            Brake_button.GetComponent<Image>().enabled = false;
        }

        // fs_show makes this run once per scene, on the first frame the UI is active. It also sets
        // SHOW_RESPECT, so the next poll shows the respect badge once the car moves.
        if ((UI.activeInHierarchy) && (SHOW_RESPECT == false) && (fs_show == false))
        {

            fs_show = true;

            SHOW_RESPECT = true;

            // A factor of exactly 0.1 is used as it stands. Otherwise it is scaled, so a saved 0.5
            // gives a button sensitivity of 0.75 and a gyro sensitivity of 3.
            if (SPEED_CONTROl == 0.1f)
            {
                RCC_Settings.instance.UIButtonSensitivity = 0.1f;
            }
            else
            {
                RCC_Settings.instance.UIButtonSensitivity = SPEED_CONTROl * 1.5f;
            }

            if ((SPEED_ACS == 0.1f) && (RCC_Settings.instance != null))
            {
                RCC_Settings.instance.gyroSensitivity = 0.1f;
            }
            else
            {
                RCC_Settings.instance.gyroSensitivity = SPEED_ACS * 6f;
            }
        }

        // Runs on every frame so the blur eases in and out.
        BLUR_UI_();

        // Runs after BLUR_UI_, which can enable the blur, so photo mode always ends the frame
        // unblurred.
        if (PHOTO_MODE1.activeInHierarchy)
        {
            BLUR.enabled = false;
        }

        if (!GLOBAL_MAP_.activeInHierarchy)
        {
            if ((PHOTO_MODE1.activeInHierarchy))
            {
                if (Input.GetKeyUp(KeyCode.Escape) || Input.GetButtonUp("BACK"))
                {
                    EXIT_PHOTO();
                }
            }
        }

        // During a race, Back opens the quit dialog with the same slowdown and blur as the pause
        // screen, but without PAUSE_UI or PAUSE_MAIN.
        if (RACING_TRACK_CONTROL.START_NOW)
        {
            if (Input.GetKeyUp(KeyCode.Escape) || Input.GetButtonUp("BACK"))
            {
                QUIT_RACE.SetActive(true);

                if (RCC_Camera.camera_mod == 1)
                {
                    RCC_Camera.CHANGE_CAM = 1;
                }

                AudioListener.volume = 0;
                Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = false;
                CANVAS.SetActive(false);
                UI.SetActive(false);
                Time.timeScale = 0.0001f;
                BLUR_UI = true;
                Brake_button.GetComponent<Image>().enabled = false;
                GAME_UI.SetActive(false);
                PAUSE_RESTART.SetActive(false);
                OPTIONS.SetActive(false);
                XP_WINDOW.SetActive(false);
                BLUR.GetComponent<BlurOptimized>().blurSize = 5;
                BLUR.enabled = true;
                BLUR_SIZE_ = 5f;
                cc_saturation.enabled = true;
            }
            // Returning skips the rest of Update while a race runs, so the FX countdown, dynamic
            // events and the 200-frame poll for saves, level-ups and rent all wait until START_NOW
            // is cleared.
            return;
        }
        if (!RACING_TRACK_CONTROL.START_NOW)
        {
            // Back pauses only under the same conditions PAUSE checks, and only while the world
            // map is closed and UI is active.
            if ((!BLUR_UI) && (!GLOBAL_MAP.MAPVIEW) && (Time.timeScale == 1.1f) && (!BENZ_END.activeInHierarchy) && (!WATER_END.activeInHierarchy) && (!DAMAGE_END.activeInHierarchy) && (!TURN_END.activeInHierarchy) && (!GLOBAL_MAP_.activeInHierarchy) && (UI.activeInHierarchy))
            {

                if (Input.GetKeyUp(KeyCode.Escape) || Input.GetButtonUp("BACK"))
                {
                    if (RCC_Camera.camera_mod == 1)
                    {
                        RCC_Camera.CHANGE_CAM = 1;
                    }

                    AudioListener.volume = 0;
                    Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = false;
                    CANVAS.SetActive(false);
                    UI.SetActive(false);
                    Time.timeScale = 0.0001f;
                    BLUR_UI = true;
                    Brake_button.GetComponent<Image>().enabled = false;
                    GAME_UI.SetActive(false);
                    PAUSE_RESTART.SetActive(false);
                    PAUSE_UI.SetActive(true);
                    OPTIONS.SetActive(false);
                    XP_WINDOW.SetActive(false);
                    PAUSE_MAIN.SetActive(true);
                    BLUR.GetComponent<BlurOptimized>().blurSize = 5;
                    BLUR.enabled = true;
                    BLUR_SIZE_ = 5f;
                    cc_saturation.enabled = true;
                }
            }
        }

        // The countdown drops by half the scaled frame time. At a time scale of 1.1 it takes 0.9 /
        // 0.55, about 1.6 seconds, to fall from 1 below 0.1.
        if (de_timer > 0)
        {
            de_timer -= Time.deltaTime / 2;

            if (de_timer < 0.1)
            {
                de_timer = 0;
                FX_.enabled = false;
            }
        }

        // There is one roll per event, because the flag is cleared afterwards whatever the roll
        // gave.
        if (DYNAMIC_EVENT.DYNAMIC_EVENT_)
        {
            if (PLAYER_XP_ANTIC == 1)
            {
                de_rnd = UnityEngine.Random.Range(0, 3);

                if (de_rnd == 1)
                {
                    FX_.enabled = true;
                    AudioSource.PlayClipAtPoint(FX_SOUND, Camera.main.transform.position);
                    de_timer = 1;
                }
            }

            if (PLAYER_XP_ANTIC == 2)
            {
                de_rnd = UnityEngine.Random.Range(0, 2);

                if (de_rnd == 1)
                {
                    FX_.enabled = true;
                    AudioSource.PlayClipAtPoint(FX_SOUND, Camera.main.transform.position);
                    de_timer = 1;
                }
            }

            if (PLAYER_XP_ANTIC == 3)
            {
                de_rnd = 1;

                if (de_rnd == 1)
                {
                    FX_.enabled = true;
                    AudioSource.PlayClipAtPoint(FX_SOUND, Camera.main.transform.position);
                    de_timer = 1;
                }
            }

            DYNAMIC_EVENT.DYNAMIC_EVENT_ = false;
        }

        // The poll is counted in frames, so at 60 fps it runs about every 3.3 seconds and less
        // often at lower frame rates.
        if (Time.frameCount % 200 == 0)
        {
            // The clock passing midnight starts a new day: the houses' rent and the company's
            // report follow HOUSE_SERVICE / COMPANY_SERVICE.NEW_DAY.
            if (TOD_Time.GAME_HOUR < LAST_HOUR)
            {
                HOUSE_SERVICE.NEW_DAY = true;
                COMPANY_SERVICE.NEW_DAY = true;
            }
            LAST_HOUR = TOD_Time.GAME_HOUR;

            // A full XP bar (PLAYER_XP runs 0 to 1) is a new level and a skill point for
            // XP_WINDOW_UI; a large reward can fill it more than once.
            while (PLAYER_XP >= 1f)
            {
                // For example, a reward that leaves PLAYER_XP at 2.3 gives two levels and two
                // points and leaves about 0.3.
                PLAYER_XP -= 1f;
                PLAYER_LEVEL++;
                XP_POINTS++;
                SAVE_GAME = true;
            }

            // HOUSE_MONEY runs after the midnight check in the same poll, so a new day's rent is
            // added right away.
            HOUSE_MONEY();
            SHOW_RESPECT_();

            // A save requested here or by a level-up is written in this same poll.
            if (SAVE_GAME)
            {
                SAVE_GAME_OBJ.SetActive(true);
                SAVE_GAME_();
                SAVE_GAME = false;
            }

            // A reload request reloads the career scene through LOAD_GAME_, without saving first.
            if (LOAD_GAME)
            {
                LOAD_GAME_();
                LOAD_GAME = false;
            }
        }
    }


    /// <summary>
    /// Undoes PAUSE and the race quit dialog: it restores the volume, time scale 1.1 and the UI,
    /// and lets BLUR_UI_ fade the blur out.
    /// </summary>
    public void RESUME_GAME()
    {
        QUIT_RACE.SetActive(false);
        AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME") * 10f;
        Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = true;
        Time.timeScale = 1.1f;
        BLUR_UI = false;
        BLUR_SIZE_ = 0f;
        Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = true;
        BLUR.enabled = false;
        CANVAS.SetActive(true);
        UI.SetActive(true);
        PAUSE_UI.SetActive(false);
        cc_saturation.enabled = false;
        XP_WINDOW.SetActive(false);

        // With the engine running the driving UI returns; otherwise only the engine start control
        // ENGINE_RUN is shown.
        if (PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning)
        {
            GAME_UI.SetActive(true);
            Brake_button.GetComponent<Image>().enabled = true;
        }
        else
        {
            ENGINE_RUN.SetActive(true);
        }

        // A water level of -1 overrides the engine check above and always brings back the driving
        // UI.
        if (WEATHER_CONTROL.WATER_LEVEL_ == -1)
        {
            ENGINE_RUN.SetActive(false);
            GAME_UI.SetActive(true);
            Brake_button.GetComponent<Image>().enabled = true;
        }
    }

    /// <summary>
    /// The wait uses real time because photo mode runs at a time scale of 0.0001, where a scaled
    /// 1.2 seconds would last about 12000 real seconds.
    /// </summary>
    IEnumerator FOTO_()
    {
        yield return new WaitForSecondsRealtime(1.2f);
        SHOT_MESSAGE.SetActive(true);
        SHOT.SetActive(true);
        SHOT2.SetActive(true);
    }

    IEnumerator FORWARD_TIME()
    {
        yield return new WaitForSecondsRealtime(0.15f);
        Time.timeScale = 0.0001f;
    }

    /// <summary>
    /// Plays the paused scene at 0.8 speed for 0.15 real seconds and then slows it again, stepping
    /// it forward by about 0.12 game seconds.
    /// </summary>
    public void PEREMOTKA()
    {
        Time.timeScale = 0.8f;
        StartCoroutine(FORWARD_TIME());
    }

    /// <summary>
    /// SHOT and SHOT2 are hidden before the capture and come back with SHOT_MESSAGE 1.2 real
    /// seconds later through FOTO_.
    /// </summary>
    public void TAKE_SCREENSHOT()
    {
        bl_OrbitTouch.BUSY = true;
        SHOT.SetActive(false);
        SHOT2.SetActive(false);
        ScreenshotManager.SaveScreenshot("ZIL130_Images", "RCD_ZIL130", "jpeg", default(Rect));
        StartCoroutine(FOTO_());
    }

    /// <summary>
    /// Like the saturation and brightness handlers, this sets bl_OrbitTouch.BUSY, writes the slider
    /// value into cc_saturation and raises its change flag.
    /// </summary>
    public void HUE_CHANGE()
    {
        bl_OrbitTouch.BUSY = true;
        HUE_ = HUE.value;
        cc_saturation.hue = (HUE_);
        cc_saturation.change = true;
    }

    public void SAT_CHANGE()
    {
        bl_OrbitTouch.BUSY = true;
        SAT_ = SAT.value;
        cc_saturation.saturation = (SAT_);
        cc_saturation.change = true;
    }

    public void BRIGHT_CHANGE()
    {
        bl_OrbitTouch.BUSY = true;
        BRIGHT_ = BRIGHT.value;
        cc_saturation.value = BRIGHT_;
        cc_saturation.change = true;
    }

    /// <summary>
    /// Zeroes the sliders and the filter together, so the slider positions and the image stay in
    /// step.
    /// </summary>
    public void RESET_()
    {
        HUE_ = 0;
        SAT_ = 0;
        BRIGHT_ = 0;
        HUE.value = 0;
        SAT.value = 0;
        BRIGHT.value = 0;
        cc_saturation.hue = HUE_;
        cc_saturation.saturation = SAT_;
        cc_saturation.value = BRIGHT_;
        cc_saturation.change = true;
    }

    public void OPEN_PHOTOMODE()
    {

        // Photo mode does not open while WASH_CAM_TRIGGER.CAM_WASH is set.
        if (WASH_CAM_TRIGGER.CAM_WASH == false)
        {
            Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = true;

            BLUR.enabled = false;
            BLUR_SIZE_ = 0f;

            RCC_Camera.CHANGE_CAM = 1;

            HUE.value = 0;
            SAT.value = 0;
            BRIGHT.value = 0;

            HUE_ = 0;
            SAT_ = 0;
            BRIGHT_ = 0;

            cc_saturation.hue = HUE_;
            cc_saturation.saturation = SAT_;
            cc_saturation.value = BRIGHT_;

            cc_saturation.enabled = true;

            // Photo mode swaps COLLIDER1, COLLIDER2 and COLLIDER3 for PHOTO_MODE_COLLIDER;
            // EXIT_PHOTO swaps them back.
            COLLIDER1.SetActive(false);
            COLLIDER3.SetActive(false);
            PHOTO_MODE_COLLIDER.SetActive(true);

            LIGHT1.GetComponent<Light>().flare = FLARE;
            LIGHT2.GetComponent<Light>().flare = FLARE;


            // LIGHT1 is lit only when the low or high beams are on; EXIT_PHOTO switches it off
            // again.
            if ((PLAYER.GetComponent<RCC_CarControllerV3>().lowBeamHeadLightsOn == true) || (PLAYER.GetComponent<RCC_CarControllerV3>().highBeamHeadLightsOn == true))
            {
                LIGHT1.GetComponent<Light>().enabled = true;
            }

            // The headlights are moved forward to z 3.55; EXIT_PHOTO returns them to 1.93.
            LIGHT1.transform.localPosition = new Vector3(0.98f, LIGHT1.transform.localPosition.y, 3.55f);
            LIGHT2.transform.localPosition = new Vector3(-1.19f, LIGHT2.transform.localPosition.y, 3.55f);

            COLLIDER2.SetActive(false);

            Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = false;
            // Flare fade speed 6000 makes the headlight flares appear and vanish almost at once
            // while the camera orbits.
            RenderSettings.flareFadeSpeed = 6000;

            PHOTO_MODE1.SetActive(true);
            PHOTO_MODE2.SetActive(true);
            PAUSE_MAIN.SetActive(false);
            BLUR.enabled = false;

            ORB_SCR.enabled = true;
            ORB_SCR2.enabled = true;

        }

    }

    /// <summary>
    /// This and the other OPEN_, CLOSE_ and _NO handlers swap a sub-panel with PAUSE_MAIN, and the
    /// matching close handler brings PAUSE_MAIN back.
    /// </summary>
    public void OPEN_QUITMENU()
    {
        MENUQUIT.SetActive(true);
        PAUSE_MAIN.SetActive(false);
    }

    public void QUITMENU_NO()
    {
        MENUQUIT.SetActive(false);
        PAUSE_MAIN.SetActive(true);
    }

    /// <summary>
    /// Writes the same keys as SAVE_GAME_ except position, rotation and map, then returns to the
    /// menu scene.
    /// </summary>
    public void QUITMENU_YES()
    {
        PlayerPrefs.SetInt("CURRENT_TIME", TOD_Time.GAME_HOUR);
        PlayerPrefs.SetInt("PLAYER_LEVEL", PLAYER_LEVEL);
        PlayerPrefs.SetFloat("PLAYER_XP", PLAYER_XP);
        PlayerPrefs.SetInt("LICENSE", PLAYER_LICENSE);
        PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", PLAYER_DRIVER_STATUS);
        PlayerPrefs.SetInt("PLAYER_POINTS", XP_POINTS);
        PlayerPrefs.SetInt("PLAYER_XP_ECO", PLAYER_XP_ECO);
        PlayerPrefs.SetInt("PLAYER_XP_STAMINA", PLAYER_XP_STAMINA);
        PlayerPrefs.SetInt("PLAYER_XP_ELOQ", PLAYER_XP_ELOQ);
        PlayerPrefs.SetInt("PLAYER_XP_LIDER", PLAYER_XP_LIDER);
        PlayerPrefs.SetInt("PLAYER_XP_ANTIC", PLAYER_XP_ANTIC);

        PlayerPrefs.SetFloat("ENGINE_LEVEL_", DAMAGE_SYSTEM.ENGINE_LEVEL);
        PlayerPrefs.SetFloat("GEAR_LEVEL_", DAMAGE_SYSTEM.GEAR_LEVEL);
        PlayerPrefs.SetFloat("BRAKE_LEVEL_", DAMAGE_SYSTEM.BRAKE_LEVEL);
        PlayerPrefs.SetFloat("LIGHTS_LEVEL_", DAMAGE_SYSTEM.LIGHTS_LEVEL);
        PlayerPrefs.SetFloat("DVORN_LEVEL_", DAMAGE_SYSTEM.DVORN_LEVEL);
        PlayerPrefs.SetFloat("RUL_LEVEL_", DAMAGE_SYSTEM.RUL_LEVEL);
        PlayerPrefs.SetFloat("KUZOV_LEVEL_", DAMAGE_SYSTEM.KUZOV_LEVEL);

        PlayerPrefs.SetFloat("HAND_BRAKE_", BRAKE_.DAMAGED);

        PlayerPrefs.SetFloat("PLAYER_RUST", RUST_LEVEL);
        PlayerPrefs.SetFloat("ANTIDIRT", ANTI_DIRT);

        PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", ZIL_DIRT_ALPHA);
        PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", WHEELS_DIRT_ALPHA);

        PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", KUZOV_DIRT_ALPHA);

        PlayerPrefs.SetFloat("PLAYER_SLEEP", SLEEP);
        PlayerPrefs.SetInt("PLAYER_MONEY", PLAYER_MONEY);

        PlayerPrefs.SetInt("BENZIN_ALL", BENZIN_ALL);
        PlayerPrefs.SetInt("BENZIN_CURRENT", BENZIN_CURRENT);
        PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", BENZIN_DOUBLEBAK);

        PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", KILOMETER_ALL);
        PlayerPrefs.SetInt("DTP_ALL", DTP_ALL);
        PlayerPrefs.SetInt("RESPECT", RESPECT);

        // Automatic gearing is switched back on before leaving; Awake sets it again from GEAR when
        // the driving scene loads.
        RCC_Settings.Instance.useAutomaticGear = true;

        LOAD_MENU();
        MENUQUIT.SetActive(false);
        PAUSE_MAIN.SetActive(false);
    }

    public void OPEN_RESTART()
    {
        PAUSE_RESTART.SetActive(true);
        PAUSE_MAIN.SetActive(false);
    }

    public void OPEN_OPTIONS()
    {
        OPTIONS.SetActive(true);
        PAUSE_MAIN.SetActive(false);
    }

    /// <summary>
    /// Does nothing in career mode. Otherwise it freezes play and blurs the view like PAUSE, but
    /// shows XP_WINDOW instead of the pause panel; RESUME_GAME closes it.
    /// </summary>
    public void OPEN_XP_WINDOW()
    {
        if( ARCADE_MODE == 0 )
        {
            Time.timeScale = 0.001f;
            BLUR_UI = true;
            Brake_button.GetComponent<Image>().enabled = false;
            GAME_UI.SetActive(false);
            BLUR.GetComponent<BlurOptimized>().blurSize = 5;
            BLUR.enabled = true;
            BLUR_SIZE_ = 5f;
            CANVAS.SetActive(false);
            UI.SetActive(false);
            Time.timeScale = 0.0001f;
            BLUR_UI = true;
            cc_saturation.enabled = true;
            PAUSE_MAIN.SetActive(false);
            XP_WINDOW.SetActive(true);

        }
    }

    public void CLOSE_OPTIONS()
    {
        OPTIONS.SetActive(false);
        PAUSE_MAIN.SetActive(true);
    }

    public void RESTART_NO()
    {
        PAUSE_RESTART.SetActive(false);
        PAUSE_MAIN.SetActive(true);
    }

    public void RESTART_YES()
    {
        if (MENU_MANAGER.PREMIUM_VERSION == false)
        {
            // When the flag is not set, Range(0, 2) gives a 1 in 2 chance of an interstitial
            // before the reload.
            int show_reclama = UnityEngine.Random.Range(0, 2);

            if (show_reclama == 1)
            {
                Appodeal.show(Appodeal.INTERSTITIAL);
            }
        }

        PAUSE_RESTART.SetActive(false);
        PAUSE_MAIN.SetActive(false);   
        // The restart reloads the career scene without saving, so play resumes from the last save.
        LOAD_GAME_();
    }

    /// <summary>
    /// Eases the blur by 6 units per scaled second toward 5 or 0. At a time scale of 1.1, going
    /// from 0 to 5 takes about 0.76 seconds.
    /// </summary>
    void BLUR_UI_()
    {
        //BLUR
        if (BLUR_UI == true)
        {
            BLUR.enabled = true;
            Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = false;
            BLUR_SIZE_ += Time.deltaTime * 6f;
            BLUR.GetComponent<BlurOptimized>().blurSize = BLUR_SIZE_;
            // blurSize is written before this snap, so the shown blur can stop just below 5 until
            // the next frame.
            if (BLUR_SIZE_ > 4.9f)
            {
                BLUR_SIZE_ = 5f;
            }
        }

        if (BLUR_UI == false)
        {
            BLUR_SIZE_ -= Time.deltaTime * 6f;
            BLUR.GetComponent<BlurOptimized>().blurSize = BLUR_SIZE_;
            // Once the blur has faded out, it is disabled entirely and the camera's GUILayer is
            // re-enabled.
            if (BLUR_SIZE_ < 0.11f)
            {
                BLUR_SIZE_ = 0f;
                Camera.main.GetComponent<Camera>().GetComponent<GUILayer>().enabled = true;
                BLUR.enabled = false;
            }
        }
    }

    /// <summary>
    /// Called from the 200-frame poll. It shows the respect badge once per request and hides it
    /// during missions.
    /// </summary>
    public void SHOW_RESPECT_()
    {
        // Entering a mission hides a badge that is already visible and cancels any pending
        // display.
        if ((MISSION_MANAGER.IN_MISSION) && (RESPECT_UI.activeInHierarchy))
        {
            SHOW_RESPECT = false;
            RESPECT_UI.SetActive(false);
        }

        // The request stays pending until the car's speed is above 5, then it is served once and
        // cleared.
        if ((SHOW_RESPECT) && (RCC_CarControllerV3.CAR_SPEED > 5))
        {
            resp_old = PlayerPrefs.GetInt("RESPECT");

            // A drop in respect since the last save tints the bandit icon red, a rise tints the
            // police icon red, and no change leaves both white.
            if (resp_old > RESPECT)
            {
                RESP_POLICE.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.8f);
                RESP_BANDIT.GetComponent<Image>().color = new Color(1f, 0f, 0f, 0.8f);
            }

            if (resp_old < RESPECT)
            {
                RESP_POLICE.GetComponent<Image>().color = new Color(1f, 0f, 0f, 0.8f);
                RESP_BANDIT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.8f);
            }

            if (resp_old == RESPECT)
            {
                RESP_POLICE.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.8f);
                RESP_BANDIT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.8f);
            }



            // Clamping comes after the colour comparison, so the comparison uses the unclamped
            // value.
            if (RESPECT < 0)
            {
                RESPECT = 0;
            }

            if (RESPECT > 10)
            {
                RESPECT = 10;
            }

            // The ifs below run in turn and the last one that matches wins. For example, RESPECT 7
            // passes the checks for 1 through 7 and ends on SUSPECT.
            if (RESPECT == 0)
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LAW_ABIDING", 100, (bool success) => { });
                }

                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "ЗАКОНОПОСЛУШНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "LEGISLATIVE"; }
            }

            if (RESPECT >= 1)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "НАДЕЖНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "RELIABLE"; }
            }

            if (RESPECT >= 2)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "ДРУЖЕЛЮБНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "FRIENDLY"; }
            }

            if (RESPECT >= 3)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "ПОЛОЖИТЕЛЬНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "POSITIVE"; }
            }

            if (RESPECT >= 4)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "МИРНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "PEACEFUL"; }
            }

            if (RESPECT >= 5)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "НЕЙТРАЛЬНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "NEUTRAL"; }
            }

            if (RESPECT >= 6)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "ПОДОЗРИТЕЛЬНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "SUSPICIOUS"; }
            }

            if (RESPECT >= 7)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "ПОДОЗРЕВАЕМЫЙ"; }
                else { RESPECT_UI_TEXT.text = "SUSPECT"; }
            }

            if (RESPECT >= 8)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "ОПАСНЫЙ"; }
                else { RESPECT_UI_TEXT.text = "DANGEROUS"; }
            }

            if (RESPECT >= 9)
            {
                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "РИСКОВАННЫЙ"; }
                else { RESPECT_UI_TEXT.text = "RISKY"; }
            }

            // The extreme values 0 and 10 also report an achievement at 100, but only when the
            // local user is signed in.
            if (RESPECT == 10)
            {
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BANDIT", 100, (bool success) => { });
                }

                if (LANGUAGE == "RUSSIAN") { RESPECT_UI_TEXT.text = "БАНДИТ"; }
                else { RESPECT_UI_TEXT.text = "BANDIT"; }
            }

            // The bar fills by tenths, so RESPECT 7 gives a fill of 0.7.
            RESPECT_UI_POLOSA.GetComponent<Image>().fillAmount = RESPECT * 100f / 1000f;
            RESPECT_UI.SetActive(true);
            SHOW_RESPECT = false;
        }

    }

    /// <summary>
    /// On a new day, each owned house adds its daily rent to its own HOUSE_ARENDA key, not to
    /// PLAYER_MONEY. With all nine houses owned that is 3250 per day.
    /// </summary>
    void HOUSE_MONEY()
    {

        if (HOUSE_SERVICE.NEW_DAY == true)
        {
            // A house counts as owned when its HOUSE_ key is 1; the amounts are 400, 500, 300,
            // 350, 400, 250, 400, 250 and 400 for houses 1 to 9.
            if (PlayerPrefs.GetInt("HOUSE_1") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA1");
                PlayerPrefs.SetInt("HOUSE_ARENDA1", house_money = house_money + 400);
            }

            if (PlayerPrefs.GetInt("HOUSE_2") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA2");
                PlayerPrefs.SetInt("HOUSE_ARENDA2", house_money = house_money + 500);
            }

            if (PlayerPrefs.GetInt("HOUSE_3") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA3");
                PlayerPrefs.SetInt("HOUSE_ARENDA3", house_money = house_money + 300);
            }

            if (PlayerPrefs.GetInt("HOUSE_4") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA4");
                PlayerPrefs.SetInt("HOUSE_ARENDA4", house_money = house_money + 350);
            }

            if (PlayerPrefs.GetInt("HOUSE_5") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA5");
                PlayerPrefs.SetInt("HOUSE_ARENDA5", house_money = house_money + 400);
            }

            if (PlayerPrefs.GetInt("HOUSE_6") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA6");
                PlayerPrefs.SetInt("HOUSE_ARENDA6", house_money = house_money + 250);
            }

            if (PlayerPrefs.GetInt("HOUSE_7") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA7");
                PlayerPrefs.SetInt("HOUSE_ARENDA7", house_money = house_money + 400);
            }

            if (PlayerPrefs.GetInt("HOUSE_8") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA8");
                PlayerPrefs.SetInt("HOUSE_ARENDA8", house_money = house_money + 250);
            }

            if (PlayerPrefs.GetInt("HOUSE_9") == 1)
            {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA9");
                PlayerPrefs.SetInt("HOUSE_ARENDA9", house_money = house_money + 400);
            }

            // The flag is cleared even when no house is owned, so each day is paid only once.
            HOUSE_SERVICE.NEW_DAY = false;
        }

    }

    public void SAVE_GAME_()
    {

        SAVE_GAME_OBJ.SetActive(true);

        PlayerPrefs.SetFloat("POS_X", PLAYER.transform.position.x);
        // The height is stored 0.1 above the current position.
        PlayerPrefs.SetFloat("POS_Y", PLAYER.transform.position.y + 0.1f);
        PlayerPrefs.SetFloat("POS_Z", PLAYER.transform.position.z);

        // Only the yaw is stored; pitch and roll are not kept.
        PlayerPrefs.SetFloat("ROT", PLAYER.transform.rotation.eulerAngles.y);  

        // CURRENT_MAP is 1 for the snow map and 0 otherwise.
        if(MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            PlayerPrefs.SetInt("CURRENT_MAP", 1);
        }
        else
        {
            PlayerPrefs.SetInt("CURRENT_MAP", 0);
        }

        PlayerPrefs.SetInt("CURRENT_TIME", TOD_Time.GAME_HOUR);
        PlayerPrefs.SetInt("PLAYER_LEVEL", PLAYER_LEVEL);
        PlayerPrefs.SetFloat("PLAYER_XP", PLAYER_XP);
        PlayerPrefs.SetInt("LICENSE", PLAYER_LICENSE);
        PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", PLAYER_DRIVER_STATUS);
        PlayerPrefs.SetInt("PLAYER_POINTS", XP_POINTS);
        PlayerPrefs.SetInt("PLAYER_XP_ECO", PLAYER_XP_ECO);
        PlayerPrefs.SetInt("PLAYER_XP_STAMINA", PLAYER_XP_STAMINA);
        PlayerPrefs.SetInt("PLAYER_XP_ELOQ", PLAYER_XP_ELOQ);
        PlayerPrefs.SetInt("PLAYER_XP_LIDER", PLAYER_XP_LIDER);
        PlayerPrefs.SetInt("PLAYER_XP_ANTIC", PLAYER_XP_ANTIC);

        PlayerPrefs.SetFloat("ENGINE_LEVEL_", DAMAGE_SYSTEM.ENGINE_LEVEL);
        PlayerPrefs.SetFloat("GEAR_LEVEL_", DAMAGE_SYSTEM.GEAR_LEVEL);
        PlayerPrefs.SetFloat("BRAKE_LEVEL_", DAMAGE_SYSTEM.BRAKE_LEVEL);
        PlayerPrefs.SetFloat("LIGHTS_LEVEL_", DAMAGE_SYSTEM.LIGHTS_LEVEL);
        PlayerPrefs.SetFloat("DVORN_LEVEL_", DAMAGE_SYSTEM.DVORN_LEVEL);
        PlayerPrefs.SetFloat("RUL_LEVEL_", DAMAGE_SYSTEM.RUL_LEVEL);
        PlayerPrefs.SetFloat("KUZOV_LEVEL_", DAMAGE_SYSTEM.KUZOV_LEVEL);

        PlayerPrefs.SetFloat("HAND_BRAKE_", BRAKE_.DAMAGED);

        PlayerPrefs.SetFloat("PLAYER_RUST", RUST_LEVEL);
        PlayerPrefs.SetFloat("ANTIDIRT", ANTI_DIRT);

        PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", ZIL_DIRT_ALPHA);
        PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", WHEELS_DIRT_ALPHA);

        PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", KUZOV_DIRT_ALPHA);

        PlayerPrefs.SetFloat("PLAYER_SLEEP", SLEEP);
        PlayerPrefs.SetInt("PLAYER_MONEY", PLAYER_MONEY);

        PlayerPrefs.SetInt("BENZIN_ALL", BENZIN_ALL);
        PlayerPrefs.SetInt("BENZIN_CURRENT", BENZIN_CURRENT);
        PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", BENZIN_DOUBLEBAK);

        PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", KILOMETER_ALL);
        PlayerPrefs.SetInt("DTP_ALL", DTP_ALL);
        PlayerPrefs.SetInt("RESPECT", RESPECT);

        // PlayerPrefs.Save writes everything to disk at once, so the save survives even if the app
        // is killed right after.
        PlayerPrefs.Save();

    
    }

    //CARRER LOAD ANOTHER SCENE
    public void LOAD_GAME_()
    {
        // Cargo state is cleared because the statics survive the reload. The truck is moved far
        // away before the career scene loads.
        CARGO_MODE = 0; 
        KUZOV_SELECT = 0;      
        PLAYER.transform.position = new Vector3(10000f, 10000f, 10000f);
        Application.LoadLevel("CARRER");
    }

    /// <summary>
    /// The game UI is swapped for QUIT_CANVAS before the menu scene loads.
    /// </summary>
    public void LOAD_MENU()
    {
        CANVAS.SetActive(false);
        UI.SetActive(false);
        QUIT_CANVAS.SetActive(true);
        Application.LoadLevel("MENU");
    }

    /// <summary>
    /// Profile 0 uses vSync on every second refresh, which gives 30 fps on a 60 Hz display. Profile
    /// 1 turns vSync off and caps at 45 fps, and profile 2 uses vSync with a 60 fps target. Other
    /// values leave the settings unchanged.
    /// </summary>
    public void SET_GRAPHICS_PROFILE()
    {
        GRAPHICS_PROFILE = PlayerPrefs.GetInt("GRAPHICS_PROFILE");

        if (GRAPHICS_PROFILE == 0)
        {        
            QualitySettings.vSyncCount = 2;
            Application.targetFrameRate = -1;
        }

        if (GRAPHICS_PROFILE == 1)
        {
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 45;
        }

        if (GRAPHICS_PROFILE == 2)
        {
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = 60;
        }
    }
}
