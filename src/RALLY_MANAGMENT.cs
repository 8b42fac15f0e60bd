/*
 * Sets up and runs one rally race scene. Awake picks snow or summer terrain and car textures from
 * SNOW_ACTIVE. Start applies saved graphics and view settings, turns on the level's season
 * objects, sets weather and controls, and writes the medal time labels, then leaves the start
 * panel showing with the engine off. Once START_RACE hides that panel, Update runs a countdown
 * that starts the engine, then counts race seconds and RACING_MANAGMENT checkpoint signals until
 * the count reaches CHECKPOINT_ALL. At that point it shows the finish panel with a medal chosen
 * from all_time. Start reads the static fields, so they must hold their values before it runs.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class RALLY_MANAGMENT : MonoBehaviour 
{
	/// <summary>
	/// Compared with "CLEAR", "CLOUD", "SNOW" and "RAIN". Any other value leaves the weather
	/// component unchanged and turns on no rain effects.
	/// </summary>
	public static string SKY_WEATHER;

	/// <summary>
	/// Medal limits in whole seconds. A finish earns a medal when all_time is at or below its
	/// limit, because all_time counts whole seconds and is tested with &lt; limit + 1. For example,
	/// GOLD_TIME 170 accepts 170 s.
	/// </summary>
	public static int GOLD_TIME;
	public static int SILVER_TIME;
	public static int BRONZE_TIME;

	/// <summary>
	/// Level index. Values 0–20 pick SEASON_1_LEVELS[ID] and 21–41 pick SEASON_2_LEVELS[ID - 21];
	/// for example, 25 picks element 4. It also keys the saved "RALLY_MEDAL"+ID and the unlock
	/// "RALLY"+(ID+1).
	/// </summary>
	public static int ID;
	/// <summary>
	/// When above 41, Start copies this into ID, so it then keys the saved medal and unlock.
	/// </summary>
	public static int ID2;

	/// <summary>
	/// A value of 1 makes Awake use the snow terrain and textures; any other value uses the summer
	/// ones.
	/// </summary>
	public static int SNOW_ACTIVE;
	public GameObject SNOW_FX;
	public GameObject TERR;
	public GameObject SNOW_TERR;

	//canvas
	public GameObject CANVAS_OLD;
	public GameObject CANVAS_NEW;

	/// <summary>
	/// When set, Awake forces sky hour 12, and Start skips level activation and uses clear weather
	/// with medal times of 170, 180 and 190 s.
	/// </summary>
	public bool	DEV_MODE;

	//pause menu
	public GameObject RESTART_MORE;
	public GameObject PAUSE_UI;
	public GameObject PAUSE_MAIN;
	public GameObject REALLY_QUIT;
	public GameObject REALLY_RESTART;

	/// <summary>
	/// On while the start, pause or finish panel shows and off while driving. Update's finish check
	/// also needs it off, so it acts as a one-shot guard.
	/// </summary>
	public BlurOptimized BLUR;

	public GameObject ZIL130;
	public GameObject UI;

	public Image BRAKE_BUTTON;

	public Material RUST_KUZOV;
	public Material DIRT_MAT_WHEEL;
	public Material DIRT_MAT_ZIL;
	public Material DIRT_MAT_KUZOV;

	public Material ZIL_COLOR;
	public Material ZIL_SKIN;
	public Texture GLOSS;

	//START RALLY GAME
	public AudioClip START_SND_;
	public AudioClip START_SND_2;
	public GameObject start_ui;
	public GameObject _3;
	public GameObject _2;
	public GameObject _1;
	/// <summary>
	/// Countdown clock. It rises from 0 once START_UI is hidden, and is set to -999 after the
	/// countdown; a negative value is what lets the race timer run and allows pausing.
	/// </summary>
	float start_timer;

	//seasons
	public GameObject SEASON_1;
	public GameObject SEASON_2;
	public GameObject SEASON_3;
	public GameObject[] SEASON_1_LEVELS;
	public GameObject[] SEASON_2_LEVELS;
	public GameObject[] SEASON_3_LEVELS;

	//music
	public AudioClip WIN_SND;
	public AudioClip  CLICK;
	public AudioClip LOSE_SND;
	public AudioClip[] RACING_MUSIC;
	int rnd_music;

	//погода
	public GameObject NIGHT_AMB;
	public GameObject DAY_AMB;

	public GameObject SKY;

	public GameObject RAIN;
	public Material STEKLO_RAIN;
	public Material STEKLO_RAIN2;
	public Material DIRT_STEKLO;
	public Material glass;
	public GameObject RAIN_STEKLO;
	public GameObject RAIN_STEKLO2;
	float rain_steklo_alpha;
	public GameObject[] RAIN_WHEEL;



	public GameObject START_UI;
	public GameObject FINISH_UI;
	//medal
	int medal_time;
	public Text GOLD_TIME_;
	public Text SIVLER_TIME_;
	public Text BRONZE_TIME_;
	/// <summary>
	/// Collects deltaTime. Each time it passes 1, it adds one second to sec and all_time and resets
	/// to 0, dropping the fraction.
	/// </summary>
	float timer;
	int sec;
	int min;
	public Text TIME;
	//CHECKPOINTS
	public Text CHECKPOINT_TEXT;
	public Image CHECKPOINT_IMG;
	/// <summary>
	/// Number of checkpoint signals needed to finish. It is also the denominator of the progress
	/// fill.
	/// </summary>
	public static int CHECKPOINT_ALL;
	int checkpoint;
	public GameObject CHECKPOINT_EFFECT;

	//MEDAL
	public Sprite GOLD_MEDAL;
	public Sprite SILVER_MEDAL;
	public Sprite BRONZE_MEDAL;
	public Sprite NONE_MEDAL;
	public Image MEDAL;

	//finish stats
	float all_time;
	public Text FINISH_TEXT;
	public Text FINISH_NAGR;
	public Text FINISH_TIME;
	public Image FINISH_MEDAL;
	public Image FINISH_MEDAL1;
	public Image FINISH_MEDAL2;

	/// <summary>
	/// Windshield dirt and water overlay alphas. Update raises them from 0 toward 1, and they fade
	/// at 1/6 per second.
	/// </summary>
	float dirt;
	float rain;

	public GameObject SNOW_MAP;

	public Texture SUMMER_STEKLO;
	public Texture SNOW_STEKLO;
	public Material STEKLO_NORM;

	public Texture NORM_KUZOV;
	public Texture NORM_PRICEP;

	public Texture SNOW_KUZOV;
	public Texture SNOW_PRICEP;

	public Material MAT_ZIL;

	public Texture NORM_WHEEL;
	public Texture SNOW_WHEEL;




	/// <summary>
	/// Hiding START_UI is what lets Update's countdown begin, since the countdown only advances
	/// while that panel is inactive.
	/// </summary>
	public void START_RACE()
	{
		START_UI.SetActive (false);
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		BLUR.enabled = false;
	}

	/// <summary>
	/// Runs before Start in Unity, so the terrain, textures and MAP_CHANGER.CURRENT_MAP_SNOW are
	/// already set when Start reads them. The textures are assigned to Material assets, so every
	/// renderer that shares them changes too.
	/// </summary>
	void Awake()
	{
		if (DEV_MODE) 
		{
			// Start later copies this hour into the sky.
			PARING_MANAGER.SKY_TIME = 12;
		}

		if (SNOW_ACTIVE == 1) {
			STEKLO_NORM.mainTexture = SNOW_STEKLO;
			DIRT_MAT_WHEEL.mainTexture = SNOW_WHEEL;
			DIRT_MAT_ZIL.mainTexture = SNOW_KUZOV;
			DIRT_MAT_KUZOV.mainTexture = SNOW_PRICEP;
			SKY.GetComponent<TOD_Sky> ().SET_LIGHT_SNOW ();

			SNOW_TERR.SetActive (true);
			// Only one of the two terrains is kept; summer destroys SNOW_TERR instead.
			Destroy (TERR);

			MAP_CHANGER.CURRENT_MAP_SNOW = true;

			// The snow map is spawned at a fixed world position with this object's rotation.
			GameObject NEW_SNOW_MAP = Instantiate (SNOW_MAP, new Vector3 (2827.04f, 333.11f, 1678.35f), transform.rotation) as GameObject;

			SKY.GetComponent<TOD_Sky> ().SET_LIGHT_SNOW ();
		} else 
		{
			Destroy (SNOW_TERR);
			DIRT_MAT_KUZOV.mainTexture = NORM_PRICEP;
			DIRT_MAT_ZIL.mainTexture = NORM_KUZOV;
			STEKLO_NORM.mainTexture = SUMMER_STEKLO;
			DIRT_MAT_WHEEL.mainTexture = NORM_WHEEL;

			SKY.GetComponent<TOD_Sky> ().SET_LIGHT_SUMMER ();

			//КАРТА СТАНДАРТНАЯ
			MAP_CHANGER.CURRENT_MAP_SNOW = false;
		}
	}

	/// <summary>
	/// Swaps to the other canvas and loads the scene at build index 0.
	/// </summary>
	public void FINISH_RACE()
	{
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive (true);
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Applies the player's saved settings and the level data, then freezes the scene at the start
	/// panel with the engine off until START_RACE and the countdown.
	/// </summary>
	void Start(){

		
		RCC_Settings.Instance.useAutomaticGear = true;

		checkpoint = 0;
		MEDAL.sprite = GOLD_MEDAL;

		// GRAPHICS_PROFILE 0 syncs to every second vblank without a frame cap, 1 turns vSync off
		// and caps at 45 fps, and 2 syncs to every vblank. Other values leave the settings alone,
		// and in the editor the block further down overrides this.
		if (PlayerPrefs.GetInt ("GRAPHICS_PROFILE") == 0) 
		{
			QualitySettings.vSyncCount = 2;
			Application.targetFrameRate = -1;
		}
		if (PlayerPrefs.GetInt ("GRAPHICS_PROFILE") == 1) 
		{
			QualitySettings.vSyncCount = 0;
			Application.targetFrameRate = 45;
		}
		if (PlayerPrefs.GetInt ("GRAPHICS_PROFILE") == 2) 
		{
			QualitySettings.vSyncCount = 1;
			Application.targetFrameRate = -1;
		}

		if (DEV_MODE == false) 
		{

		
			SEASON_1.SetActive (false);
			SEASON_2.SetActive (false);
			SEASON_3.SetActive (false);

			SEASON_1.SetActive (false);
			SEASON_2.SetActive (false);
			SEASON_3.SetActive (false);


			// `&` on two bools gives the same result as `&&` here. The level arrays must be long
			// enough for the chosen index.
			if (ID < 21) 
			{
				SEASON_1.SetActive (true);
				SEASON_1_LEVELS [ID].SetActive (true);
			}
			if (ID < 42 & ID > 20) 
			{
				SEASON_2.SetActive (true);
				SEASON_2_LEVELS [ID - 21].SetActive (true);
			}
			if (ID2 > 41)
			{
				ID = ID2;
			}
		}

		if (DEV_MODE) 
		{
			SKY_WEATHER = "CLEAR";

			GOLD_TIME = 170;
			SILVER_TIME = 180;
			BRONZE_TIME = 190;
		}

		//VIEW
		if (PlayerPrefs.GetInt ("VIEW_DISTANCE") == 0) 
		{
			Camera.main.farClipPlane = 180; 
		}
		if (PlayerPrefs.GetInt ("VIEW_DISTANCE") == 1) 
		{
			Camera.main.farClipPlane = 240; 

		}
		if (PlayerPrefs.GetInt ("VIEW_DISTANCE") == 2) 
		{
			Camera.main.farClipPlane = 300; 

		}
		if (PlayerPrefs.GetInt ("VIEW_DISTANCE") == 3) 
		{
			Camera.main.farClipPlane = 400;

		}
			
		// The terrain switches to its low-detail basemap 40 units inside the far plane; for
		// example, 240 gives 200.
		Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40;



		//эффекты фоток
		if (PlayerPrefs.GetInt ("NOISE") == 1) 
		{
			Camera.main.GetComponent<UBSimplesNoisePE> ().enabled = true;
		}

		//эффекты фоток
		if (PlayerPrefs.GetInt ("VINTAGE") == 1) 
		{
			Camera.main.GetComponent<CC_Vintage> ().enabled = true;
		}


		//ТЕРРАИНЫ
		if (PlayerPrefs.GetInt ("TERRAIN") == 0) 
		{
			Terrain.activeTerrain.heightmapPixelError = 150;
		}
		if (PlayerPrefs.GetInt ("TERRAIN") == 1) 
		{
			Terrain.activeTerrain.heightmapPixelError = 50;
		}
		if (PlayerPrefs.GetInt ("TERRAIN") == 2) 
		{
			Terrain.activeTerrain.heightmapPixelError = 25;
		}

		GAME.LANGUAGE = PlayerPrefs.GetString ("LANGUAGE");

		// The integer Random.Range excludes its upper bound, so any clip can be picked. An empty
		// array would make the index throw.
		rnd_music = Random.Range (0, RACING_MUSIC.Length);
		this.gameObject.GetComponent<AudioSource> ().clip = RACING_MUSIC [rnd_music];
		this.gameObject.GetComponent<AudioSource> ().enabled = true;

		// All windshield overlays start fully transparent; only the plain glass keeps 0.7 alpha.
		STEKLO_RAIN.color = new Color (1, 1, 1, 0);
		STEKLO_RAIN2.color = new Color (1, 1, 1, 0);
		DIRT_STEKLO.color = new Color (1, 1, 1, 0);
		glass.color = new Color (1, 1, 1, 0.7f);

		// The level's hour, handed over in PARING_MANAGER.SKY_TIME, is the sky's starting hour.
		SKY.GetComponent<TOD_Sky> ().Cycle.Hour = PARING_MANAGER.SKY_TIME;

		if (SKY_WEATHER == "CLEAR") 
		{
			SKY.GetComponent<TOD_Weather> ().Weather = TOD_WeatherType.Clear;
			SKY.GetComponent<TOD_Weather> ().Clouds = TOD_CloudType.Few;
		}
		if (SKY_WEATHER == "CLOUD") 
		{
			SKY.GetComponent<TOD_Weather> ().Weather = TOD_WeatherType.Clear;
			SKY.GetComponent<TOD_Weather> ().Clouds = TOD_CloudType.Overcast;
		}

		if (SKY_WEATHER == "SNOW") 
		{
			SNOW_FX.SetActive (true);
		}

		// Clears the rain overlay again, so only RAIN weather leaves it visible from the start.
		STEKLO_RAIN.color = new Color (1, 1, 1, 0);

		if (SKY_WEATHER == "RAIN") 
		{
			STEKLO_RAIN.color = new Color (1, 1, 1, 0.4f);
			STEKLO_RAIN2.color = new Color (1, 1, 1, 0.4f);

			WEATHER_CONTROL.WEATHER_STATUS = "RAIN";

			SKY.GetComponent<TOD_Weather> ().Weather = TOD_WeatherType.Storm;
			SKY.GetComponent<TOD_Weather> ().Clouds = TOD_CloudType.Few;

			RAIN.SetActive (true);
		}
			
		RAIN_STEKLO.SetActive (true);

		// GAME.JOYSTICK_ENABLE 0 selects keyboard in the editor and touch on devices; any other
		// value selects the custom controller.
		if (Application.isEditor) 
		{

			if (GAME.JOYSTICK_ENABLE == 0) 
			{
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Keyboard;

			} else 
			{
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
			}
			QualitySettings.vSyncCount = 1;
			Application.targetFrameRate = -1;


		} else 
		{
			if (GAME.JOYSTICK_ENABLE == 0)
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
			else
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
		}

		MISSION_MANAGER.IN_MISSION = true;

		// The pause check in Update requires exactly 1.1, and RESUME_GAME restores the same value.
		Time.timeScale = 1.1f;

		GAME.BLUR_UI = false;
		// The saved master volume is scaled by 10 before use.
		AudioListener.volume = PlayerPrefs.GetFloat ("MASTER_VOLUME") * 10;
		Camera.main.GetComponent<GUILayer> ().enabled = true;

		// The scene opens blurred with the driving UI hidden and the engine off; the countdown in
		// Update turns these back on.
		BLUR.enabled = true;
		UI.SetActive (false);
		BRAKE_BUTTON.enabled = false;
		ZIL130.GetComponent<RCC_CarControllerV3> ().engineRunning = false;


		// Rust and dirt start at zero alpha; off-road driving in Update fades the dirt in.
		RUST_KUZOV.color = new Color (0, 0, 0, 0);

		DIRT_MAT_WHEEL.color = new Color (0, 0, 0, 0);
		DIRT_MAT_ZIL.color = new Color (0, 0, 0, 0);
		DIRT_MAT_KUZOV.color = new Color (0, 0, 0, 0);

		ZIL_COLOR.SetColor ("_ReflectColor", new Color (0, 0.68f, 1, 1));
		ZIL_COLOR.color = new Color (0, 0.68f, 1, 1);
		ZIL_COLOR.SetTexture ("_Cube", GLOSS);

		ZIL_SKIN.mainTexture = null;
		ZIL_SKIN.color = new Color (0, 0, 0, 0);
		//GOLD
		if (GOLD_TIME < 60) 
		{
			GOLD_TIME_.text = "00:"+GOLD_TIME;
		}
		else
		{
			if (GOLD_TIME > 59) 
			{
				medal_time = GOLD_TIME - 60;
				if (GOLD_TIME < 70) {
					GOLD_TIME_.text = "01:0" + medal_time;
				} else {
					GOLD_TIME_.text = "01:" + medal_time;
				}
			}
			if (GOLD_TIME > 119) 
			{
				medal_time = GOLD_TIME - 120;
				if (GOLD_TIME < 130) {
					GOLD_TIME_.text = "02:0" + medal_time;
				} else {
					GOLD_TIME_.text = "02:" + medal_time;
				}
			}
			if (GOLD_TIME > 179) 
			{
				medal_time = GOLD_TIME - 180;
				if (GOLD_TIME < 190) {
					GOLD_TIME_.text = "03:0" + medal_time;
				} else {
					GOLD_TIME_.text = "03:" + medal_time;
				}
			}
			if (GOLD_TIME > 239) 
			{
				medal_time = GOLD_TIME - 240;
				if (GOLD_TIME < 250) {
					GOLD_TIME_.text = "04:0" + medal_time;
				} else {
					GOLD_TIME_.text = "04:" + medal_time;
				}
			}
		}



		//SILVER
		if (SILVER_TIME < 60) 
		{
			SIVLER_TIME_.text = "00:"+SILVER_TIME;
		}
		else
		{
			if (SILVER_TIME > 59) 
			{
				medal_time = SILVER_TIME - 60;
				if (SILVER_TIME < 70) {
					SIVLER_TIME_.text = "01:0" + medal_time;
				} else {
					SIVLER_TIME_.text = "01:" + medal_time;
				}
			}
			if (SILVER_TIME > 119) 
			{
				medal_time = SILVER_TIME - 120;
				if (SILVER_TIME < 130) {
					SIVLER_TIME_.text = "02:0" + medal_time;
				} else {
					SIVLER_TIME_.text = "02:" + medal_time;
				}
			}
			if (SILVER_TIME > 179) 
			{
				medal_time = SILVER_TIME - 180;
				if (SILVER_TIME < 190) {
					SIVLER_TIME_.text = "03:0" + medal_time;
				} else {
					SIVLER_TIME_.text = "03:" + medal_time;
				}
			}
			if (SILVER_TIME > 239) 
			{
				medal_time = SILVER_TIME - 240;
				if (SILVER_TIME < 250) {
					SIVLER_TIME_.text = "04:0" + medal_time;
				} else {
					SIVLER_TIME_.text = "04:" + medal_time;
				}
			}
		}


		//BRONZE
		if (BRONZE_TIME < 60) 
		{
			BRONZE_TIME_.text = "00:"+BRONZE_TIME;
		}
		else
		{
			if (BRONZE_TIME > 59) 
			{
				medal_time = BRONZE_TIME - 60;
				if (BRONZE_TIME < 70) {
					BRONZE_TIME_.text = "01:0" + medal_time;
				} else {
					BRONZE_TIME_.text = "01:" + medal_time;
				}
			}
			if (BRONZE_TIME > 119) 
			{
				medal_time = BRONZE_TIME - 120;
				if (BRONZE_TIME < 130) {
					BRONZE_TIME_.text = "02:0" + medal_time;
				} else {
					BRONZE_TIME_.text = "02:" + medal_time;
				}
			}
			if (BRONZE_TIME > 179) 
			{
				medal_time = BRONZE_TIME - 180;
				if (BRONZE_TIME < 190) {
					BRONZE_TIME_.text = "03:0" + medal_time;
				} else {
					BRONZE_TIME_.text = "03:" + medal_time;
				}
			}
			if (BRONZE_TIME > 239) 
			{
				medal_time = BRONZE_TIME - 240;
				if (BRONZE_TIME < 250) {
					BRONZE_TIME_.text = "04:0" + medal_time;
				} else {
					BRONZE_TIME_.text = "04:" + medal_time;
				}
			}
		}



		//CHECKPOINT

		RACING_MANAGMENT.checkpoint = 0;
		// Shows the start panel and empties the progress bar until START_RACE is pressed.
		START_UI.SetActive (true);
		CHECKPOINT_IMG.GetComponent<Image> ().fillAmount = 0;




		if (GAME.LANGUAGE == "RUSSIAN") 
		{
			CHECKPOINT_TEXT.GetComponent<Text> ().text = "Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL;

		}
		else
		{
			CHECKPOINT_TEXT.GetComponent<Text> ().text = "Checkpoint " + checkpoint + " / " + CHECKPOINT_ALL;

		}

	}


	/// <summary>
	/// Each frame: finishes the race once, counts checkpoint signals, runs the race clock and the
	/// countdown, handles pausing, and updates windshield, dirt, rain and ambient effects.
	/// </summary>
	void Update()
	{


		// Runs at most once per race, because it needs the finish panel inactive and the blur off,
		// and it turns both on.
		if (FINISH_UI.activeInHierarchy == false) 
		{

			if (checkpoint == CHECKPOINT_ALL) 
			{
				if (BLUR.enabled == false) 
				{
					BLUR.enabled = true;
					this.gameObject.GetComponent<AudioSource> ().enabled = false;

					if (sec > 9) 
					{
						FINISH_TIME.text = "0" + min + ":" + sec;
					}
					else
					{
						FINISH_TIME.text = "0" + min + ":0" + sec;
					}




					// The medal tests do not exclude each other. A faster time passes bronze, then
					// silver, then gold, and each later block overwrites the sprites and text. For
					// example, 175 s with limits 170/180/190 ends on silver.
					if (all_time < BRONZE_TIME + 1) 
					{


						// Unlocks the next level by its index.
						int last_id = ID + 1;

						PlayerPrefs.SetInt ("RALLY" + last_id, 1);

						// Saved medals are stored lower-is-better (1 gold, 2 silver, 3 bronze) and
						// are only written when the stored value is higher.
						if (PlayerPrefs.GetInt ("RALLY_MEDAL" + ID) > 3) 
						{

							PlayerPrefs.SetInt ("RALLY_MEDAL" + ID, 3);
							PlayerPrefs.Save ();
						}

						AudioSource.PlayClipAtPoint (WIN_SND, Camera.main.transform.position);

						FINISH_MEDAL.sprite = BRONZE_MEDAL;
						FINISH_MEDAL1.sprite = BRONZE_MEDAL;
						FINISH_MEDAL2.sprite = BRONZE_MEDAL;
						if (GAME.LANGUAGE == "RUSSIAN") 
						{
							FINISH_TEXT.text = "ТРЕТЬЕ МЕСТО";
							FINISH_NAGR.text = "Поздравляем!" + "                                                                                                                  " + "Вы выиграли БРОНЗОВУЮ НАГРАДУ!";
						}
						else
						{
							FINISH_TEXT.text = "THIRD PLACE";
							FINISH_NAGR.text = "Congratulations!" + "                                                                                                              " + "You won the the BRONZE MEDAL!";
						}

						// Non-premium players get an ad, falling back to a second type when
						// Appodeal.canShow rejects the first.
						if (MENU_MANAGER.PREMIUM_VERSION == false) 
						{

							if (Appodeal.canShow (128)) 
							{
								Appodeal.show (128);
							} else 
							{
								Appodeal.show (3);
							}
						}

					}

					if (all_time < SILVER_TIME + 1) 
					{

						int last_id = ID + 1;

						PlayerPrefs.SetInt ("RALLY" + last_id, 1);


						if (PlayerPrefs.GetInt ("RALLY_MEDAL" + ID) > 2) 
						{

							PlayerPrefs.SetInt ("RALLY_MEDAL" + ID, 2);
							PlayerPrefs.Save ();
						}
						AudioSource.PlayClipAtPoint (WIN_SND, Camera.main.transform.position);


						FINISH_MEDAL.sprite = SILVER_MEDAL;
						FINISH_MEDAL1.sprite = SILVER_MEDAL;
						FINISH_MEDAL2.sprite = SILVER_MEDAL;

						if (GAME.LANGUAGE == "RUSSIAN") 
						{
							FINISH_TEXT.text = "ВТОРОЕ МЕСТО";
							FINISH_NAGR.text = "Поздравляем!"+"                                                                                                                "+"Вы получили СЕРЕБРЯННУЮ НАГРАДУ!";
						}
						else
						{
							FINISH_TEXT.text = "SECOND PLACE";
							FINISH_NAGR.text = "Congratulations!"+"                                                                                                               "+"You won the SILVER MEDAL!";
						}

						if (MENU_MANAGER.PREMIUM_VERSION == false) 
						{

							if (Appodeal.canShow (128)) 
							{
								Appodeal.show (128);
							} else 
							{
								Appodeal.show (3);
							}
						}
					}

					if (all_time < GOLD_TIME + 1) 
					{
						int last_id = ID + 1;

						PlayerPrefs.SetInt ("RALLY" + last_id, 1);


						if (PlayerPrefs.GetInt ("RALLY_MEDAL" + ID) > 1) 
						{

							PlayerPrefs.SetInt ("RALLY_MEDAL" + ID, 1);
							PlayerPrefs.Save ();
						}

						AudioSource.PlayClipAtPoint (WIN_SND, Camera.main.transform.position);


						FINISH_MEDAL.sprite = GOLD_MEDAL;
						FINISH_MEDAL1.sprite = GOLD_MEDAL;
						FINISH_MEDAL2.sprite = GOLD_MEDAL;
						if (GAME.LANGUAGE == "RUSSIAN") 
						{
							FINISH_TEXT.text = "ПЕРВОЕ МЕСТО";
							FINISH_NAGR.text = "Поздравляем!" + "                                                                                                                   " + "Вы получили ЗОЛОТУЮ НАГРАДУ!";
						}
						else
						{
							FINISH_TEXT.text = "FIRST PLACE";
							FINISH_NAGR.text = "Congratulations!" + "                                                                                                               " + "You won the GOLD MEDAL!";
						}


						if (MENU_MANAGER.PREMIUM_VERSION == false) 
						{
							if (Appodeal.canShow (128)) 
							{
								Appodeal.show (128);
							} else 
							{
								Appodeal.show (3);
							}
						}
					}

					// Slower than bronze: no medal, a lose sound and the restart panel.
					if (all_time > BRONZE_TIME) 
					{
						AudioSource.PlayClipAtPoint (LOSE_SND, Camera.main.transform.position);

						FINISH_MEDAL.sprite = NONE_MEDAL;
						FINISH_MEDAL1.sprite = NONE_MEDAL;
						FINISH_MEDAL2.sprite = NONE_MEDAL;



						RESTART_MORE.SetActive (true);

						if (GAME.LANGUAGE == "RUSSIAN") 
						{
							FINISH_TEXT.text = "ПОСЛЕДНЕЕ МЕСТО";
							FINISH_NAGR.text = "К сожалению вы остались без награды...";
						}
						else
						{
							FINISH_TEXT.text = "LAST PLACE";
							FINISH_NAGR.text = "Unfortunately you were left without a medal ...";
						}
					}



					ZIL130.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
					UI.SetActive (false);
					BRAKE_BUTTON.enabled = false;

					FINISH_UI.SetActive (true);

					// Slows the scene behind the finish panel. It also blocks pausing, which needs
					// a time scale of 1.1.
					Time.timeScale = 0.1f;
				}
			}
		}


		// The RACING_MANAGMENT flags are signals cleared right after counting, so each one adds
		// exactly one checkpoint. The finish line counts as one but shows no effect. For example,
		// 3 of 6 fills the bar to 0.5.
		if (RACING_MANAGMENT.in_checkpoint == true || RACING_MANAGMENT.FINISH_LINE == 1) 
		{
			if (RACING_MANAGMENT.FINISH_LINE == 0) 
			{
				CHECKPOINT_EFFECT.SetActive(true);
			}
			checkpoint += 1;

			CHECKPOINT_IMG.GetComponent<Image> ().fillAmount = (float)checkpoint / (float)CHECKPOINT_ALL;

			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CHECKPOINT_TEXT.GetComponent<Text> ().text = "Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL;

			}
			else
			{
				CHECKPOINT_TEXT.GetComponent<Text> ().text = "Checkpoint " + checkpoint + " / " + CHECKPOINT_ALL;

			}

			RACING_MANAGMENT.FINISH_LINE = 0;
			RACING_MANAGMENT.in_checkpoint = false;

		}


		//таймер
		if (start_timer < 0) 
		{
			timer += Time.deltaTime;
		}



		if (timer > 1) 
		{
			sec += 1;
			all_time += 1;


			// Tested from worst to best so the best medal still reachable wins. For example, 185 s
			// with limits 170/180/190 shows bronze.
			if (all_time > BRONZE_TIME) 
			{
				MEDAL.sprite = NONE_MEDAL;
			}
			if (all_time < BRONZE_TIME + 1) 
			{
				MEDAL.sprite = BRONZE_MEDAL;
			}

			if (all_time < SILVER_TIME + 1) 
			{
				MEDAL.sprite = SILVER_MEDAL;
			}

			if (all_time < GOLD_TIME + 1) 
			{
				MEDAL.sprite = GOLD_MEDAL;
			}




			if (sec > 59) 
			{
				sec = 0;
				min += 1;
			}

			timer = 0;
		}
		// Formatted as 0m:ss with the minute padded by one zero.
		if (sec > 9) 
		{
			TIME.text = "0" + min + ":" + sec;
		}
		else
		{
			TIME.text = "0" + min + ":0" + sec;
		}


		//показ паузы
		if (GAME.BLUR_UI == false) 
		{
			
			if (Time.timeScale == 1.1f) 
			{
				if (START_UI.activeInHierarchy == false) 
				{
					if (FINISH_UI.activeInHierarchy == false) 
					{
						if (start_timer < 0) 
						{
							
							if (Input.GetKeyUp (KeyCode.Escape) || Input.GetButtonUp ("BACK")) 
							{
								if (RCC_Camera.camera_mod == 1) 
								{
									RCC_Camera.CHANGE_CAM = 1;
								}
								AudioListener.volume = 0;
								Camera.main.GetComponent<GUILayer> ().enabled = false;
								UI.SetActive (false);
								PAUSE_MAIN.SetActive (true);
								PAUSE_UI.SetActive (true);
								Time.timeScale = 0.00001f;
								GAME.BLUR_UI = true;
								BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
								BLUR.enabled = true;

							}
						}
					}
				}
			}
		}

		// start_timer grows at 1.2 × deltaTime. Past 1 it shows "3", past 2 "2" and past 3 "1",
		// each with a sound; the activeInHierarchy guards let each step fire once. Past 4 the
		// engine and UI turn on.
		if (start_timer < 5) 
		{
			if (START_UI.activeInHierarchy == false) 
			{
				start_timer += Time.deltaTime * 1.2f;

				if (start_timer > 1) 
				{
					if (_3.activeInHierarchy == false) 
					{
						start_ui.SetActive (true);
						_3.SetActive (true);
						_2.SetActive (false);
						_1.SetActive (false);


						AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);
					}
				}
				if (start_timer > 2) 
				{
					if (_2.activeInHierarchy == false) 
					{
						_3.SetActive (true);
						_2.SetActive (true);
						_1.SetActive (false);

						AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);
					}
				}
				if (start_timer > 3) 
				{
					if (_1.activeInHierarchy == false) 
					{
						_3.SetActive (true);
						_2.SetActive (true);
						_1.SetActive (true);


						AudioSource.PlayClipAtPoint (START_SND_2, Camera.main.transform.position);
					}
				}
				if (start_timer > 4) 
				{
					ZIL130.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
					UI.SetActive (true);
					BRAKE_BUTTON.enabled = true;
					start_ui.SetActive (false);

					// Far below zero, the value that the race clock and pause check look for.
					start_timer = -999;
				}
			}
		}

		// Outside RAIN weather the rain overlay follows the fading rain value; in RAIN weather it
		// keeps the alpha set in Start.
		if (SKY_WEATHER != "RAIN") 
		{
			STEKLO_RAIN.color = new Color (1, 1, 1, rain);
		}
		DIRT_STEKLO.color = new Color (1, 1, 1, dirt);

		// Fading at 1/6 per second clears a full overlay in about 6 s. Dvorniki.SWITCH ends up
		// with the rain test's result, and RAIN weather below sets it true.
		if (dirt > 0) 
		{
			Dvorniki.SWITCH = true;
			dirt -= Time.deltaTime / 6;
		} else 
		{
			Dvorniki.SWITCH = false;
		}

		if (rain > 0) 
		{
			Dvorniki.SWITCH = true;
			rain -= Time.deltaTime / 6;
		} 
		else 
		{
			Dvorniki.SWITCH = false;
		}

		// Inside a DIRT_ZONE, dirt builds at 1 per second up to about 1.
		if (DIRT_ZONE.GRAZZ) 
		{
			if (dirt < 1) 
			{
				dirt += Time.deltaTime * 1;
			}
		}




		//оффроад
		if (WEATHER_CONTROL.IN_OFFROAD == 1) 
		{
			DIRT_MAT_KUZOV.color = new Color (1, 1, 1, GAME.ZIL_DIRT_ALPHA);
			DIRT_MAT_ZIL.color = new Color (1, 1, 1, GAME.ZIL_DIRT_ALPHA);
			DIRT_MAT_WHEEL.color = new Color (1, 1, 1, GAME.ZIL_DIRT_ALPHA);
			if (GAME.ZIL_DIRT_ALPHA < 1)
				GAME.ZIL_DIRT_ALPHA += Time.deltaTime / 30;
		}


		//water
		if (WATER_CONTROL2.IN_WATER2 || WATER_CONTROL.IN_WATER || WATER_CONTROL1.IN_WATER1) 
		{
			rain = 1;
			STEKLO_RAIN.color = new Color (1, 1, 1, rain);
		}

		//погода рейн
		if (SKY_WEATHER == "RAIN") 
		{
			// HIDE_R 1 hides the rain particles. Wheel spray shows only above speed 20 on-road,
			// and RAIN_WHEEL must hold at least 4 objects.
			Dvorniki.SWITCH = true;

			if (hide_RAIN.HIDE_R == 1) 
			{
				
				if (rain_steklo_alpha > 0.2f) 
				{
					rain_steklo_alpha -= Time.deltaTime * 2;
				}

				RAIN.SetActive (false);
			} 
			else 
			{

				RAIN.SetActive (true);
			}


			if (RCC_CarControllerV3.CAR_SPEED > 20 & WEATHER_CONTROL.IN_OFFROAD == 0) 
			{
				RAIN_WHEEL [0].SetActive (true);
				RAIN_WHEEL [1].SetActive (true);
				RAIN_WHEEL [2].SetActive (true);
				RAIN_WHEEL [3].SetActive (true);
			} else 
			{
				RAIN_WHEEL [0].SetActive (false);
				RAIN_WHEEL [1].SetActive (false);
				RAIN_WHEEL [2].SetActive (false);
				RAIN_WHEEL [3].SetActive (false);
			}
		}



		//ночь день амбиент
		if (Time.frameCount % 200 == 0) 
		{
			if (SKY.GetComponent<TOD_Sky> ().IsDay) 
			{
				DAY_AMB.SetActive (true);
			} else 
			{
				NIGHT_AMB.SetActive (true);
			}

		}

	}

	/// <summary>
	/// Swaps the pause main page for the restart confirmation.
	/// </summary>
	public void REALLY_RESTART_()
	{
		REALLY_RESTART.SetActive (true);
		PAUSE_MAIN.SetActive (false);
	}

	public void REALLY_RESTART_NO()
	{
		PAUSE_MAIN.SetActive (true);
		REALLY_RESTART.SetActive (false);
	}
	/// <summary>
	/// Random.Range(0, 3) gives 0, 1 or 2, so non-premium players see an ad on about two restarts
	/// in three. Reloading "RALLY" keeps the static fields, so the same level and weather run
	/// again.
	/// </summary>
	public void REALLY_RESTART_YES()
	{

		if (MENU_MANAGER.PREMIUM_VERSION == false) 
		{
			int i = Random.Range (0, 3);

			if (i == 1) 
			{
				Appodeal.show (3);
			}

			if (i == 2) 
			{
				Appodeal.show (3);
			}
		}

		REALLY_RESTART.SetActive (false);
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive (true);
		Application.LoadLevel ("RALLY");
	}

	/// <summary>
	/// Swaps the pause main page for the quit confirmation.
	/// </summary>
	public void REALLY_MENU_()
	{
		PAUSE_MAIN.SetActive (false);
		REALLY_QUIT.SetActive (true);
	}
	public void REALLY_MENU_NO()
	{
		PAUSE_MAIN.SetActive (true);
		REALLY_QUIT.SetActive (false);
	}
	/// <summary>
	/// Returns to the scene at build index 0 with the other canvas showing.
	/// </summary>
	public void REALLY_MENU_YES()
	{
		REALLY_QUIT.SetActive (false);
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive (true);
		Application.LoadLevel (0);
	}



	/// <summary>
	/// Undoes the pause: volume, time scale 1.1 (which the pause check needs), driving UI, brake
	/// button and blur. PAUSE_MAIN stays active, so the next pause opens on the main page.
	/// </summary>
	public void RESUME_GAME()
	{


		AudioListener.volume = PlayerPrefs.GetFloat ("MASTER_VOLUME") * 10;
		Camera.main.GetComponent<GUILayer> ().enabled = true;
		Time.timeScale = 1.1f;
		GAME.BLUR_UI = false;

		UI.SetActive (true);
		PAUSE_MAIN.SetActive (true);
		PAUSE_UI.SetActive (false);

		BRAKE_BUTTON.GetComponent<Image> ().enabled = true;



		BLUR.enabled = false;
	}
}
