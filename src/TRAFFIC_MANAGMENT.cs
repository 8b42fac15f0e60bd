/*
 * Runs one timed driving challenge in this scene. OnEnable resets the shared static state and
 * applies the level's weather, sky hour, target text and input mode. START then hides the intro
 * panel, which lets Update play a four-second countdown before it starts ZIL130's engine and shows
 * the driving UI. Each frame Update runs the clock and the BENZIN level, spawns pickups,
 * checkpoints and distance signs ahead of ZIL130, consumes one-frame static flags, and checks the
 * chosen TARGET against AMOUNT. On END_GAME it slows time almost to a stop and fills the result
 * panel according to STATUSRACE, while CREATE_TRAFFIC adds one wave of cars for each raised
 * TRAFFIC_CREATE flag and the remaining public methods drive the pause and confirmation panels,
 * PlayerPrefs progress and scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;


/// <summary>
/// Most shared counters and flags are static, and statics outlive a scene load, so they are reset
/// in OnEnable rather than by field initialisers.
/// </summary>
public class TRAFFIC_MANAGMENT : MonoBehaviour {


	public GameObject OBGON_;
	/// <summary>
	/// Seconds left to show OBGON_. It is set to 2 on each close-danger event and counted down in
	/// Update, which hides OBGON_ once it falls below 0.1.
	/// </summary>
	float obgon_timer;

	
	public GameObject CANVAS_OLD;
	public GameObject CANVAS_NEW;
	public GameObject NIGHT_AMB;  
	public GameObject DAY_AMB;  
	
	/// <summary>
	/// Not assigned in this class; EXIT uses it to build the TRAFFIC+ID PlayerPrefs keys.
	/// </summary>
	public static int ID;


	public Material ROAD_MAT;
	public Material ROAD_MAT2;
	public Cubemap CUBEMAP;

	public Shader REFLECT;
	public Shader MOBILE;



	/// <summary>
	/// 0 until the result-panel ad has been requested, then 1, so that panel requests at most one
	/// ad per scene instance.
	/// </summary>
	int REKLAMA;	
	public GameObject CHECK_PREFAB;
	public Text FINISH_DISTANCE_TEXT;
	public Text FINISH_VSTRECH_TEXT;
  	public Text FINISH_CLOSES_TEXT;
	public Text FINISH_MAXSPEED_TEXT;
    public Text FINISH_OVERTACK_TEXT;
	public GameObject RESTARTBUTTON;
	public Text FINISH_UI_TEXT;

	public GameObject TARGET_UI;
	public Text TARGET_UI_TEXT;
	public Image TARGET_UI_LINE;



	public GameObject START_UI;
	public GameObject SKY;

	public GameObject ADD_BENZ_TEXT;
	public GameObject ADD_TIME_TEXT;
	
	public GameObject PAUSE_UI;
	public GameObject PAUSE_MAIN;
	public GameObject REALLY_QUIT;
	public GameObject REALLY_RESTART;

	public GameObject ZNAK_PREAFAB;

	public GameObject BENZ_UI;
    public GameObject TIME_PREFAB;

	
	public AudioClip LOW_;
	
	public AudioClip START_SND_;
	
	public AudioClip START_SND_2;
	
	public AudioClip CLICK;
	
	
	public GameObject start_ui;
	public GameObject _3;
	public GameObject _2;
	public GameObject _1;
	
	/// <summary>
	/// Countdown clock that advances only once START_UI is hidden; its steps fire at 1, 2, 3 and 4
	/// seconds.
	/// </summary>
	float start_timer;
	
	float timer;
	float checkpoint_timer;
	
	
	
	/// <summary>
	/// Blink phases for the low-BENZIN bar and the low-TIME label. Each one runs from -1 up past 1,
	/// so a cycle lasts two seconds: white while negative, red for the other half.
	/// </summary>
	float benzin_mig;
	float benzin_mig2;
	/// <summary>
	/// Seconds BENZ_UI stays visible; it is refreshed to 5 each time BENZ_NEAR is raised.
	/// </summary>
	float benzin_near;
	
	public Image BENZIN_POLOSA;
	
	public GameObject MUSIC_;
	public AudioClip[] TRAFFIC_MUSIC;
	
	
	public GameObject CLOSE_SND;
	
	public GameObject FALIED_UI;
	public CC_HueSaturationValue CC_HUE;
	public BlurOptimized BLUR;
	
	public GameObject ZIL130;
	
	public GameObject UI;
	
	public Image BRAKE_BUTTON;
	
	

	public Material RUST_KUZOV;
	public Material DIRT_MAT_WHEEL;
	public Material DIRT_MAT_ZIL;
	public Material DIRT_MAT_KUZOV;
	public Material DIRT_MAT_TANKER;
	public Material ZIL_COLOR;
	public Material ZIL_SKIN;
	public Texture GLOSS;
	
	

	
	public GameObject RAIN;
	
	
	
	public Text DISTANCE_TEXT;
	public Text TIME_TEXT;
	public Image TIME_TEXT2;
	
	
	public GameObject TIME_OBJ;
	
	public GameObject START_POINT;



	/// <summary>
	/// Counters read for targets and the result panel; this class only resets them and does not
	/// increment them.
	/// </summary>
	public static int OBGON;
	public static float DISTANCE;
  
    float VSTRECH_DISTANCE;
    float MAXIMUM_SPEED;
	public static int CLOSE_DANGER;
	/// <summary>
	/// One-frame event flag: Update reacts to it once and clears it, as it does with ADD_TIME,
	/// ADD_BENZ and BENZ_NEAR.
	/// </summary>
	public static bool CLOSE_DANGERSND;

	/// <summary>
	/// Starts at 1.0 and is used directly as the bar's fillAmount. It drops 0.005 on each clock
	/// second in which gasInput exceeds 0.4, so 200 such seconds bring it from 1.0 to 0.
	/// </summary>
	public static float BENZIN;

	public static float SMECH_ROAD;
 
	/// <summary>
	/// Request for one traffic wave. CREATE_TRAFFIC clears it only after spawning, so a request
	/// made at low speed waits until CAR_SPEED exceeds 70.
	/// </summary>
	public static bool TRAFFIC_CREATE;
	/// <summary>
	/// Both arrays must hold at least 12 prefabs, because CREATE_TRAFFIC picks indexes with
	/// Random.Range(0,12), which yields 0 to 11. TRAFFIC_CAR goes into the lanes at z 1165.56,
	/// 1169.6 and 1174.54, and TRAFFIC_CAR2 into those at 1146.08, 1150.63 and 1155.05.
	/// </summary>
	public GameObject[] TRAFFIC_CAR;
	public GameObject[] TRAFFIC_CAR2;
	
	int MANY_CARS;

	float GAME_TIME;

	int rnd_n;

	/// <summary>
	/// Seconds left on the run clock. It starts at 60 and loses 1 whenever sec passes one second of
	/// scaled time while the driving UI is active.
	/// </summary>
	public static int TIME;
	float sec;

	/// <summary>
	/// Seconds of driving above CAR_SPEED 60; after 17 of them a TIME_PREFAB is spawned and the
	/// count restarts.
	/// </summary>
	float time_prefab;

	public static bool END_GAME;



	/// <summary>
	/// Makes the end sound's AudioSource be enabled only once per scene instance.
	/// </summary>
	int snd_end;

	int rnd_music;

	int time_prefab_pos;

	/// <summary>
	/// Next distance mark in metres. It starts at 1000 and rises by 1000 each time DISTANCE passes
	/// it.
	/// </summary>
	int KM;

	float maxspeed_timer;



	public Material STEKLO_RAIN;
	public Material STEKLO_RAIN2;
	public GameObject RAIN_STEKLO;
	public GameObject RAIN_STEKLO2;

	/// <summary>
	/// Alpha applied to both glass rain materials. It starts at 0 and is steered toward 0.35 or 1
	/// by Dvorniki.SWITCH.
	/// </summary>
	float rain_steklo_alpha;
	public GameObject[] RAIN_WHEEL;



	public Text TARGET_TEXT;

	public static int COLLECT_CHECKPOINTS;
	
	
	public static bool BENZ_NEAR;
	/// <summary>
	/// Metres counted only while RCC_Camera.camera_mod is 1 and TARGET is DISTANCE++.
	/// </summary>
	float DISTANCE_CABIN;
	

	public static bool ADD_TIME;
	/// <summary>
	/// Fade clocks for the two pop-up labels; each is set to 2 when its flag arrives and counts
	/// down to 0.
	/// </summary>
	float addtimefloat;
	public static bool ADD_BENZ;
	float addbenzfloat;

	public static bool BENZPOINT;
	public static bool TUNELPOINT;
	public static float SKY_TIME;
	public static string SKY_WEATHER;
	/// <summary>
	/// Not assigned in this class. It must match exactly one of the strings tested in CHECK_TARGET
	/// and Update; with any other value no success rule applies, and within this class only the
	/// clock or BENZIN can end the run.
	/// </summary>
	public static string TARGET;
	public static int AMOUNT;
	/// <summary>
	/// Outcome code read by the result panel and EXIT: 0 target completed, -1 time out, -2 no
	/// gasoline, -3 collision, -4 target failed. OnEnable sets it to 0, and this class never
	/// assigns -3.
	/// </summary>
	public static int STATUSRACE;
	/// <summary>
	/// Writes the target description into two labels: TARGET_TEXT gets the full wording and
	/// TARGET_UI_TEXT a short one, which for DISTANCE+, DISTANCE++ and VSTRECH_DISTANCE leaves out
	/// the extra condition. Only a LANGUAGE of exactly RUSSIAN picks Russian; any other value gives
	/// English. An unknown TARGET leaves both labels unchanged. OnEnable calls it once, so AMOUNT
	/// has to be set before then.
	/// </summary>
	void CHECK_TARGET(){
		if (TARGET == "DISTANCE") {
			if (GAME.LANGUAGE == "RUSSIAN") {
				TARGET_TEXT.text = ("Проехать " + AMOUNT + " метров");
				TARGET_UI_TEXT.text = ("Проехать " + AMOUNT + " метров");
			}else{
				TARGET_TEXT.text = ("Reach " + AMOUNT + " meters");
				TARGET_UI_TEXT.text = ("Reach " + AMOUNT + " meters");
			}
		} 
        if (TARGET == "DISTANCE+") {
            if (GAME.LANGUAGE == "RUSSIAN") {
                TARGET_TEXT.text = ("Проехать " + AMOUNT + " метров, не выезжая на встречную сторону");
                TARGET_UI_TEXT.text = ("Проехать " + AMOUNT + " метров");
            } else {
                TARGET_TEXT.text = ("Reach " + AMOUNT + " meters, without going to the opposite side");
                TARGET_UI_TEXT.text = ("Reach " + AMOUNT + " meters");
            }
        }
		if (TARGET == "DANGER_CLOSE") {
			if (GAME.LANGUAGE == "RUSSIAN") {
				TARGET_TEXT.text = ("Выполнить " + AMOUNT + " опасных сближений");
				TARGET_UI_TEXT.text = ("Выполнить " + AMOUNT + " опасных сближений");
			}else{
				TARGET_TEXT.text = ("Complete " + AMOUNT + " dangerous approaches");
				TARGET_UI_TEXT.text = ("Complete " + AMOUNT + " dangerous approaches");
			}
		} 
        if (TARGET == "VSTRECH_DISTANCE") {
			if (GAME.LANGUAGE == "RUSSIAN") {
				TARGET_TEXT.text = ("Проехать " + AMOUNT + " метров, по встречной полосе");
				TARGET_UI_TEXT.text = ("Проехать " + AMOUNT + " метров");
			}else{
				TARGET_TEXT.text = ("Reach " + AMOUNT + " meters, on the opposite lanes");
				TARGET_UI_TEXT.text = ("Reach " + AMOUNT + " meters");
			}
		} 
		if (TARGET == "COLLECT") {
			if (GAME.LANGUAGE == "RUSSIAN") {
				TARGET_TEXT.text = ("Собрать " + AMOUNT + " чекпоинтов");
				TARGET_UI_TEXT.text = ("Собрать " + AMOUNT + " чекпоинтов");
			}else{
				TARGET_TEXT.text = ("Collect " + AMOUNT + " checkpoint");
				TARGET_UI_TEXT.text = ("Collect " + AMOUNT + " checkpoint");
			}
		} 
        if (TARGET == "OBGON")
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                TARGET_TEXT.text = ("Выполнить " + AMOUNT + " обгонов машин");
                TARGET_UI_TEXT.text = ("Выполнить " + AMOUNT + " обгонов машин");
            }
            else
            {
                TARGET_TEXT.text = ("Complete " + AMOUNT + " overtaking cars");
                TARGET_UI_TEXT.text = ("Complete " + AMOUNT + " overtaking cars");
            }
        }
        if (TARGET == "DISTANCE++")
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                TARGET_TEXT.text = ("Проехать " + AMOUNT + " метров, с видом из кабины");
                TARGET_UI_TEXT.text = ("Проехать " + AMOUNT + " метров");
            }
            else
            {
                TARGET_TEXT.text = ("Reach " + AMOUNT + " meters, with a view from the cabin");
                TARGET_UI_TEXT.text = ("Reach " + AMOUNT + " meters");
            }
        }
        if (TARGET == "MAXSPEED")
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                TARGET_TEXT.text = ("Удерживать максимальную скорость " + AMOUNT + " секунд");
                TARGET_UI_TEXT.text = ("Удерживать макс. скорость " + AMOUNT + " сек");
            }
            else
            {
                TARGET_TEXT.text = ("Hold maximum speed " + AMOUNT + " sec");
                TARGET_UI_TEXT.text = ("Hold maximum speed " + AMOUNT + " sec");
            }
        }
    }
	
	
	
	/// <summary>
	/// When the run ended in success, the next track is opened (1) unless it is done already and
	/// this one marked 2 in PlayerPrefs before returning to scene 0.
	/// </summary>
	public void EXIT () {
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		
		
		if (STATUSRACE == 0) {
			// With ID 3 this writes TRAFFIC3 = 2 and sets TRAFFIC4 to 1 only when it holds 0 or 1.
			// GetInt returns 0 for a missing key, so an unseen track gets 1, and a track already
			// at 2 keeps its value.
			int t_num = ID + 1;
			if (PlayerPrefs.GetInt ("TRAFFIC"+t_num) < 2) {PlayerPrefs.SetInt ("TRAFFIC"+t_num, 1);}
			PlayerPrefs.SetInt ("TRAFFIC"+ID, 2);
			PlayerPrefs.Save ();
		}
		
		PlayerPrefs.Save ();
		
		CANVAS_OLD.SetActive (false);
		CANVAS_NEW.SetActive (true);
		
		Application.LoadLevel (0);
	}
	
	
	/// <summary>
	/// Runs after OnEnable. Hiding START_UI is what lets the countdown in Update begin. Disabling
	/// BLUR matters later too, because the result panel is filled only on a frame where BLUR is
	/// off.
	/// </summary>
	public void START () {
		
		
		RCC_Settings.Instance.useAutomaticGear = true;
		
		GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");
		
		
		
		// Profile 0 waits for every second vertical blank, 1 turns vsync off and caps at 45 fps,
		// and 2 syncs to every blank. A missing key reads as 0. Any other value keeps the earlier
		// settings, including the vSync of 1 that OnEnable sets in the editor.
		if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 0) {
			QualitySettings.vSyncCount = 2;
			Application.targetFrameRate = -1;
		}
		if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 1) {
			QualitySettings.vSyncCount = 0;
			Application.targetFrameRate = 45;
		}
		
		if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 2) {
			QualitySettings.vSyncCount = 1;
			Application.targetFrameRate = -1;
		}
		
		
		
		
		START_UI.SetActive(false);
		
		BLUR.enabled = false;
		
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	}

	
	/// <summary>
	/// Undoes the pause entered from Update. It restores the volume with the same ×10 factor
	/// OnEnable uses (a stored 0.05 gives 0.5), re-enables the GUILayer, the driving UI and the
	/// brake button, and hides the pause panel. Time scale returns to the base 1.2 set in OnEnable,
	/// which replaces any increase gained at the 1000 m marks and brings the scale back above 1.0,
	/// so Update's main block runs again.
	/// </summary>
	public void RESUME_GAME () {

		
		AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME")*10; 

		Camera.main.GetComponent<GUILayer>().enabled = true;
	
		Time.timeScale = 1.2f;
	
		GAME.BLUR_UI = false;
		UI.SetActive(true);
		PAUSE_MAIN.SetActive(true);
		
		PAUSE_UI.SetActive(false);
		
		BRAKE_BUTTON.GetComponent<Image>().enabled = true;
		BLUR.enabled = false;
		
	}
	
	/// <summary>
	/// Runs on scene load, before START. Static fields and Material assets keep their values across
	/// a scene load, so every counter, flag and material colour a previous run changed is set back
	/// here. After that the method applies weather, sky hour, post effects, controller type and
	/// music. The engine stays off and the driving UI hidden until the countdown in Update ends.
	/// </summary>
	void OnEnable(){

		END_GAME = false;
			
		STATUSRACE = 0;

		BENZPOINT = false;
		TUNELPOINT  = false;
		
		TRAFFIC_CREATE = false;
		
		RUST_KUZOV.color = new Color(0,0,0,0);
		DIRT_MAT_WHEEL.color = new Color(0,0,0,0);
		DIRT_MAT_ZIL.color = new Color(0,0,0,0);
		DIRT_MAT_KUZOV.color = new Color(0,0,0,0);
		DIRT_MAT_TANKER.color = new Color(0,0,0,0);
		
		ZIL_COLOR.SetColor("_ReflectColor", new Color(0,0.68f,1,1));
		ZIL_COLOR.color = new Color(0,0.68f,1,1);
		ZIL_COLOR.SetTexture("_Cube", GLOSS);
		
		ZIL_SKIN.mainTexture = null;
		ZIL_SKIN.color = new Color(0,0,0,0);
		
		BLUR.enabled = true;
		
		// 1.2 is the base time scale. It has to stay above 1.0, or Update's main block (clock,
		// BENZIN use, spawns, pause key) would not run.
		Time.timeScale = 1.2f;
		
		GAME.BLUR_UI = false;
		
		GAME.KUZOV_SELECT = 0;
		
		// A stored MASTER_VOLUME of 0.05 gives a listener volume of 0.5; a missing key gives 0,
		// which mutes the game.
		AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME")*10; 
		
		Camera.main.GetComponent<GUILayer>().enabled = true;
		
		START_UI.SetActive(true);
		
		BENZ_NEAR = false;
		
		TIME = 60;
		
		CLOSE_DANGER = 0;
		
		DISTANCE = 0.0f;
        MAXIMUM_SPEED = 0.0f;
        VSTRECH_DISTANCE = 0.0f;
		BENZIN = 1.0f;
		OBGON = 0;
		
		KM = 1000;
		
		DISTANCE_CABIN = 0;
		
		COLLECT_CHECKPOINTS = 0;
		
		maxspeed_timer = 0;

		if (GAME.LANGUAGE == "RUSSIAN") {
			TIME_TEXT.text = ("" + TIME + " сек");
		}else{
			TIME_TEXT.text = ("" + TIME + " sec");
		}

		// Rain swaps both road materials to the REFLECT shader with a grey tint and CUBEMAP
		// reflections; every other weather uses the MOBILE shader.
		if (SKY_WEATHER == "RAIN") {
			ROAD_MAT.shader = REFLECT;
			ROAD_MAT2.shader = REFLECT;
			ROAD_MAT.color = new Color(0.6f, 0.6f, 0.6f);
			ROAD_MAT2.color = new Color(0.6f, 0.6f, 0.6f);
			ROAD_MAT.SetColor("_ReflectColor", new Color(0.3f,0.3f,0.3f, 0.3f));
			ROAD_MAT2.SetColor("_ReflectColor", new Color(0.3f,0.3f,0.3f, 0.3f));
			ROAD_MAT.SetTexture("_Cube", CUBEMAP);
			ROAD_MAT2.SetTexture("_Cube", CUBEMAP);
		}else{
			ROAD_MAT.shader = MOBILE;
			ROAD_MAT2.shader = MOBILE;
		}

		CHECK_TARGET ();


		// Values other than CLEAR, CLOUD and RAIN leave the TOD_Weather settings as the scene has
		// them.
		if (SKY_WEATHER == "CLEAR") {
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
			SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
		} 

		if (SKY_WEATHER == "CLOUD") {
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
			SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
		} 
		
		if (SKY_WEATHER == "RAIN") {
			WEATHER_CONTROL.WEATHER_STATUS = "RAIN";
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm;
			SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
			RAIN.SetActive(true);
			RAIN_STEKLO.SetActive(true);
			RAIN_STEKLO2.SetActive(true);
		}

		
		
		UI.SetActive(false);
		
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		
		PARING_MANAGER.SKY_TIME = SKY_TIME;
		// The level's hour, handed over in PARING_MANAGER.SKY_TIME, is the sky's starting hour.
		SKY.GetComponent<TOD_Sky>().Cycle.Hour = PARING_MANAGER.SKY_TIME;

		
		
		if (PlayerPrefs.GetInt("VINTAGE") == 1) {
			Camera.main.GetComponent<CC_Vintage>().enabled = true;
		}
		
		if (PlayerPrefs.GetInt("NOISE") == 1) {
			Camera.main.GetComponent<UBSimplesNoisePE>().enabled = true;
		}
		
		

		// GAME.JOYSTICK_ENABLE 0 selects keyboard input in the editor and mobile input on devices;
		// any other value selects the Custom controller on both.
		if (Application.isEditor) { //unity editor platform
			
			if(GAME.JOYSTICK_ENABLE == 0){
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Keyboard;
			}else{
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
			}
			
			QualitySettings.vSyncCount = 1;
			Application.targetFrameRate  = -1;
			
		}else {

			if(GAME.JOYSTICK_ENABLE == 0){
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
			}else{
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
			}
		}
		
		
		
		// Random.Range with int bounds excludes the upper bound, so any index from 0 to Length-1
		// can be chosen; TRAFFIC_MUSIC needs at least one clip.
		rnd_music = Random.Range(0,TRAFFIC_MUSIC.Length);
		
		MUSIC_.gameObject.GetComponent<AudioSource>().clip = TRAFFIC_MUSIC[rnd_music];
		MUSIC_.gameObject.GetComponent<AudioSource>().enabled = true;
		
		
		// The engine stays off until the countdown in Update reaches 4 seconds.
		ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		
		UI.SetActive(false);
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		

	}
	
	/// <summary>
	/// Event reactions, rain effects, traffic spawning and the end sequence run every frame. The
	/// clock, BENZIN use, pickups, signs, pop-up labels and the pause key run only while UI is
	/// active and time scale is above 1.0, which excludes the countdown, the pause and the end
	/// slow-down. Progress checks run every 10th frame, the ambience check every 200th, and the
	/// countdown last.
	/// </summary>
	void Update () {

		


	if (true) {
			
			
			
			if (obgon_timer > 0) {
				obgon_timer -= Time.deltaTime;
				if (obgon_timer < 0.1f) {
					obgon_timer = 0;
					
					OBGON_.SetActive(false);
					
				}
				
			}
			
			
			
			// Each close-danger event shows OBGON_ for 2 seconds, recomputes DANGER_CLOSE progress
			// and clears the flag. DANGER_CLOSE is checked only here, not in the 10-frame block
			// below.
			if (CLOSE_DANGERSND == true) {
				
				obgon_timer = 2.0f;
				
				OBGON_.SetActive(true);
				
				if (TARGET == "DANGER_CLOSE") {
					TARGET_UI_LINE.fillAmount = (float)CLOSE_DANGER/(float)AMOUNT;
					if (CLOSE_DANGER >= AMOUNT) {
						END_GAME = true;
						STATUSRACE = 0;
					}
				}
				
				// The sound is retriggered by switching its AudioSource off and on in the same
				// frame; no Play call is made.
				CLOSE_SND.GetComponent<AudioSource>().enabled = false;
				CLOSE_SND.GetComponent<AudioSource>().enabled = true;
				CLOSE_DANGERSND = false;
			}



			if (SKY_WEATHER == "RAIN") {
				// Setting hide_RAIN.HIDE_R to 1 hides RAIN and lowers rain_steklo_alpha at 2 per
				// second toward 0.2. The glass materials pick up the new alpha only in the
				// Dvorniki.SWITCH branches below.
				if (hide_RAIN.HIDE_R == 1) {
					if (rain_steklo_alpha > 0.2f) {
							rain_steklo_alpha -= Time.deltaTime*2;
						}
					RAIN.SetActive(false);
				}else{
					RAIN.SetActive(true);
				}	



				// The four RAIN_WHEEL objects show above CAR_SPEED 20, so the array needs four
				// entries.
				if (RCC_CarControllerV3.CAR_SPEED > 20) {
					RAIN_WHEEL[0].SetActive(true);
					RAIN_WHEEL[1].SetActive(true);
					RAIN_WHEEL[2].SetActive(true);
					RAIN_WHEEL[3].SetActive(true);

				}else{
					RAIN_WHEEL[0].SetActive(false);
					RAIN_WHEEL[1].SetActive(false);
					RAIN_WHEEL[2].SetActive(false);
					RAIN_WHEEL[3].SetActive(false);
				}



				// With Dvorniki.SWITCH on, the alpha falls by 1 per second until it reaches about
				// 0.35; with it off, it rises by 1 per second to 1. Starting from 0, the glass is
				// fully opaque after about one second of scaled time.
				if (Dvorniki.SWITCH == true) {
					if (rain_steklo_alpha > 0.35f) {
							rain_steklo_alpha -= Time.deltaTime;
							STEKLO_RAIN.color = new Color(1,1,1, rain_steklo_alpha);
							STEKLO_RAIN2.color = new Color(1,1,1, rain_steklo_alpha);
						}
					
				}else{
					if (rain_steklo_alpha < 1) {
							rain_steklo_alpha += Time.deltaTime;
							STEKLO_RAIN.color = new Color(1,1,1, rain_steklo_alpha);
							STEKLO_RAIN2.color = new Color(1,1,1, rain_steklo_alpha);
						}
				}
			}
			


			// Runs every frame, but spawns nothing unless TRAFFIC_CREATE is set and CAR_SPEED
			// exceeds 70.
			CREATE_TRAFFIC ();
			
			
			
			// Once END_GAME is set, this block runs every frame. It hides the driving UI and
			// lowers the time scale by deltaTime. Since deltaTime is itself scaled, the slow-down
			// eases out: at 60 fps and scale 1.2 the first drop is about 0.02.
			if (END_GAME == true) {
				
				if (snd_end == 0) {
					
					GetComponent<AudioSource>().enabled = true;
					snd_end = 1;
				}
				
				UI.SetActive(false);
				
				BRAKE_BUTTON.GetComponent<Image>().enabled = false;
				
				
				if (Time.timeScale > 0) {
					Time.timeScale -= Time.deltaTime;
					
					// The hue effect is turned on only for failed runs.
					if (STATUSRACE != 0) {
						CC_HUE.enabled = true;
					}
					
				}
				
				
				// The result panel is filled on the first frame where the scale is below 0.15 and
				// BLUR is off; enabling BLUR here makes this happen once. DISTANCE stopped
				// updating when END_GAME was set, so the panel shows its final value.
				if (Time.timeScale < 0.15f & BLUR.enabled == false) {
					BLUR.enabled = true;
					
					FINISH_DISTANCE_TEXT.text = ((int)DISTANCE + " m");
					FINISH_CLOSES_TEXT.text = ("" + CLOSE_DANGER + "");
                    FINISH_OVERTACK_TEXT.text = ("" + OBGON + "");

                  
                    if (GAME.LANGUAGE == "RUSSIAN") {
                        FINISH_MAXSPEED_TEXT.text = ((int)MAXIMUM_SPEED + " cek");
                    } else {
                        FINISH_MAXSPEED_TEXT.text = ((int)MAXIMUM_SPEED + " sec");
                    }

                    if (GAME.LANGUAGE == "RUSSIAN") {
                        FINISH_VSTRECH_TEXT.text = ((int)VSTRECH_DISTANCE + " m");
                    } else {
                        FINISH_VSTRECH_TEXT.text = ((int)VSTRECH_DISTANCE + " m");
                    }

					
					if (STATUSRACE == 0) {
                        
						// Non-premium builds request a non-skippable video when the ad SDK reports
						// one can be shown, and an interstitial otherwise. REKLAMA then blocks any
						// further request from this panel.
						if (MENU_MANAGER.PREMIUM_VERSION == false & REKLAMA == 0) {
							
							if (AppodealAds.Unity.Api.Appodeal.canShow (AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO)) {
								AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO);
							}else{
								AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
							}
							
							REKLAMA = 1;
							
						}
						
						
						RESTARTBUTTON.SetActive(false);
						
						if (GAME.LANGUAGE == "RUSSIAN") {
							FINISH_UI_TEXT.text = ("ЦЕЛЬ ВЫПОЛНЕНА");
							FINISH_UI_TEXT.color = new Color(0f,1f,0f,1f);
						}else{
							FINISH_UI_TEXT.text = ("TARGET COMPLETED");
							FINISH_UI_TEXT.color = new Color(0f,1f,0f,1f);
						}
					}
					// Every failure code shows the restart button, which success hides.
					if (STATUSRACE == -1) {
						
						RESTARTBUTTON.SetActive(true);
						
						if (GAME.LANGUAGE == "RUSSIAN") {
							FINISH_UI_TEXT.text = ("ВРЕМЯ ВЫШЛО");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}else{
							FINISH_UI_TEXT.text = ("TIME OUT");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}
					}
					if (STATUSRACE == -2) {
						
						RESTARTBUTTON.SetActive(true);
						
						if (GAME.LANGUAGE == "RUSSIAN") {
							FINISH_UI_TEXT.text = ("НЕТ БЕНЗИНА");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}else{
							FINISH_UI_TEXT.text = ("NO GASOLINE");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}
					}
					if (STATUSRACE == -3) {
						
						RESTARTBUTTON.SetActive(true);
						
						if (GAME.LANGUAGE == "RUSSIAN") {
							FINISH_UI_TEXT.text = ("СТОЛКНОВЕНИЕ");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}else{
							FINISH_UI_TEXT.text = ("COLLISION");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}
					}
					if (STATUSRACE == -4) {
						
						RESTARTBUTTON.SetActive(true);
						
						if (GAME.LANGUAGE == "RUSSIAN") {
							FINISH_UI_TEXT.text = ("ЦЕЛЬ ПРОВАЛЕНА");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}else{
							FINISH_UI_TEXT.text = ("TARGET FALIED");
							FINISH_UI_TEXT.color = new Color(1f,0f,0f,1f);
						}
					}
					
					
					FALIED_UI.SetActive(true);
				}
			}
			



		
		// Requiring a time scale above 1.0 keeps this block off during the pause (0.00001) and the
		// end slow-down, and while the scale is below the 1.2 base.
		if (UI.activeInHierarchy == true && Time.timeScale > 1.0f) {
			// Pausing mutes audio, hides the driving UI, shows the pause panel and sets the scale
			// to 0.00001 rather than 0, so Update keeps running while game time almost stops;
			// RESUME_GAME restores these settings.
			if (Input.GetKeyUp (KeyCode.Escape) || Input.GetButtonUp ("BACK")) {
				if (RCC_Camera.camera_mod == 1) {
					RCC_Camera.CHANGE_CAM = 1;
				}
				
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
			
			// As addtimefloat drops from 2 the label fades, but alpha above 1 displays as opaque.
			// So it holds for about one second, fades over the next, and is hidden once below
			// 0.05. The BENZ label below works the same way.
			if(addtimefloat > 0){
				
				addtimefloat -= Time.deltaTime;
				
				ADD_TIME_TEXT.GetComponent<Text>().color = new Color(1,1,1, addtimefloat);
				
				if (addtimefloat < 0.05f){
					ADD_TIME_TEXT.SetActive(false);
					addtimefloat = 0;
				}
				
			}
			
			
			if(addbenzfloat > 0){
				
				addbenzfloat -= Time.deltaTime;
				
				ADD_BENZ_TEXT.GetComponent<Text>().color = new Color(1,1,1, addbenzfloat);
				
				if (addbenzfloat < 0.05f){
					ADD_BENZ_TEXT.SetActive(false);
					addbenzfloat = 0;
				}
				
			}
			
			
			
			// This block only shows the label; it does not change TIME.
			if (ADD_TIME == true) {
				
				if (GAME.LANGUAGE == "RUSSIAN") {
					ADD_TIME_TEXT.GetComponent<Text>().text = ("+20 cek");
				}else{
					ADD_TIME_TEXT.GetComponent<Text>().text = ("+20 sec");
				}
				ADD_TIME_TEXT.SetActive(true);
				
				addtimefloat = 2.0f;
				
				ADD_TIME = false;
			}
			
			
			if (ADD_BENZ == true) {
				
				if (GAME.LANGUAGE == "RUSSIAN") {
					ADD_BENZ_TEXT.GetComponent<Text>().text = ("ПОЛНЫЙ БАК");
				}else{
					ADD_BENZ_TEXT.GetComponent<Text>().text = ("FUEL TANK");
				}
				ADD_BENZ_TEXT.SetActive(true);
				
				addbenzfloat = 2.0f;
				
				ADD_BENZ = false;
			}
			
			
			
			
			// Each time DISTANCE passes KM, a ZNAK_PREAFAB is placed 250 ahead of ZIL130 at z
			// 1160.76, between the two lane groups, and KM moves up by 1000. While the scale is
			// below 1.4 it gains 0.02 per mark, so from 1.2 it reaches about 1.4 after ten marks.
			if (DISTANCE > KM) {
				
				
				GameObject z = Instantiate(ZNAK_PREAFAB, new Vector3(ZIL130.transform.position.x+250,-0.1f,1160.76f), ZNAK_PREAFAB.transform.rotation) as GameObject;
				
				
				
				KM += 1000;
				
				if (Time.timeScale < 1.4f) {
					Time.timeScale += 0.02f;
				}
				
				
			}
			
			
			if (RCC_CarControllerV3.CAR_SPEED > 60) {
				time_prefab += Time.deltaTime;
			}
			
			// checkpoint_timer grows only for COLLECT targets, so no other target spawns
			// checkpoints.
			if (TARGET == "COLLECT") {
				checkpoint_timer += Time.deltaTime;
			}


			sec += Time.deltaTime;
			
			// A TIME_PREFAB goes 300 ahead of ZIL130 in one of the three TRAFFIC_CAR2 lanes (z
			// 1155.05, 1146.08 or 1150.63), chosen by Random.Range(0,3).
			if (time_prefab > 17) {
				
				
				time_prefab_pos = Random.Range(0,3);
				
				if (time_prefab_pos == 0) {
					GameObject v1 = Instantiate(TIME_PREFAB, new Vector3(ZIL130.transform.position.x+300,1.5f,1155.05f), transform.rotation) as GameObject;
					
				}
				if (time_prefab_pos == 1) {
					GameObject v2 = 		Instantiate(TIME_PREFAB, new Vector3(ZIL130.transform.position.x+300,1.5f,1146.08f), transform.rotation) as GameObject;
				}
				if (time_prefab_pos == 2) {
					GameObject v3 = Instantiate(TIME_PREFAB, new Vector3(ZIL130.transform.position.x+300,1.5f,1150.63f), transform.rotation) as GameObject;
				}
				
				time_prefab = 0;
				
			}
			
			
			// Every 25 seconds of scaled time a CHECK_PREFAB goes 400 ahead of ZIL130 in one of
			// all six lanes, chosen by Random.Range(0,6).
			if (checkpoint_timer > 25) {
				
				
				time_prefab_pos = Random.Range(0,6);
				
				if (time_prefab_pos == 0) {
					GameObject v1 = Instantiate(CHECK_PREFAB, new Vector3(ZIL130.transform.position.x+400,2,1155.05f), transform.rotation) as GameObject;
					
				}
				if (time_prefab_pos == 1) {
					GameObject v2 = 		Instantiate(CHECK_PREFAB, new Vector3(ZIL130.transform.position.x+400,2,1146.08f), transform.rotation) as GameObject;
				}
				if (time_prefab_pos == 2) {
					GameObject v3 = Instantiate(CHECK_PREFAB, new Vector3(ZIL130.transform.position.x+400,2,1150.63f), transform.rotation) as GameObject;
				}
				if (time_prefab_pos == 3) {
					GameObject v4 = Instantiate(CHECK_PREFAB, new Vector3(ZIL130.transform.position.x+400,2,1165.38f), transform.rotation) as GameObject;
				}
				if (time_prefab_pos == 4) {
					GameObject v5 = Instantiate(CHECK_PREFAB, new Vector3(ZIL130.transform.position.x+400,2,1169.71f), transform.rotation) as GameObject;
				}
				if (time_prefab_pos == 5) {
					GameObject v6 = Instantiate(CHECK_PREFAB, new Vector3(ZIL130.transform.position.x+400,2,1174.42f), transform.rotation) as GameObject;
				}
				
				checkpoint_timer = 0;
				
			}
			
			
			// From 60 the run times out on the 61st tick, when TIME reaches -1 and is clamped back
			// to 0. The BENZIN test comes after the TIME test and before this tick's usage, so
			// when both fail on the same tick STATUSRACE ends as -2.
			if (sec > 1.0f) {
				
				
				
				sec = 0;
				
				TIME -= 1;
				
				if (TIME < 0) {
					TIME = 0;
					END_GAME = true;
					STATUSRACE = -1;
				}
				
				if (BENZIN < 0) {
					TIME = 0;
					END_GAME = true;
					STATUSRACE = -2;
				}
				
				if (ZIL130.GetComponent<RCC_CarControllerV3>().gasInput > 0.4f) {
					BENZIN -= 0.005f;
				}
				
				if (GAME.LANGUAGE == "RUSSIAN") {
					TIME_TEXT.text = ("" + TIME + " сек");
				}else{
					TIME_TEXT.text = ("" + TIME + " sec");
				}
				
				
			}
			
			
		}
		
		
		
		
		// BENZ_UI shows for 5 seconds after each BENZ_NEAR event and is hidden once the countdown
		// drops below 0.1.
		if (benzin_near > 0) {
			
			benzin_near -= Time.deltaTime;
			BENZ_UI.SetActive(true);
			if (benzin_near < 0.1f) {
				BENZ_UI.SetActive(false);
			}
			
		}
		
		if (BENZ_NEAR == true) {
			
			benzin_near = 5.0f;
			
			BENZ_NEAR = false;
			
		}
		
		
		// Below 10 seconds the TIME label blinks red every other second. It beeps only while
		// BENZIN is above 0.25, because below that the BENZIN block beeps on its own cycle.
		if (TIME < 10) {
			benzin_mig2 += Time.deltaTime;
			if (benzin_mig2 > 1) {
				if (BENZIN > 0.25f) {
					AudioSource.PlayClipAtPoint(LOW_, Camera.main.transform.position);
				}
				benzin_mig2 = -1;
			}
			if (benzin_mig2 < 0) {
				TIME_TEXT2.color = new Color (1,1,1,1);
			}else{
				TIME_TEXT2.color = new Color (1,0,0,1);
			}
		}else{
			TIME_TEXT2.color = new Color (1,1,1,1);
		}
		
		// Below 0.25 the bar blinks red and beeps once per two-second cycle; at or above 0.25 it
		// stays white.
		if (BENZIN < 0.25f) {
			
			benzin_mig += Time.deltaTime;
			
			if (benzin_mig > 1) {
				
				AudioSource.PlayClipAtPoint(LOW_, Camera.main.transform.position);
				
				
				benzin_mig = -1;
			}
			
			
			if (benzin_mig < 0) {
				BENZIN_POLOSA.color = new Color (1,1,1,1);
			}else{
				BENZIN_POLOSA.color = new Color (1,0,0,1);
			}
			
		}else{
			BENZIN_POLOSA.color = new Color (1,1,1,1);
		}
		
		
		
		// Day or night ambience is chosen only once every 200 frames, so the sky is not queried
		// each frame.
		if (Time.frameCount % 200 == 0) {
			if(SKY.GetComponent<TOD_Sky>().IsDay == true){
				DAY_AMB.SetActive (true);
			}else{
				NIGHT_AMB.SetActive (true);
			}
		}
		
		// Every 10th frame, each TARGET's counter is turned into the progress fill and compared
		// with AMOUNT. For example, DISTANCE 750 with AMOUNT 1500 gives a fillAmount of 0.5. An
		// AMOUNT of 0 makes the division yield infinity or NaN, and because the counters start at
		// 0, the run ends at once as a success.
		if (Time.frameCount % 10 == 0) {

			if (TARGET == "DISTANCE") {
				TARGET_UI_LINE.fillAmount = DISTANCE/AMOUNT;
				if (DISTANCE >= AMOUNT) {
					END_GAME = true;
					STATUSRACE = 0;
				}
			} 
            if (TARGET == "DISTANCE+")
            {
                TARGET_UI_LINE.fillAmount = DISTANCE / AMOUNT;
                if (DISTANCE >= AMOUNT)
                {
                    END_GAME = true;
                    STATUSRACE = 0;
                }
            }
            if (TARGET == "DISTANCE++")
            {
                TARGET_UI_LINE.fillAmount = DISTANCE_CABIN / AMOUNT;
                if (DISTANCE_CABIN >= AMOUNT)
                {
                    END_GAME = true;
                    STATUSRACE = 0;
                }
            }
            if (TARGET == "VSTRECH_DISTANCE")
            {
                TARGET_UI_LINE.fillAmount = VSTRECH_DISTANCE / AMOUNT;
                if (VSTRECH_DISTANCE >= AMOUNT)
                {
                    END_GAME = true;
                    STATUSRACE = 0;
                }
            }
            if (TARGET == "COLLECT")
            {
                TARGET_UI_LINE.fillAmount = (float)COLLECT_CHECKPOINTS / (float)AMOUNT;
                if (COLLECT_CHECKPOINTS >= AMOUNT)
                {
                    END_GAME = true;
                    STATUSRACE = 0;
                }
            }
            if (TARGET == "OBGON")
            {
                TARGET_UI_LINE.fillAmount = (float)OBGON / (float)AMOUNT;
                if (OBGON >= AMOUNT)
                {
                    END_GAME = true;
                    STATUSRACE = 0;
                }
            }
            if (TARGET == "MAXSPEED")
            {
                TARGET_UI_LINE.fillAmount = (float)maxspeed_timer / (float)AMOUNT;
                if (maxspeed_timer >= AMOUNT)
                {
                    END_GAME = true;
                    STATUSRACE = 0;
                }
            }
			
			BENZIN_POLOSA.fillAmount = BENZIN;
			
			// The distance-based counters grow only while END_GAME is false, which freezes them
			// for the result panel.
			if (END_GAME == false) {

				// DISTANCE is recomputed as the main camera's x plus START_POINT's x rather than
				// accumulated. It is clamped to 0 only after the label below is written.
				DISTANCE = Camera.main.transform.position.x + START_POINT.transform.position.x;

                if (RCC_Camera.camera_mod == 1 & TARGET == "DISTANCE++")
                {
                    // Adds deltaTime × CAR_SPEED × 5.47 / 2: at CAR_SPEED 100 and deltaTime 0.02
                    // that is 5.47.
                    DISTANCE_CABIN += Time.deltaTime * RCC_CarControllerV3.CAR_SPEED * 5.47f / 2;
                }
                // Above CAR_SPEED 132, MAXIMUM_SPEED gains 10 × deltaTime (0.2 at deltaTime 0.02).
                // The result panel prints it with a seconds unit, and the MAXSPEED target uses a
                // separate timer.
                if (RCC_CarControllerV3.CAR_SPEED > 132)
                {
                    MAXIMUM_SPEED += Time.deltaTime * 10;
                    if (TARGET == "MAXSPEED") {
                        maxspeed_timer += Time.deltaTime * 10;
                    }
                }

                // A z above 1162 is the side of the TRAFFIC_CAR lanes (1165.56 to 1174.54). Being
                // there fails DISTANCE+ with -4 and grows VSTRECH_DISTANCE by the same formula as
                // DISTANCE_CABIN.
                if (ZIL130.transform.position.z > 1162.0f)
                {
                    if (TARGET == "DISTANCE+") {
                        END_GAME = true;
                        STATUSRACE = -4;
                    }
                    VSTRECH_DISTANCE += Time.deltaTime * RCC_CarControllerV3.CAR_SPEED * 5.47f / 2;
                }

			}
			
			DISTANCE_TEXT.text = ("" + (int)DISTANCE + " m");
			
			if (DISTANCE < 0) {
				DISTANCE = 0;
			}
			
		}
		
		
		
	
		
		
		// Starts only after START hides START_UI. At 1 s start_ui and _3 show with START_SND_, at
		// 2 s _2 shows with START_SND_, and at 3 s _1 shows with START_SND_2. Each step's
		// activeInHierarchy test stops its sound from replaying every frame. At 4 s the engine
		// starts and the driving UI appears, which also lets the clock begin.
		if (start_timer < 5 & START_UI.activeInHierarchy == false) {
			
			
			start_timer += Time.deltaTime;
			
			
			
			if (start_timer > 1.0f & _3.activeInHierarchy == false) {
				start_ui.SetActive (true);
				_3.SetActive (true);
				_2.SetActive (false);
				_1.SetActive (false);
				AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);
				
			}
			
			if (start_timer > 2.0f & _2.activeInHierarchy == false) {
				
				_3.SetActive (true);
				_2.SetActive (true);
				_1.SetActive (false);
				AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);
				
			}
			
			if (start_timer > 3.0f & _1.activeInHierarchy == false) {
				
				_3.SetActive (true);
				_2.SetActive (true);
				_1.SetActive (true);
				
				AudioSource.PlayClipAtPoint (START_SND_2, Camera.main.transform.position);
				
			}
			
			
			if (start_timer > 4.0f) {
				ZIL130.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
				

				
				UI.SetActive (true);
				BRAKE_BUTTON.GetComponent<Image>().enabled = true;

				TARGET_UI.SetActive (true);
				
				start_ui.SetActive (false);
				
				start_timer = -999;
				
			}
			
		}
		
		
	}
	}
	

	/// <summary>
	/// Spawns one wave when TRAFFIC_CREATE is set and CAR_SPEED exceeds 70, then clears the flag.
	/// Cars go 300 to 520 ahead of the main camera along x, at y 1.4 and fixed lane z values. car0
	/// and car000 are placed on every wave. Random.Range(0,2) gives an optional car a one-in-two
	/// chance, while Random.Range(0,1) always returns 0, so carR8 and carR10 are placed every time.
	/// VSTRECH_DISTANCE targets can add up to three more cars in the TRAFFIC_CAR lanes.
	/// </summary>
	void CREATE_TRAFFIC () {
		
		
		if (TRAFFIC_CREATE & RCC_CarControllerV3.CAR_SPEED > 70) {
			
				rnd_n =	Random.Range(0,12);
				GameObject car0 = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(360,440),1.4f,1165.56f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
				
				MANY_CARS = Random.Range(0,1);
				
				if (MANY_CARS == 1) {
					rnd_n =	Random.Range(0,12);
					GameObject carL = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(390,480),1.4f,1174.54f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
				}
				
				MANY_CARS = Random.Range(0,2);
				
				if (MANY_CARS == 1) {
					rnd_n =	Random.Range(0,12);
					GameObject carLL = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(420,520),1.4f,1169.6f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
				}
				
				MANY_CARS = Random.Range(0,1);
				
				if (MANY_CARS == 1) {
					rnd_n =	Random.Range(0,12);
					GameObject car01 = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(300,340),1.4f,1165.56f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
				}
				
				
				rnd_n =	Random.Range(0,12);
				GameObject car000 = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(310,360),1.4f,1174.54f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;	
				
				MANY_CARS = Random.Range(0,1);
				
				if (MANY_CARS == 1) {
					rnd_n =	Random.Range(0,12);
					GameObject car0_ = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(330,390),1.4f,1169.6f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
				}
				
				
				if (TARGET == "VSTRECH_DISTANCE") {

					MANY_CARS = Random.Range(0,2);
					
					if (MANY_CARS == 1) {
						rnd_n =	Random.Range(0,12);
						GameObject carR = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(440,490),1.4f,1169.6f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
					}
					
					MANY_CARS = Random.Range(0,2);
					
					if (MANY_CARS == 1) {
						rnd_n =	Random.Range(0,12);
						GameObject carR_ = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(440,490),1.4f,1174.54f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
					}
					
					MANY_CARS = Random.Range(0,2);
					
					if (MANY_CARS == 1) {
						rnd_n =	Random.Range(0,12);
						GameObject carR__ = Instantiate(TRAFFIC_CAR[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(440,490),1.4f,1165.56f), TRAFFIC_CAR[rnd_n].transform.rotation) as GameObject;
					}

				}
				
				

			
				MANY_CARS = Random.Range(0,2);
				
				if (MANY_CARS == 0) {
					rnd_n =	Random.Range(0,12);
					GameObject carR6 = Instantiate(TRAFFIC_CAR2[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(310,350),1.4f,1155.05f), TRAFFIC_CAR2[rnd_n].transform.rotation) as GameObject;
				}


				MANY_CARS = Random.Range(0,2);
				
				if (MANY_CARS == 0) {
					rnd_n =	Random.Range(0,12);
					GameObject carR7 = Instantiate(TRAFFIC_CAR2[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(330,370),1.4f,1146.08f), TRAFFIC_CAR2[rnd_n].transform.rotation) as GameObject;
				}
				
				
				MANY_CARS = Random.Range(0,1);
				
				if (MANY_CARS == 0) {
					rnd_n =	Random.Range(0,12);
					GameObject carR8 = Instantiate(TRAFFIC_CAR2[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(350,380),1.4f,1150.63f), TRAFFIC_CAR2[rnd_n].transform.rotation) as GameObject;
				}
				
				
				
				MANY_CARS = Random.Range(0,2);
				
				if (MANY_CARS == 0) {
					rnd_n =	Random.Range(0,12);
					GameObject carR9 = Instantiate(TRAFFIC_CAR2[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(360,440),1.4f,1155.05f), TRAFFIC_CAR2[rnd_n].transform.rotation) as GameObject;
				}
				
				
				MANY_CARS = Random.Range(0,1);
				
				if (MANY_CARS == 0) {
					rnd_n =	Random.Range(0,12);
					GameObject carR10 = Instantiate(TRAFFIC_CAR2[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(400,470),1.4f,1150.63f), TRAFFIC_CAR2[rnd_n].transform.rotation) as GameObject;
				}


				MANY_CARS = Random.Range(0,2);
				
				if (MANY_CARS == 0) {
					rnd_n =	Random.Range(0,12);
					GameObject carR11 = Instantiate(TRAFFIC_CAR2[rnd_n], new Vector3(Camera.main.transform.position.x + Random.Range(450,490),1.4f,1146.08f), TRAFFIC_CAR2[rnd_n].transform.rotation) as GameObject;
				}

				
				TRAFFIC_CREATE = false;
			
			
		}
		
	}
	
	

	/// <summary>
	/// Swaps the pause panel for the restart confirmation; REALLY_RESTART_NO swaps back.
	/// </summary>
	public void REALLY_RESTART_ () {
		REALLY_RESTART.SetActive(true);
		PAUSE_MAIN.SetActive(false);
	}
	
	public void REALLY_RESTART_NO () {
		PAUSE_MAIN.SetActive(true);
		REALLY_RESTART.SetActive(false);
	}
	
	
	/// <summary>
	/// r_rnd is 0 to 3, and values 1 or 2 show an interstitial, so a non-premium restart shows one
	/// half of the time. The TRAFFIC scene is then reloaded by name, and its OnEnable resets the
	/// run state.
	/// </summary>
	public void REALLY_RESTART_YES () {
		
		if (MENU_MANAGER.PREMIUM_VERSION == false) {
			
			int r_rnd = Random.Range(0,4);
			
			if (r_rnd == 1) {
				AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
			}
			
			if (r_rnd == 2) {
				AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
			}
			
		}
		REALLY_RESTART.SetActive(false);
		
		
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive(true);
		
		Application.LoadLevel("TRAFFIC");
	}
	
	
	/// <summary>
	/// Swaps the pause panel for the quit confirmation; REALLY_MENU_NO swaps back.
	/// </summary>
	public void REALLY_MENU_ () {
		PAUSE_MAIN.SetActive(false);
		REALLY_QUIT.SetActive(true);
	}
	
	public void REALLY_MENU_NO () {
		PAUSE_MAIN.SetActive(true);
		REALLY_QUIT.SetActive(false);
	}
	
	
	/// <summary>
	/// Loads scene index 0 without writing PlayerPrefs, unlike EXIT, so leaving through the pause
	/// menu records no track progress.
	/// </summary>
	public void REALLY_MENU_YES () {
		
		
		REALLY_QUIT.SetActive(false);
		CANVAS_OLD.SetActive(false);
		CANVAS_NEW.SetActive(true);
		
		Application.LoadLevel(0);
	}


}
