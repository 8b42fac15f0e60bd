/*
 * Runs one hill-climb race scene in Unity. Awake takes the fuel and time budgets from HILL_LEVELS,
 * turns on the level object picked by ID and season, and sets up frost. Start resets the shared
 * car materials, then applies the snow, skin, weather and graphics choices from static flags and
 * PlayerPrefs, and shows the start screen. After START_RACE hides that screen, Update runs a
 * countdown that starts the engine, drains fuel by throttle and time by clock, builds up dirt, and
 * handles finish, failure and pause. The other public methods switch between the pause, restart
 * and quit panels, and the static FINISH_ and FALIED_ flags let other classes end the race.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.UI;

public class CLIMB_MANAGMENT : MonoBehaviour {
	public GameObject TIME_START;
	public GameObject BENZ_START; 
	public GameObject OLD_SKIN; 
	public GameObject SNOW_SKIN; 
	public GameObject SKY; 
	public GameObject RAIN_FX; 
	public GameObject SNOW_FX; 
	public FrostEffect FROST; 
	public CC_HueSaturationValue SAT; 

	public GameObject CANVAS_OLD; 
	public GameObject CANVAS_NEW; 
	public GameObject ZIL130;
	public GameObject RESTART_MORE;
	public GameObject PAUSE_UI;
	public GameObject PAUSE_MAIN;
	public GameObject REALLY_QUIT;
	public GameObject REALLY_RESTART;
	public UnityStandardAssets.ImageEffects.BlurOptimized BLUR;
	public GameObject UI;
	public UnityEngine.UI.Image BRAKE_BUTTON;
	
	
	public Material RUST_KUZOV;
	public Material DIRT_MAT_WHEEL;
	public Material DIRT_MAT_ZIL;
	public Material DIRT_MAT_KUZOV;
	public Material ZIL_COLOR;
	public Material ZIL_SKIN;
	public Texture SNOW_TEXTURE_SKIN;
	public Texture GLOSS;
	public AudioClip START_SND_;
	public AudioClip START_SND_2;
	public GameObject start_ui;
	public GameObject _3;
	public GameObject _2;
	public GameObject _1;
	
	public GameObject [] LEVELS;
	public AudioClip WIN_SND;
	public AudioClip CLICK;
	public AudioClip LOSE_SND;
	public AudioClip [] RACING_MUSIC;
	
	public GameObject START_UI;
	public GameObject FINISH_UI;
	public GameObject FALIED_UI;
	public Material STEKLO_RAIN;
	public Material STEKLO_RAIN2;
	public Material DIRT_STEKLO;
	public Material glass;
	public GameObject RAIN_STEKLO;
	public GameObject RAIN_STEKLO2;
	public Texture NORM_STEKLO;
	public Texture SNOW_STEKLO;
	public Texture SNOW_WHEEL;
	public Texture NORM_WHEEL;

	/// <summary>
	/// Season flags shift the level index: season 2 subtracts 22 from ID and season 3 subtracts 44
	/// before LEVELS is indexed.
	/// </summary>
	public static bool SEASON_2;
	public static bool SEASON_3;

	float rain_steklo_alpha;
	public static int ID;
	public static string SKY_WEATHER;
	public static bool FROST_; 
	public static bool SNOW_, SNOW_TIME ;
	public static bool NEW_SKIN;
	/// <summary>
	/// BENZ_ and TIME are fractions from 0 to 1 and are used directly as gauge fill amounts; a
	/// value of 0 means that resource has no limit in this race, so its gauge shows full and never
	/// drains.
	/// </summary>
	public static float BENZ_, TIME, TIME_PO, TIME_ ;
	int rnd_music;
	/// <summary>
	/// Counts from 0 to about 4 during the countdown and is then set to -9999, which Update reads
	/// as the race being under way.
	/// </summary>
	float start_timer;
	float timer;
	int sec;
	int min;
	public static bool FALIED_;
	public static float FROST_LEVEL;
	/// <summary>
	/// Set to 1 after the win or lose clip plays, so the clip is not played again on later frames.
	/// </summary>
	int play_snd;
	public static bool FINISH_;

    public Image BENZIN_IMG;
    public Image TIME_IMG;
    private void Awake()
	{
        FINISH_ = false;
        ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		PARING_MANAGER.SKY_TIME = TRAFFIC_MANAGMENT.SKY_TIME;
		SAT.enabled = false;
        FROST.enabled = false;
		if (FROST_LEVEL > 0) {
			FROST.enabled = true;
			// FROST_LEVEL is divided by 10 in float arithmetic, so a level of 5 gives a maxFrost
			// of 0.5.
			FROST.GetComponent<FrostEffect>().maxFrost = FROST_LEVEL/5/2; 
		}
        
        FALIED_ = false;
		SNOW_TIME = SNOW_TIME;
		TIME = HILL_LEVELS.TIME__;
		BENZ_ = HILL_LEVELS.BENZ__;
		NEW_SKIN = NEW_SKIN;
		FROST_LEVEL = FROST_LEVEL;
		SEASON_2 = SEASON_2;
		SEASON_3 = SEASON_3;
        // ID counts across all seasons, so with SEASON_2 and ID 25 the object LEVELS[3] is
        // activated.
        if (SEASON_2){LEVELS [ID - 22].SetActive(true);}
		if (SEASON_3){LEVELS [ID - 44].SetActive(true);}
		if(!SEASON_3 & !SEASON_2){LEVELS [ID].SetActive(true);}

		// The start-screen icons become fully opaque only for a resource that has a limit.
		if (BENZ_ > 0){BENZ_START.GetComponent<Image>().color = new Color(1,1,1,1);}
		if (TIME > 0){TIME_START.GetComponent<Image>().color = new Color(1,1,1,1);}
	}
	// Use this for initialization
	void Start () {
		


		TOD_Time.SET_HOUR = 1;
		GAME.KUZOV_SELECT = 99;
		RCC_Settings.Instance.useAutomaticGear = true;
		MISSION_MANAGER.IN_MISSION = false;
		// 1.1 is the running time scale, and the pause check in Update compares against exactly
		// 1.1f, so any resume code must restore this same value.
		Time.timeScale = 1.1f;
		GAME.BLUR_UI = false;
		// The stored master volume is multiplied by 10, so a saved 0.05 gives a listener volume of
		// 0.5.
		AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME") *10;
		Camera.main.GetComponent<GUILayer>().enabled = true;
		BLUR.enabled = true;
		UI.SetActive(false);
		
		BRAKE_BUTTON.enabled = false;
		
		ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		// These materials are shared assets, so tint and dirt values left over from an earlier
		// race are reset here before the snow and skin options are applied.
		RUST_KUZOV.color = new Color(0,0,0,0);
		DIRT_MAT_WHEEL.color = new Color(0,0,0,0);
		DIRT_MAT_ZIL.color = new Color(0,0,0,0);
		DIRT_MAT_KUZOV.color = new Color(0,0,0,0);
		ZIL_COLOR.SetColor ("_ReflectColor", new Color (0f, 0.68f, 1f, 1f));
		ZIL_COLOR.color = new Color (0f, 0.68f, 1f, 1f);
		ZIL_COLOR.SetTexture ("_Cube", GLOSS);
		ZIL_SKIN.mainTexture = null;
		ZIL_SKIN.color = new Color(0,0,0,0);
		STEKLO_RAIN.color = new Color(1,1,1,0);
		STEKLO_RAIN2.color = new Color(1,1,1,0);
		DIRT_STEKLO.color = new Color(1,1,1,0);
		glass.color = new Color(1,1,1,0.7f);
		glass.mainTexture = NORM_STEKLO;
		if (SNOW_){glass.mainTexture = SNOW_STEKLO; SNOW_FX.SetActive (true);}
		DIRT_MAT_WHEEL.mainTexture = NORM_WHEEL;
		SNOW_SKIN.SetActive(false);
		OLD_SKIN.SetActive(true);
		// Snow replaces the wheel and glass textures. The NEW_SKIN block runs after it, so its
		// ZIL_SKIN colour wins when both flags are set.
		if (SNOW_TIME) {
			DIRT_MAT_WHEEL.mainTexture = SNOW_WHEEL;
			ZIL_SKIN.color = new Color(1,1,1,0);
			glass.mainTexture = SNOW_STEKLO;
			DIRT_MAT_KUZOV.color = new Color(0,0,0,0);
		}
		if (NEW_SKIN) {
			SNOW_SKIN.SetActive(true);
			OLD_SKIN.SetActive(false);
			ZIL_SKIN.mainTexture = SNOW_TEXTURE_SKIN;
			ZIL_SKIN.color = new Color(1,1,1,1);

		}



		
		// In the editor the choice is keyboard or custom controls; on a device it is mobile touch
		// or custom, depending on GAME.JOYSTICK_ENABLE.
		if (Application.isEditor)
		{
			if(GAME.JOYSTICK_ENABLE == 0)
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
		else if(GAME.JOYSTICK_ENABLE == 0)
		{
			RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;

		}else{

			RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
		}



		int DISTANTS = PlayerPrefs.GetInt("VIEW_DISTANCE");
		// Settings 0 to 3 map to a far clip of 250, 300, 350 or 450, and any other value leaves
		// the camera's own value. The terrain basemap distance is then set 40 short of the far
		// clip, so a far clip of 450 gives 410.
		if (DISTANTS == 0){Camera.main.farClipPlane = 250;}
		if (DISTANTS == 1){Camera.main.farClipPlane = 300;}
		if (DISTANTS == 2){Camera.main.farClipPlane = 350;}
		if (DISTANTS == 3){Camera.main.farClipPlane = 450;}
		Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40;
		
		if (PlayerPrefs.GetInt("NOISE") == 1){Camera.main.GetComponent<UBSimplesNoisePE>().enabled = true;}
		if (PlayerPrefs.GetInt("VINTAGE") == 1){Camera.main.GetComponent<CC_Vintage>().enabled = true;}
		
		// A lower TERRAIN setting gives a higher pixel error, which means a coarser terrain mesh.
		if (PlayerPrefs.GetInt("TERRAIN") == 0){Terrain.activeTerrain.heightmapPixelError = 90f;}
		if (PlayerPrefs.GetInt("TERRAIN") == 1){Terrain.activeTerrain.heightmapPixelError = 30f;}
		if (PlayerPrefs.GetInt("TERRAIN") == 2){Terrain.activeTerrain.heightmapPixelError = 15f;}

		

		// The level's hour, handed over in PARING_MANAGER.SKY_TIME, is the sky's starting hour.
		SKY.GetComponent<TOD_Sky>().Cycle.Hour = PARING_MANAGER.SKY_TIME;
		if (SKY_WEATHER == "CLEAR") {SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear; SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;}
		if (SKY_WEATHER == "CLOUD") {SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear; SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;}
		STEKLO_RAIN.color = new Color(1,1,1,0);
		if (SKY_WEATHER == "RAIN") {
			STEKLO_RAIN.color = new Color(1,1,1,0.3f);
			STEKLO_RAIN2.color = new Color(1,1,1,0.3f);
			WEATHER_CONTROL.WEATHER_STATUS = "RAIN";
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm; SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
			RAIN_FX.SetActive(true);
			RAIN_STEKLO.SetActive (true);
		}
		
		GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");
		START_UI.SetActive(true);
		
	}
	
	public void FINISH_RACE () {
		glass.mainTexture = NORM_STEKLO;
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive(true);
		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		Application.LoadLevel(0);
		
	}
	
	public void START_RACE ()
	{
		TOD_Time.SET_HOUR = 1;
		START_UI.SetActive(false);
		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		BLUR.enabled = false;
		// Gauges start at the budget values, and a budget of 0 is shown as a full gauge.
		BENZIN_IMG.fillAmount = BENZ_;
		TIME_IMG.fillAmount = TIME;
		if (BENZ_ == 0){BENZIN_IMG.fillAmount = 1;}
		if (TIME == 0) {TIME_IMG.fillAmount = 1;}
		// The upper bound of the integer Random.Range is exclusive, so any clip in RACING_MUSIC
		// can be picked.
		rnd_music = Random.Range(0, RACING_MUSIC.Length);
		GetComponent<AudioSource>().clip = RACING_MUSIC[rnd_music];
		GetComponent<AudioSource>().enabled = true;
	}
	void Update () {
		if(BENZ_ > 0)
		{
			// Fuel drops by gasInput/22000 every frame, so holding gasInput at 1 empties a full
			// tank after 22000 frames.
			BENZ_ = BENZ_ - ZIL130.GetComponent<RCC_CarControllerV3>().gasInput/22000f;
			// Fuel below 0.01 counts as empty and fails the race.
			if (BENZ_ < 0.01f & FALIED_ == false){FALIED_ = true;}
			BENZIN_IMG.fillAmount = BENZ_;
			// The gauge turns red once a quarter or less is left.
			if (BENZ_ > 0.25f) {
				BENZIN_IMG.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			}
			else {
				BENZIN_IMG.GetComponent<Image> ().color = new Color (1, 0, 0, 1);
			}
		}
		// The clock starts with the race: start_timer is negative once the countdown is over.
		if(TIME > 0 && start_timer < 0)
		{
			// A full time gauge lasts 400 scaled seconds. At the 1.1 time scale this is about 364
			// real seconds.
			TIME = TIME - Time.deltaTime/400f;
			if (TIME < 0.01f & FALIED_ == false){FALIED_ = true;}
			TIME_IMG.fillAmount = TIME;
			
			if (TIME > 0.25f) {
				TIME_IMG.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			}
			else {
				TIME_IMG.GetComponent<Image> ().color = new Color (1, 0, 0, 1);
			}
		}
		
		
		
		if (SKY_WEATHER == "RAIN"){
			
			Dvorniki.SWITCH = true;
		}
		
		
		// Dirt builds only above speed 30. The shared alpha rises by 1/60 per second, so it goes
		// from 0 to full after 60 seconds of fast driving and is never lowered here.
		if (ZIL130.GetComponent<RCC_CarControllerV3> ().speed > 30) {
			if (SNOW_TIME == false) {DIRT_MAT_KUZOV.color = new Color (1, 1, 1, GAME.ZIL_DIRT_ALPHA);}
			DIRT_MAT_ZIL.color = new Color (1, 1, 1, GAME.ZIL_DIRT_ALPHA);
			DIRT_MAT_WHEEL.color = new Color (1, 1, 1, GAME.ZIL_DIRT_ALPHA); 
			if (GAME.ZIL_DIRT_ALPHA < 1) {GAME.ZIL_DIRT_ALPHA = GAME.ZIL_DIRT_ALPHA + Time.deltaTime/60;}

		}
		// Snow or the new skin keeps the body dirt invisible, which undoes the body tint set just
		// above on the same frame.
		if (SNOW_TIME  || SNOW_FX.activeInHierarchy || NEW_SKIN) {
			DIRT_MAT_KUZOV.color = new Color (1, 1, 1, 0);
		}

		
		
		// Marks this level as 2 and opens the next (1) unless it is done already; FINISH_ is cleared
		// at the end so the unlock and the ad run only once per finish.
		if (FINISH_ == true) { 
			PlayerPrefs.SetInt("HILL"+ID, 2);
			// ID stays advanced after a finish: finishing level 3 sets HILL3 to 2 and HILL4 to 1,
			// and ID becomes 4 for the next load.
			ID = ID + 1; 
			if (PlayerPrefs.GetInt("HILL"+ID) < 2) {PlayerPrefs.SetInt("HILL"+ID, 1);}
			ZIL130.SetActive(false);
			
			if (play_snd == 0){AudioSource.PlayClipAtPoint (WIN_SND, Camera.main.transform.position);play_snd = 1;}
			Camera.main.GetComponent<GUILayer>().enabled = false;
			UI.SetActive(false);
			// The near-zero time scale freezes the race while the overlay UI stays usable.
			Time.timeScale = 0.00001f;
			GAME.BLUR_UI = true;
			BRAKE_BUTTON.enabled = false;
			
			BLUR.enabled = true;
			FINISH_UI.SetActive(true);
			// AppodealAds
			if (MENU_MANAGER.PREMIUM_VERSION == false) {if (Appodeal.canShow(Appodeal.NON_SKIPPABLE_VIDEO)){Appodeal.show(Appodeal.NON_SKIPPABLE_VIDEO);} else {Appodeal.show(Appodeal.INTERSTITIAL);}}
			FINISH_ = false;
			
			
			
		}
		
		// FALIED_ is not cleared, so this block runs again every frame; play_snd is what stops the
		// lose clip from repeating.
		if (FALIED_ == true) { 
			ZIL130.SetActive(false);
			SAT.enabled = true;
			
			if (play_snd == 0){AudioSource.PlayClipAtPoint (LOSE_SND, Camera.main.transform.position);play_snd = 1;}
			Camera.main.GetComponent<GUILayer>().enabled = false;
			UI.SetActive(false);
			Time.timeScale = 0.00001f;
			GAME.BLUR_UI = true;
			BRAKE_BUTTON.enabled = false;
			
			BLUR.enabled = true;
			FALIED_UI.SetActive(true);
		}									
		
		// Pause opens only when no overlay is up, time runs at 1.1, the start and finish screens
		// are hidden and the countdown is over.
		if (GAME.BLUR_UI == false)
		{if (Time.timeScale == 1.1f) {
				if (START_UI.activeInHierarchy == false) {
					if (FINISH_UI.activeInHierarchy == false) {
						if (start_timer < 0){
							if (Input.GetKeyUp(KeyCode.Escape)  || Input.GetButtonUp("BACK"))
							{
								if(RCC_Camera.camera_mod == 1){RCC_Camera.CHANGE_CAM = 1;}
								AudioListener.volume = 0;
								Camera.main.GetComponent<GUILayer>().enabled = false;
								UI.SetActive(false);
								PAUSE_MAIN.SetActive(true);
								PAUSE_UI.SetActive(true);
								Time.timeScale = 0.00001f;
								GAME.BLUR_UI = true;
								BRAKE_BUTTON.enabled = false;
								BLUR.enabled = true;
							}}}}}}
		
		// start_timer rises 1.2 per scaled second. Passing 1, 2 and 3 shows the digits in turn,
		// and each sound plays once because the digit's object is then active. Passing 4 starts
		// the engine and sets start_timer to -9999, which ends this block and lets the time gauge
		// drain.
		if (start_timer < 5)
		{if (START_UI.activeInHierarchy == false) 
			{
				start_timer = start_timer + Time.deltaTime*1.2f;
				if (start_timer > 1){if (_3.activeInHierarchy == false) {start_ui.SetActive(true); _3.SetActive (true); _2.SetActive (false); _1.SetActive (false);AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);}}
				if (start_timer > 2){if (_2.activeInHierarchy == false) {_3.SetActive (true); _2.SetActive (true); _1.SetActive (false);AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);}}
				if (start_timer > 3){if (_1.activeInHierarchy == false) {_3.SetActive (true); _2.SetActive (true); _1.SetActive (true); AudioSource.PlayClipAtPoint (START_SND_2, Camera.main.transform.position);}}
				if (start_timer > 4) {ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = true; UI.SetActive(true); BRAKE_BUTTON.enabled = true;start_timer = -9999; start_ui.SetActive(false);}
			}
		}
	}
	
	public void REALLY_RESTART_ ()
	{
		REALLY_RESTART.SetActive(true);
		PAUSE_MAIN.SetActive (false);
	}
	
	public void REALLY_RESTART_NO ()
	{
		PAUSE_MAIN.SetActive(true);
		REALLY_RESTART.SetActive(false);
	}
	
	public void REALLY_RESTART_YES ()
	{
		if (MENU_MANAGER.PREMIUM_VERSION == false)
		{int rnd = Random.Range(0,3);
			if(rnd == 1){	
				Appodeal.show(Appodeal.INTERSTITIAL);
			}
			if(rnd == 2){	
				Appodeal.show(Appodeal.INTERSTITIAL);
			}
		}
		REALLY_RESTART.SetActive(false);
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive(true);
		// ID is unchanged, so the same level loads again.
		Application.LoadLevel("CLIMB");
	}
	
	public void REALLY_MENU_ ()
	{
		PAUSE_MAIN.SetActive (false);
		REALLY_QUIT.SetActive(true);
	}
	
	public void REALLY_MENU_NO ()
	{
		PAUSE_MAIN.SetActive (true);
		REALLY_QUIT.SetActive(false);
	}
	
	public void REALLY_MENU_YES () //Верно выход из игры в главное  меню
	{
		// The glass texture may have been swapped for snow, so it is set back to normal before
		// scene 0 loads, as FINISH_RACE does.
		glass.mainTexture = NORM_STEKLO;
		REALLY_QUIT.SetActive(false);
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive(true);
		Application.LoadLevel(0);
	}
	
	public void RESUME_GAME ()
	{
		// Restores the exact 1.1 time scale the pause check in Update expects. PAUSE_MAIN is left
		// active so the next pause opens on the main panel.
		AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME") *10;
		Camera.main.GetComponent<GUILayer>().enabled = true;
		Time.timeScale = 1.1f;
		GAME.BLUR_UI = false;
		UI.SetActive(true);
		PAUSE_MAIN.SetActive (true);
		
		PAUSE_UI.SetActive(false);
		BRAKE_BUTTON.enabled = true;
		BLUR.enabled = false;
	}
}
