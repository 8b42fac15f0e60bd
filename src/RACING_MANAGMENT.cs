/*
 * Runs one race scene. Awake sets frame pacing from the graphics profile, enables the season and
 * level objects for the race ID, and applies snow or summer textures. Start reads player
 * preferences for view distance, effects, terrain detail, language, music and weather, then resets
 * the truck materials and every race counter and shows the start panel with the engine off. The
 * START button hides that panel, and Update then runs a countdown that starts the engine. The
 * player's and three AI cars' checkpoint counts live in static fields. Update turns them into a
 * place and, once the finish flag reaches 2 with every checkpoint done, shows the result and
 * stores progress and medals in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using UnityStandardAssets.ImageEffects;

public class RACING_MANAGMENT : MonoBehaviour
{
    [Space(10)]
    [Header("КАРТЫ")]
    [Space(10)]
    public GameObject SNOW_MAP;

    [Space(10)]
    [Header("ТЕКСТУРЫ СТЕКЛОВ")]
    [Space(10)]
    public Texture SUMMER_STEKLO;
    public Texture SNOW_STEKLO;
    public Material STEKLO_NORM;

    [Space(10)]
    [Header("ТЕКСТУРЫ КУЗОВА")]
    [Space(10)]
    public Texture NORM_KUZOV;
    public Texture NORM_PRICEP;
    public Texture SNOW_KUZOV;
    public Texture SNOW_PRICEP;
    public Material MAT_ZIL;
    public Texture NORM_WHEEL;
    public Texture SNOW_WHEEL;

    /// <summary>
    /// Awake copies it into ID when it is above 41. This happens after the level objects have been
    /// picked from the old ID, so it only changes the PlayerPrefs keys written at the finish.
    /// </summary>
    [HideInInspector]
    public static int ID2;

    //СЕЗОНЫ
    [HideInInspector]
    public static int SNOW_ACTIVE;
    [Space(10)]
    [Header("ЭЛЕМЕНТЫ ЗИМНЕЙ КАРТЫ")]
    [Space(10)]
    public GameObject SNOW_FX;
    public GameObject TERR;
    public GameObject SNOW_TERR;

    //КНОПКИ MENU-RACE
    [Space(10)]
    [Header("КНОПКИ MENU-RACE")]
    [Space(10)]
    public GameObject CANVAS_OLD;
    public GameObject CANVAS_NEW;

    [Space(10)]
    [Header("НАСТРОЙКА ТРАФИКА")]
    [Space(10)]
    public bool DEV_MODE;

    [Space(10)]
    [Header("ПЕРЕЗАПУСК ГОНКИ")]
    [Space(10)]
    public GameObject RESTART_MORE;

    //ПАУЗА
    [Space(10)]
    [Header("ЭЛЕМЕНТЫ ПАУЗЫ")]
    [Space(10)]
    public GameObject PAUSE_UI;
    public GameObject PAUSE_MAIN;
    public GameObject REALLY_QUIT;
    public GameObject REALLY_RESTART;

    //FINISH
    [Space(10)]
    [Header("ЭЛЕМЕНТЫ ФИНИША")]
    [Space(10)]
    public Text NAGR_TEXT;
    public Text PLACE_TEXT;

    [Space(10)]
    [Header("НАГРАДЫ")]
    [Space(10)]
    public Image MEDAL_1;
    public Image MEDAL_2;
    public Image MEDAL_3;
    public Sprite GOLD_MEDAL;
    public Sprite SILVER_MEDAL;
    public Sprite BRONZE_MEDAL;
    public Sprite NONE_MEDAL;

    /// <summary>
    /// Race index. 0 to 20 enables SEASON_1_LEVELS[ID], and 21 to 41 enables SEASON_2_LEVELS[ID -
    /// 21]. The same value names the medal key at the finish, and ID + 1 names the progress key.
    /// </summary>
    [HideInInspector]
    public static int ID;

    //ВРЕМЯ
    [HideInInspector]
    public static float SKY_TIME;

    //ПОГОДА
    [HideInInspector]
    public static string SKY_WEATHER;

    /// <summary>
    /// Starts at 0 on each scene load and is set to 1 by the first medal block that runs. This
    /// keeps the medal text and ad call to one pass.
    /// </summary>
    private int REKLAMA;
    [Space(10)]
    [Header("БЛЮР")]
    [Space(10)]
    public BlurOptimized BLUR;



    //КОНТРОЛЛЕРЫ
    [Space(10)]
    [Header("КОНТРОЛЛЕРЫ")]
    [Space(10)]
    public GameObject ZIL130;
    public GameObject UI;
    public Image BRAKE_BUTTON;

    //МАТЕРИАЛЫ
    [Space(10)]
    [Header("МАТЕРИАЛЫ")]
    [Space(10)]
    public Material RUST_KUZOV;
    public Material DIRT_MAT_WHEEL;
    public Material DIRT_MAT_ZIL;
    public Material DIRT_MAT_KUZOV;
    public Material DIRT_MAT_TANKER;
    public Material ZIL_COLOR;
    public Material ZIL_SKIN;
    public Texture GLOSS;

    //ОТРИСОВКА ОКРУЖЕНИЯ
    [Space(10)]
    [Header("ОТРИСОВКА ОКРУЖЕНИЯ")]
    [Space(10)]

    //ЗВУК СТАРТА
    [Space(10)]
    [Header("ЗВУК СТАРТА")]
    [Space(10)]
    public AudioClip START_SND_;
    public AudioClip START_SND_2;

    //СТАРТ
    [Space(10)]
    [Header("ОТСЧЕТ")]
    [Space(10)]
    public GameObject start_ui;
    public GameObject _3;
    public GameObject _2;
    public GameObject _1;
    /// <summary>
    /// Seconds of scaled game time since START hid the start panel. The countdown steps fire past
    /// 1, 2, 3 and 4.
    /// </summary>
    float start_timer = 0;
    [HideInInspector]
    public static bool UPD_POSIITONS;
    [HideInInspector]
    public static bool start_race;
    [HideInInspector]
    public static bool in_checkpoint;
    [HideInInspector]
    public static bool in_finish;
    [HideInInspector]
    public static int checkpoint;
    [HideInInspector]
    public static int need_checkpoint;
    [HideInInspector]
    public static int checkpoint_AI1;
    [HideInInspector]
    public static int START_RACING;
    [HideInInspector]
    public static int checkpoint_AI2;
    [HideInInspector]
    public static int checkpoint_AI3;

    //ЧЕКПОЙНТЫ
    [Space(10)]
    [Header("ЭЛЕМЕНТЫ ЧЕКПОЙНТОВ")]
    [Space(10)]
    public GameObject CHECKPOINT_UI;
    public GameObject CHECKPOINT_TEXT;
    public GameObject CHECKPOINT_MESTO;
    public GameObject CHECKPOINT_EFFECT;
    public GameObject POLOSA;
    public GameObject START_UI;
    public GameObject FINISH_UI;

    //КОЛИЧЕСТВО ЧЕКПОЙНТОВ
    [Space(10)]
    [Header("КОЛИЧЕСТВО ЧЕКПОЙНТОВ")]
    [Space(10)]
    public static int CHECKPOINT_ALL;

    [HideInInspector]
    public static int mesto_current;

    //уровни
    [Space(10)]
    [Header("СЕЗОНЫ И УРОВНИ")]
    [Space(10)]
    public GameObject SEASON_1;
    public GameObject SEASON_2;
    public GameObject SEASON_3;
    public GameObject[] SEASON_1_LEVELS;
    public GameObject[] SEASON_2_LEVELS;
    public GameObject[] SEASON_3_LEVELS;

    //ЗВУКИ ЛИНИИ ФИНИША
    [Space(10)]
    [Header("ЗВУКИ ЛИНИИ ФИНИША")]
    [Space(10)]
    public AudioClip WIN_SND;
    public AudioClip CLICK;
    public AudioClip LOSE_SND;

    //МУЗЫКА В ГОНКЕ
    [Space(10)]
    [Header("МУЗЫКА В ГОНКЕ")]
    [Space(10)]
    public AudioClip[] RACING_MUSIC;
    /// <summary>
    /// Index from the int overload of Random.Range, so it is 0 to Length - 1. RACING_MUSIC needs at
    /// least one clip.
    /// </summary>
    int rnd_music;

    //ЗВУКИ ОКРУЖЕНИЯ
    [Space(10)]
    [Header("ЗВУКИ ОКРУЖЕНИЯ")]
    [Space(10)]
    public GameObject NIGHT_AMB;
    public GameObject DAY_AMB;

    //НЕБО    
    [Space(10)]
    [Header("НЕБО")]
    [Space(10)]
    public GameObject SKY;

    //ДОЖДЬ
    [Space(10)]
    [Header("ДОЖДЬ")]
    [Space(10)]
    public GameObject RAIN;
    public Material STEKLO_RAIN;
    public Material STEKLO_RAIN2;
    public GameObject RAIN_STEKLO;
    public GameObject RAIN_STEKLO2;
    float rain_steklo_alpha;
    public GameObject[] RAIN_WHEEL;

    /// <summary>
    /// Reset to 0 in Start and after the finish screen. The position update turns 1 into 2, and
    /// only 2 lets the finish block run.
    /// </summary>
    public static int FINISH_LINE;

	/// <summary>
	/// Loads scene index 0 after hiding CANVAS_OLD and showing CANVAS_NEW.
	/// </summary>
	public void FINISH_RACE ()
    {   
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        Application.LoadLevel(0);
    }
    public void RESTART_RACE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        Application.LoadLevel("RACING");
    }

    /// <summary>
    /// Called from the start panel. Hiding START_UI is what starts the countdown in Update, which
    /// runs only while START_UI is inactive.
    /// </summary>
    public void START ()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        BLUR.enabled = false;
        START_UI.SetActive(false);
        START_RACING = 1;
    }


    void Awake()
    {

        // Automatic gearbox is forced on for every race in this scene.
        RCC_Settings.Instance.useAutomaticGear = true; 


        //ГРАФИКА
        if (UnityEngine.PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 0)//ULTRA
        {
			// A missing key reads as 0, so an unset profile lands here. vSyncCount 2 waits for
			// every second vertical blank, which gives 30 fps on a 60 Hz display. A target of -1
			// leaves the platform default.
			QualitySettings.vSyncCount = 2;
			Application.targetFrameRate = -1;
        }

        if (UnityEngine.PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 1)//LOW
        {
            // No vSync, with the frame rate capped at 45.
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 45;
        }

		if (UnityEngine.PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 2)//MEDIUM
        {
            // vSync on every blank. In the editor, Start sets this again whatever the profile.
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = -1;
        }
		

        //ИГРА В ГОНКУ
        RCC_AICarController.RACING_MODE = true;

        // With DEV_MODE on, the season and level objects stay as they were placed in the scene.
        if (DEV_MODE == false)
        {
            // All three season roots are switched off first, so only the one matching ID comes
            // back on. An ID above 41 leaves all three off.
            SEASON_1.SetActive(false);
            SEASON_2.SetActive(false);
            SEASON_3.SetActive(false);
            if (ID < 21)
            {
                SEASON_1.SetActive(true);
                SEASON_1_LEVELS[ID].SetActive(true);
            }
            // For example, ID 25 enables SEASON_2 and SEASON_2_LEVELS[4].
            if (ID < 42 & ID > 20)
            {
                SEASON_2.SetActive(true);
                SEASON_2_LEVELS[ID - 21].SetActive(true);
            }

            if (ID2 > 41)
            {
                ID = ID2;
            }
        }


        //СЕЗОНЫ
        if (SNOW_ACTIVE == 1)
        {
            // Both branches assign the same four material textures, so one race's season does not
            // carry over to the next. Only one of the two terrains is kept.
            STEKLO_NORM.mainTexture = SNOW_STEKLO;
            DIRT_MAT_WHEEL.mainTexture = SNOW_WHEEL;
            DIRT_MAT_ZIL.mainTexture = SNOW_KUZOV;
            DIRT_MAT_KUZOV.mainTexture = SNOW_PRICEP;
            SKY.GetComponent<TOD_Sky>().SET_LIGHT_SNOW();
            SNOW_TERR.SetActive(true);
            Destroy(TERR);
            MAP_CHANGER.CURRENT_MAP_SNOW = true;
            // Spawns the snow map at a fixed world position with this manager's rotation.
            GameObject T = Instantiate(SNOW_MAP, new Vector3(2827.04f, 333.11f, 1678.35f), transform.rotation);
            SKY.GetComponent<TOD_Sky>().SET_LIGHT_SNOW();
        }
        else
        {
            Destroy(SNOW_TERR);
            DIRT_MAT_KUZOV.mainTexture = NORM_PRICEP;
            DIRT_MAT_ZIL.mainTexture = NORM_KUZOV;
            STEKLO_NORM.mainTexture = SUMMER_STEKLO;
            DIRT_MAT_WHEEL.mainTexture = NORM_WHEEL;
            SKY.GetComponent<TOD_Sky>().SET_LIGHT_SUMMER();
            MAP_CHANGER.CURRENT_MAP_SNOW = false;
        }
    }
    /// <summary>
    /// Undoes the pause set up in Update. Volume is the stored MASTER_VOLUME times 10, so a stored
    /// 0.05 gives 0.5.
    /// </summary>
    public void RESUME_GAME()
    {

        AudioListener.volume = UnityEngine.PlayerPrefs.GetFloat("MASTER_VOLUME") * 10;
        Camera.main.GetComponent<GUILayer>().enabled = true;
        // 1.1 is also the running scale set in Start, so scaled time moves 10% faster than real
        // time during the race.
        Time.timeScale = 1.1f;
        GAME.BLUR_UI = false;
        UI.SetActive(true);
        // The main pause page is shown but its parent is hidden, so the next pause opens on the
        // main page rather than on a confirmation page.
        PAUSE_MAIN.SetActive(true);
        PAUSE_UI.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = true;
        BLUR.enabled = false;
    }
    void Start ()
    {
        // 0 to 3 give far planes of 180, 240, 300 and 400. Any other value keeps the camera's own
        // far plane.
        int Q = UnityEngine.PlayerPrefs.GetInt("VIEW_DISTANCE");
        if (Q == 0)
        {
            Camera.main.farClipPlane = 180;

        }
        if (Q == 1)
        {
            Camera.main.farClipPlane = 240;

        }
        if (Q == 2)
        {
            Camera.main.farClipPlane = 300;

        }
        if (Q == 3)
        {
            Camera.main.farClipPlane = 400;

        }
        // The terrain basemap starts 40 units short of the far plane, for example 260 when the
        // plane is 300.
        Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40;

        // These effects are only switched on here. A stored 0 leaves them as set on the camera.
        if (UnityEngine.PlayerPrefs.GetInt("NOISE") == 1)
        {
            Camera.main.GetComponent<UBSimplesNoisePE>().enabled = true;
        }
        
        if (UnityEngine.PlayerPrefs.GetInt("VINTAGE") == 1)
        {
            Camera.main.GetComponent<CC_Vintage>().enabled = true;
        }
        
        // A lower pixel error means finer terrain: setting 0 gives 150 (coarsest) and setting 2
        // gives 25. Other values keep the terrain's own setting.
        if (UnityEngine.PlayerPrefs.GetInt("TERRAIN") == 0)
        {
            Terrain.activeTerrain.heightmapPixelError = 150;
        }

        if (UnityEngine.PlayerPrefs.GetInt("TERRAIN") == 1)
        {
            Terrain.activeTerrain.heightmapPixelError = 50;
        }

        if (UnityEngine.PlayerPrefs.GetInt("TERRAIN") == 2)
        {
            Terrain.activeTerrain.heightmapPixelError = 25;
        }

        //ЯЗЫК
        GAME.LANGUAGE = UnityEngine.PlayerPrefs.GetString("LANGUAGE");

        //ИГРАЕМ МУЗЫКУ
        rnd_music = UnityEngine.Random.Range(0, RACING_MUSIC.Length);
        // The clip is chosen before the source is enabled, so it starts on the chosen track.
        gameObject.GetComponent<AudioSource>().clip = RACING_MUSIC[rnd_music];
        gameObject.GetComponent<AudioSource>().enabled = true;

        //РЕГУЛЯЦИЯ ДОЖДЯ
        STEKLO_RAIN.color = new Color(1, 1, 1, 0);
        // Both rain glass materials start transparent. Only RAIN weather raises them to 0.4 alpha.
        STEKLO_RAIN2.color = new Color(1, 1, 1, 0);

        //УСТАНАВЛИВАЕМ ПОГОДУ
        // The level's hour, handed over in PARING_MANAGER.SKY_TIME, is the sky's starting hour.
        SKY.GetComponent<TOD_Sky>().Cycle.Hour = PARING_MANAGER.SKY_TIME;
        // A SKY_WEATHER that matches none of the three strings leaves the weather component's own
        // settings.
        if (SKY_WEATHER == "CLEAR") { SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear; SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few; }
        if (SKY_WEATHER == "CLOUD") { SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear; SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast; }
        // RAIN also sets the shared WEATHER_CONTROL status and turns on the rain objects. Update
        // then keeps the wipers switched on and manages the rain object each frame.
        if (SKY_WEATHER == "RAIN") { STEKLO_RAIN.color = new Color(1, 1, 1, 0.4f); STEKLO_RAIN2.color = new Color(1, 1, 1, 0.4f); WEATHER_CONTROL.WEATHER_STATUS = "RAIN"; SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm; SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few; RAIN.SetActive(true); RAIN_STEKLO.SetActive(true); RAIN_STEKLO2.SetActive(true); }


        START_RACING = 0;


        // The scaled clock runs before the race starts, but the countdown waits for START.
        Time.timeScale = 1.1f;
        GAME.BLUR_UI = false;
        AudioListener.volume = UnityEngine.PlayerPrefs.GetFloat("MASTER_VOLUME") * 10;
        Camera.main.GetComponent<GUILayer>().enabled = true;
        // With the blur on and the UI hidden, Update's pause check, which needs the UI active and
        // the blur off, cannot fire before the race starts.
        BLUR.enabled = true;
        UI.SetActive(false);
        BRAKE_BUTTON.enabled = false;


        //ВЫКЛЮЧАЕМ МАШИНУ ( ДО СТАРТА )
        ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;

        //ПОДГОТВКА ЗИЛА
        RUST_KUZOV.color = new Color(0, 0, 0, 0);
        // Rust and dirt overlays are cleared. The three dirt materials are set again further down
        // to white with alpha GAME.ZIL_DIRT_ALPHA, which is 0 there.
        DIRT_MAT_WHEEL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_ZIL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_KUZOV.color = new Color(0, 0, 0, 0);
        DIRT_MAT_TANKER.color = new Color(0, 0, 0, 0);
        // Paint is reset to a fixed colour with the GLOSS cubemap, and any skin texture is
        // removed.
        ZIL_COLOR.SetColor("_ReflectColor", new Color(0, 0.68f, 1f, 1f));
        ZIL_COLOR.color = new Color(0, 0.68f, 1f, 1f);
        ZIL_COLOR.SetTexture("_Cube", GLOSS);
        ZIL_SKIN.mainTexture = null;
        ZIL_SKIN.color = new Color(0, 0, 0, 0);

        //КОНТРОЛЛЕРЫ
        need_checkpoint = CHECKPOINT_ALL;
        // The language block at the end of Start writes this label again after checkpoint has been
        // reset to 0.
        CHECKPOINT_TEXT.GetComponent<Text>().text = "Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL;
        mesto_current = 0;
        start_timer = 0;
        POLOSA.GetComponent<Image>().fillAmount = 0;

        // Static fields keep their values across scene loads, so every counter of the last race
        // has to be zeroed here.
        checkpoint_AI1 = 0;
        checkpoint_AI2 = 0;
        checkpoint_AI3 = 0;
        in_checkpoint = false;
        in_finish = false;
        checkpoint = 0;
        // Stays true until the countdown starts the engine.
        start_race = true;


        // In the editor, controls come from the keyboard, or Custom when a joystick is enabled.
        // vSync is forced to 1, overriding the graphics profile. Builds use mobile touch controls
        // unless a joystick is enabled.
        if (Application.isEditor == true)
        {
            if (GAME.JOYSTICK_ENABLE == 0)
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
            if (GAME.JOYSTICK_ENABLE == 0)
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
            }
            else
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
            }
            
        }

        // The start panel is shown and the countdown digits are hidden until Update reaches each
        // step.
        START_UI.SetActive(true);
        start_ui.SetActive(true);
       
        _3.SetActive(false);
        _2.SetActive(false);
        _1.SetActive(false);

        MISSION_MANAGER.IN_MISSION = true;
        // Dirt starts clear. Update raises it only while WEATHER_CONTROL.IN_OFFROAD is 1.
        GAME.ZIL_DIRT_ALPHA = 0;
        DIRT_MAT_KUZOV.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
        DIRT_MAT_ZIL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
        DIRT_MAT_WHEEL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
        // Cleared so a finish flag left over from the previous race cannot open the finish screen.
        FINISH_LINE = 0;


        //LANGUAGE
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            
            CHECKPOINT_TEXT.GetComponent<Text>().text = "Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL;
            CHECKPOINT_MESTO.GetComponent<Text>().text = "Место " + mesto_current + " / 4";
        }
        else
        {
            
            CHECKPOINT_TEXT.GetComponent<Text>().text = "Checkpoint " + checkpoint + " / " + CHECKPOINT_ALL;
            CHECKPOINT_MESTO.GetComponent<Text>().text = "Place " + mesto_current + " / 4";
        }
    }
	
	void Update ()
    {

        //фоновые эффекты
        if (Time.frameCount % 200 == 0)
        {
            // Runs on every 200th frame, about every 3.3 s at 60 fps. This method only switches
            // ambience objects on, never off.
            if (SKY.GetComponent<TOD_Sky>().IsDay == true)
            {
                DAY_AMB.SetActive(true);
            }
            else
            {
                NIGHT_AMB.SetActive(true);
            }
        }
        

        //установка грязи для сезона + падение грязи в грязи
        if (WEATHER_CONTROL.IN_OFFROAD == 1)
        {
            // Dirt grows by deltaTime / 30, so going from 0 to 1 takes about 30 s of game time,
            // about 27 s real at scale 1.1. Because the check comes before the add, the value can
            // pass 1 by one frame's step.
            DIRT_MAT_KUZOV.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
            DIRT_MAT_ZIL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
            DIRT_MAT_WHEEL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
            
            if (GAME.ZIL_DIRT_ALPHA < 1)
            {
                GAME.ZIL_DIRT_ALPHA += Time.deltaTime/30;
            }
        }

        //ПАУЗА
        if (UI.activeInHierarchy && BLUR.enabled == false)
        {
            
            // Reacts on key release, and only while the race UI is up and the blur is off. Setting
            // the blur on below keeps this branch from running again until RESUME_GAME.
            if (Input.GetKeyUp(KeyCode.Escape) || Input.GetButtonUp("BACK"))
            {
                if (RCC_Camera.camera_mod == 1)
                {
                    RCC_Camera.CHANGE_CAM = 1;
                }

                // A scale of 0.00001 almost stops game time: one real second moves game time by
                // about 0.00001 s. The listener is muted until RESUME_GAME restores the volume.
                AudioListener.volume = 0;
                Camera.main.GetComponent<GUILayer>().enabled = false;
                UI.SetActive(false);
                PAUSE_MAIN.SetActive(true);
                PAUSE_UI.SetActive(true);
                Time.timeScale = 0.00001f;
                GAME.BLUR_UI = true;
                BRAKE_BUTTON.GetComponent<Image>().enabled = false;
                BLUR.enabled = true;
            }
        }
        
        //ФИНИШ
        if (FINISH_UI.activeInHierarchy == false &&  checkpoint == need_checkpoint && FINISH_LINE == 2)
        {
            // Resetting FINISH_LINE makes this block run once per finish. The 0.1 time scale below
            // slows the scene behind the result panel.
            FINISH_LINE = 0;

            BLUR.enabled = true;
            UI.SetActive(false);
            BRAKE_BUTTON.enabled = false;
            ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            Time.timeScale = 0.1f;
            

            // FINISH_LINE reaches 2 only inside the position update, so mesto_current is already 1
            // to 4 here. Places 1 to 3 count as a win.
            if (mesto_current < 4)
            {
                RESTART_MORE.SetActive(false);
                
                // The progress key uses ID + 1 and the medal key uses ID. For ID 5 this writes
                // RACING6 = 1 and reads RACING_MEDAL5.
                int a = ID + 1;
                UnityEngine.PlayerPrefs.SetInt("RACING" + a, 1);

                // A lower stored value is a better medal; the first launch writes 4 (no medal) for
                // every race, so a first finish in place 1 to 3 is stored.
                int SM = UnityEngine.PlayerPrefs.GetInt("RACING_MEDAL" + ID);

                // For example, with 3 stored, a second place stores 2, while a third place leaves
                // 3.
                if (mesto_current < SM)
                {
                    UnityEngine.PlayerPrefs.SetInt("RACING_MEDAL" + ID, mesto_current);
                }

                // Flushes the preferences so the result survives the app being closed.
                UnityEngine.PlayerPrefs.Save();

                // Each place block runs only while REKLAMA is 0. When not premium, a non-skippable
                // video is shown if one is ready, otherwise an interstitial.
                if (mesto_current == 1 && REKLAMA == 0)
                {
                    MEDAL_1.sprite = GOLD_MEDAL;
                    MEDAL_2.sprite = GOLD_MEDAL;
                    MEDAL_3.sprite = GOLD_MEDAL;
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        NAGR_TEXT.text = "Поздравляем!                                                                                                                     Вы получили ЗОЛОТУЮ НАГРАДУ!";
                        PLACE_TEXT.text = "ПЕРВОЕ МЕСТО";
                    }
                    else
                    {
                        NAGR_TEXT.text = "Congratulations!                                                                                                                 You won the GOLD MEDAL!";
                        PLACE_TEXT.text = "FIRST PLACE";
                    }

                    REKLAMA = 1;
                    if (MENU_MANAGER.PREMIUM_VERSION == false)
                    {
                        if (AppodealAds.Unity.Api.Appodeal.canShow(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO))
                        {
                            AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO);
                        }
                        else
                        {
                            AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
                        }
                    }
                }

                if (mesto_current == 2 && REKLAMA == 0)
                {
                    MEDAL_1.sprite = SILVER_MEDAL;
                    MEDAL_2.sprite = SILVER_MEDAL;
                    MEDAL_3.sprite = SILVER_MEDAL;
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        NAGR_TEXT.text = "Поздравляем!                                                                                                                     Вы получили СЕРЕБРЯННУЮ НАГРАДУ!";
                        PLACE_TEXT.text = "ВТОРОЕ МЕСТО";
                    }
                    else
                    {
                        NAGR_TEXT.text = "Congratulations!                                                                                                                 You won the SILVER MEDAL!";
                        PLACE_TEXT.text = "SECOND PLACE";
                    }

                    REKLAMA = 1;
                    if (MENU_MANAGER.PREMIUM_VERSION == false)
                    {
                        if (AppodealAds.Unity.Api.Appodeal.canShow(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO))
                        {
                            AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO);
                        }
                        else
                        {
                            AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
                        }
                    }
                }

                if (mesto_current == 3 && REKLAMA == 0)
                {
                    MEDAL_1.sprite = BRONZE_MEDAL;
                    MEDAL_2.sprite = BRONZE_MEDAL;
                    MEDAL_3.sprite = BRONZE_MEDAL;
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        NAGR_TEXT.text = "Поздравляем!                                                                                                                     Вы получили БРОНЗОВУЮ НАГРАДУ!";
                        PLACE_TEXT.text = "ТРЕТЬЕ МЕСТО";
                    }
                    else
                    {
                        NAGR_TEXT.text = "Congratulations!                                                                                                                 You won the BRONZE MEDAL!";
                        PLACE_TEXT.text = "THIRD PLACE";
                    }
                    if (MENU_MANAGER.PREMIUM_VERSION == false)
                    {
                        if (AppodealAds.Unity.Api.Appodeal.canShow(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO))
                        {
                            AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO);
                        }
                        else
                        {
                            AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
                        }
                    }
                    REKLAMA = 1;
                }

                // The clip is set before FINISH_UI is activated at the end of this block.
                FINISH_UI.GetComponent<AudioSource>().clip = WIN_SND;
                
            }
            else
            {
                // Restart is offered on a loss. The no-medal text is written only for place 4.
                RESTART_MORE.SetActive(true);
                if (mesto_current == 4)
                {
                    MEDAL_1.sprite = NONE_MEDAL;
                    MEDAL_2.sprite = NONE_MEDAL;
                    MEDAL_3.sprite = NONE_MEDAL;
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        NAGR_TEXT.text = "К сожалению вы остались без награды...";
                        PLACE_TEXT.text = "ПОСЛЕДНЕЕ МЕСТО";
                    }
                    else
                    {
                        NAGR_TEXT.text = "Unfortunately you were left without a medal ...";
                        PLACE_TEXT.text = "LAST PLACE";
                    }
                }
                
                FINISH_UI.GetComponent<AudioSource>().clip = LOSE_SND;
            }
            FINISH_UI.SetActive(true);
        }


        if (SKY_WEATHER == "RAIN")
        {
            // The wipers are switched on again every frame while it rains.
            Dvorniki.SWITCH = true;

            // When hide_RAIN.HIDE_R is 1 the rain object is hidden; any other value shows it
            // again.
            if (hide_RAIN.HIDE_R == 1)
            {
                if (rain_steklo_alpha > 0.2f)
                {
                    rain_steklo_alpha -= Time.deltaTime * 2;
                }

                RAIN.SetActive(false);
            }
            else
            {
                RAIN.SetActive(true);
            }



            // Wheel spray shows above a speed of 20 as reported by RCC_CarControllerV3.CAR_SPEED.
            // RAIN_WHEEL needs at least four entries.
            if (RCC_CarControllerV3.CAR_SPEED > 20)
            {
                RAIN_WHEEL[0].SetActive(true);
                RAIN_WHEEL[1].SetActive(true);
                RAIN_WHEEL[2].SetActive(true);
                RAIN_WHEEL[3].SetActive(true);
            }
            else
            {
                RAIN_WHEEL[0].SetActive(false);
                RAIN_WHEEL[1].SetActive(false);
                RAIN_WHEEL[2].SetActive(false);
                RAIN_WHEEL[3].SetActive(false);
            }
        }
        
        //ОБРАТНЫЙ ОТРСЧЕТ
        if (start_timer < 5 && START_UI.activeInHierarchy == false)
        {
            // Each step checks that its digit is still hidden, so its sound plays once. Past 1 s
            // the 3 shows, past 2 s the 2 is added, past 3 s the 1 is added with the second sound,
            // and past 4 s the race starts. On scaled time at 1.1, that is about 3.6 real seconds.
            start_timer = start_timer + Time.deltaTime;

            if (start_timer > 1 && _3.activeInHierarchy == false)
            {
                _3.SetActive(true);
                _2.SetActive(false);
                _1.SetActive(false);
                AudioSource.PlayClipAtPoint(START_SND_, Camera.main.transform.position);
            }
            if (start_timer > 2 && _2.activeInHierarchy == false)
            {
                _3.SetActive(true);
                _2.SetActive(true);
                _1.SetActive(false);
                AudioSource.PlayClipAtPoint(START_SND_, Camera.main.transform.position);
            }
            if (start_timer > 3 && _1.activeInHierarchy == false)
            {
                _3.SetActive(true);
                _2.SetActive(true);
                _1.SetActive(true);
                AudioSource.PlayClipAtPoint(START_SND_2, Camera.main.transform.position);
            }
            if (start_timer > 4 )
            {
                UI.SetActive(true);
                BRAKE_BUTTON.enabled = true;

                ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = true;
                start_race = false;
                start_ui.SetActive(false);
                // Drops the timer far below every step, so none of them fires again on the
                // following frames.
                start_timer = -999;
                START_RACING = 2;
                CHECKPOINT_UI.SetActive(true);
            }
            
        }

        //ОБНОВЛЯЕМ ПОЗИЦИИ МЕСТ
        if (UPD_POSIITONS == true)
        {
            //4 МЕСТО
            if (checkpoint < checkpoint_AI1 && checkpoint < checkpoint_AI2 && checkpoint < checkpoint_AI3)
            {
                // Place is 4 minus the number of AI cars the player has matched or passed in
                // checkpoints. Each of the eight outcomes of the three comparisons matches exactly
                // one rule. For example, with the player at 3 and the AI cars at 2, 4 and 3, the
                // player is level with or ahead of AI1 and AI3 and behind AI2, so the place is 2.
                mesto_current = 4;
            }

            //3 МЕСТО
            if (checkpoint >= checkpoint_AI1 && checkpoint < checkpoint_AI2 && checkpoint < checkpoint_AI3)
            {
                mesto_current = 3;
            }
            
            if (checkpoint >= checkpoint_AI3 && checkpoint < checkpoint_AI1 && checkpoint < checkpoint_AI2)
            {
                mesto_current = 3;
            }

            if (checkpoint >= checkpoint_AI2 && checkpoint < checkpoint_AI3 && checkpoint < checkpoint_AI1)
            {
                mesto_current = 3;
            }


            //2 МЕСТО
            if (checkpoint >= checkpoint_AI1 && checkpoint >= checkpoint_AI2 && checkpoint < checkpoint_AI3)
            {
                mesto_current = 2;
            }

            if (checkpoint >= checkpoint_AI3 && checkpoint >= checkpoint_AI1 && checkpoint < checkpoint_AI2)
            {
                mesto_current = 2;
            }

            if (checkpoint >= checkpoint_AI2 && checkpoint >= checkpoint_AI3 && checkpoint < checkpoint_AI1)
            {
                mesto_current = 2;
            }

            //1 МЕСТО
            // A tie counts as ahead, as in the rules above; with a strict test a tie with one car
            // and a lead on the others matched no rule and showed place 0.
            if (checkpoint >= checkpoint_AI1 && checkpoint >= checkpoint_AI2 && checkpoint >= checkpoint_AI3)
            {
                mesto_current = 1;
            }


            //LANGUAGE
            if (GAME.LANGUAGE == "RUSSIAN")
            {

                CHECKPOINT_TEXT.GetComponent<Text>().text = "Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL;
                CHECKPOINT_MESTO.GetComponent<Text>().text = "Место " + mesto_current + " / 4";
            }
            else
            {

                CHECKPOINT_TEXT.GetComponent<Text>().text = "Checkpoint " + checkpoint + " / " + CHECKPOINT_ALL;
                CHECKPOINT_MESTO.GetComponent<Text>().text = "Place " + mesto_current + " / 4";
            }

            // Cleared so the recompute runs once each time the flag is raised.
            UPD_POSIITONS = false;

            if (FINISH_LINE == 1)
            {
                // This is the only step from 1 to 2, so the finish screen waits until the place
                // has been recomputed after the line is crossed.
                FINISH_LINE = 2;
            }
        }

        //СОВЕРШЕННИЕ ЧЕКПОИНТА
        if (in_checkpoint == true)
        {

            // Fill is the share of checkpoints done, for example 3 of 8 gives 0.375.
            POLOSA.GetComponent<Image>().fillAmount = (float)checkpoint / (float)CHECKPOINT_ALL;
            CHECKPOINT_EFFECT.SetActive(true);
            // Only the flag is cleared. The effect object is left active.
            in_checkpoint = false;
            
        }
    }
    /// <summary>
    /// Swaps the main pause page for the restart confirmation. The NO handler swaps them back.
    /// </summary>
    public void REALLY_RESTART_()
    {
        REALLY_RESTART.SetActive(true);
        PAUSE_MAIN.SetActive(false);
    }

    public void REALLY_RESTART_NO()
    {
        PAUSE_MAIN.SetActive(true);
        REALLY_RESTART.SetActive(false);
    }

    public void REALLY_RESTART_YES()
    {
        if (MENU_MANAGER.PREMIUM_VERSION == false)
        {
            // The int overload gives 0 to 3, and 1 or 2 shows an interstitial, so about half of
            // the confirmed restarts show one when not premium.
            int a = UnityEngine.Random.Range(0, 4);
            if (a == 1)
            {
                AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
            }
            if (a == 2)
            {
                AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
            }
        }

        REALLY_RESTART.SetActive(false);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        
        // The time scale left near zero by the pause is set back to 1.1 by Start in the reloaded
        // scene, which also zeroes the race counters.
        Application.LoadLevel("RACING");
    }

    /// <summary>
    /// Swaps the main pause page for the quit confirmation. The NO handler swaps them back.
    /// </summary>
    public void REALLY_MENU_()
    {
        PAUSE_MAIN.SetActive(false);
        REALLY_QUIT.SetActive(true);
    }

    public void REALLY_MENU_NO()
    {
        PAUSE_MAIN.SetActive(true);
        REALLY_QUIT.SetActive(false);
    }

    public void REALLY_MENU_YES()
    {
        REALLY_QUIT.SetActive(false);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        // Returns to scene index 0 without restoring the time scale; MENU_MANAGER sets it back.
        Application.LoadLevel(0);
    }
}
