/*
 * Runs one timed parking level. Start reads static fields filled in before the scene loads (level
 * ID, optional ID_2, sky hour and weather, medal limits) and uses them to set graphics, controls,
 * sky, the level object, the record and medal labels, and the blurred start screen. After
 * START_RACE hides that screen, Update drives the pause menu, calls TIMER for the countdown and
 * the clock, and applies damage penalties. When other code sets the static FINISH flag, Update
 * scores the run once, writes the record, medal and unlock entries to PlayerPrefs, and shows the
 * finish screen. The button handlers below open and close the pause confirmations and reload
 * scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using AppodealAds.Unity.Api;

public class PARING_MANAGER : MonoBehaviour {
	/// <summary>
	/// Ad type values passed to Appodeal.show and Appodeal.canShow. The fullscreen one is used on
	/// restart, and after a medal run when a rewarded ad cannot be shown.
	/// </summary>
	const int AD_FULLSCREEN = 3;     // ПОЛНОЭКРАННАЯ РЕКЛАМА
	const int AD_REWARDED = 128;     // ВИДЕО С НАГРАДОЙ
	/// <summary>
	/// Reset in Start and set once the finish screen is filled in. This stops Update from scoring
	/// the same run again on later frames.
	/// </summary>
	public static bool FINISH_GAME;   // КОГДА ИГРА ЗАКОНЧИЛАСЬ!!!
	public GameObject CANVAS_OLD;
	public GameObject CANVAS_NEW;
	/// <summary>
	/// Stays 0 until an ad is shown after a medal run, then becomes 1. Of the three medal branches
	/// that can run in one finish pass, only the first shows an ad.
	/// </summary>
	int REKLAMA = 0;
	public bool TRAILER;
	public GameObject BIRDS;
	public GameObject RAIN;
	public GameObject SKY;
	public GameObject SEASON_1;
	public GameObject SEASON_2;
	public GameObject[] SEASON_1_LEVELS;
	public GameObject[] SEASON_2_LEVELS;
	public GameObject[] SEASON_3_LEVELS;
	public Image KUZOV_UI;
	public Rigidbody ZIL_MAIN;
	public GameObject NO_KUZOV;
	public GameObject LONG_KUZOV;
	public GameObject TANKER;
	public GameObject[] LIGHTS_ZIL;
	public GameObject PRICEP_BUTTON;
	public GameObject RESTART_BUTTON;
	public GameObject PAUSE_MAIN;
	public GameObject REALLY_QUIT;
	public GameObject REALLY_RESTART;
	/// <summary>
	/// Start sets this true when TRAILER is on. When it is false, Start makes the trailer indicator
	/// image fully transparent.
	/// </summary>
	public static bool NEED_TRAILER;   // ТРЕБОВАТЕЛЬНО ЛИ ПРИЦЕПИТЬСЯ?
	public static float SKY_TIME ;
	public static string SKY_WEATHER;
	/// <summary>
	/// Start first uses this to pick the level object, then may replace it with ID_2. After that,
	/// it keys the record, medal and unlock entries in PlayerPrefs.
	/// </summary>
	public static int ID;
	public static int ID_2;
	/// <summary>
	/// Set when the red-phase sound has played and cleared when the timer text turns white again,
	/// so the sound plays once per red phase.
	/// </summary>
	bool play_clp;
	public BlurOptimized BLUR;
	public AudioClip MISS;
	/// <summary>
	/// One flag per medal limit (gold, silver, bronze). Each stays set after its miss sound plays,
	/// so that sound plays once per level.
	/// </summary>
	bool miss_;
	bool miss_2;
	bool miss_3;
	/// <summary>
	/// Raised by TIMER inside a warning window; Update turns it into a three-second blink.
	/// </summary>
	bool time_out;
	float time_out_timer;
	/// <summary>
	/// Cycles from -1 up to 1. Above 0 the text is red; when it passes 1 it is reset to -1 and
	/// turns white.
	/// </summary>
	float mig_timer;
	public AudioClip WIN_SND, CLICK, LOSE_SND, LOSE2_SND;
	public AudioClip[] PARKING_MUSIC;
	int rnd_music;
	public AudioClip DAMAGE_SND;
	public GameObject NIGHT_AMB;public GameObject DAY_AMB;
	public CC_HueSaturationValue CC_;
	public GameObject EFFECT_DAMAGE;
	public GameObject DAMAGE_INFO; public Text DAMAGE_TEXT;int DAMAGE_INT;
	/// <summary>
	/// Seconds left of the damage camera effect. A hit sets it to 2, and Update drains it by
	/// deltaTime.
	/// </summary>
	float anim;
	/// <summary>
	/// Raised by other code on a hit. Update consumes and clears it, so each raise costs exactly
	/// one penalty.
	/// </summary>
	public static bool DAMAGE; 
	public AudioClip START_SND_, START_SND_2;
	public GameObject ZIL130, UI,INFO;
	public Image BRAKE_BUTTON;
	public GameObject START_UI;
	public GameObject FINISH_UI, PAUSE_UI;
	public Material RUST_KUZOV, DIRT_MAT_WHEEL, DIRT_MAT_ZIL, DIRT_MAT_KUZOV, DIRT_MAT_TANKER, ZIL_COLOR, ZIL_SKIN;
	public Texture GLOSS;
	public GameObject start_ui, _3, _2, _1;
	/// <summary>
	/// Rises during the countdown. It is set to -999 when the countdown ends, which both stops the
	/// countdown block and lets the clock run.
	/// </summary>
	float start_timer;
	float timer;
	/// <summary>
	/// sec and min feed the display, while all_time is the total in seconds. all_time is compared
	/// with the medal limits and stored as the record.
	/// </summary>
	int sec, min;int all_time;
	public Image MEDAL;
	public Text TIME, RECORD;
	public Sprite GOLD_MEDAL, SILVER_MEDAL, BRONZE_MEDAL, NONE_MEDAL;int medal_time;
	public Text GOLD_TIME_, SIVLER_TIME_, BRONZE_TIME_;
	/// <summary>
	/// Medal limits in seconds, set before the scene loads. A run earns a medal when all_time is at
	/// most the limit.
	/// </summary>
	public static int GOLD_TIME, SILVER_TIME, BRONZE_TIME;
	public static bool FINISH;
	public Text FINISH_TEXT, FINISH_TIME;
	public Image FINISH_MEDAL, FINISH_MEDAL1,FINISH_MEDAL2;
	public GameObject NEW_REC, OLD_REC;
	public Text BEST_REC;
	/// <summary>
	/// Start of each warning window, five seconds before the matching limit.
	/// </summary>
	int GT_, ST_, BT_;
	/// <summary>
	/// Keeps the ID from before the ID_2 substitution, so a restart reloads the same level.
	/// </summary>
	int LEVEL_ID;





	/// <summary>
	/// Leaves the level by swapping the canvases and loading scene index 0.
	/// </summary>
	public void FINISH_RACE(){
		CANVAS_OLD.SetActive (false);
		CANVAS_NEW.SetActive (true);
		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Hiding START_UI is what lets Update start calling TIMER, so the countdown begins only after
	/// this button.
	/// </summary>
	public void START_RACE(){
		START_UI.SetActive (false);
		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		BLUR.enabled = false;
	}

	/// <summary>
	/// Statics such as FINISH, DAMAGE and the clock state are reset here because static fields keep
	/// their values across scene loads.
	/// </summary>
	void  Start() {
		RCC_Settings.Instance.useAutomaticGear = true;             // ВСЕГДА АВТОМАТИЧЕСКАЯ КОРОБКА ПЕРЕДАЧ 
		FINISH_GAME = false;


		// КАЧЕСТВО ГРАФИКИ
		if(PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 0){  // МИДЛ
			// The three profile checks are independent. A missing key reads as 0 and selects this
			// profile, and any value outside 0–2 leaves the settings unchanged.
			QualitySettings.vSyncCount = 2;  // 30 КАДРОВ В СЕКУНДУ (VSYNC)
			Application.targetFrameRate = -1;
		}
		if(PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 1){  // ЛОУ
			QualitySettings.vSyncCount = 0;  // 45 КАДРОВ В СЕКУНДУ
			Application.targetFrameRate = 45;
		}
		if(PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 2){  // ХАЙ
			QualitySettings.vSyncCount = 1;  // 60 КАДРОВ В СЕКУНДУ (VSYNC)
			Application.targetFrameRate = -1;
		}


		
		// КУЗОВ
		GAME.KUZOV_SELECT = 0;  // ПО ДЕФОЛТУ - БЕЗ КУЗОВА

		if (TRAILER) {NEED_TRAILER = true;}                // ТРЕБУЕТ ПРИЦЕП

		// ЭФФЕКТЫ С КАМЕРЫ
		if(PlayerPrefs.GetInt("VINTAGE") == 1){  // ВИНТАЖ ЭФФЕКТ
			(Camera.main.GetComponent<CC_Vintage>()).enabled = true;
		}
		if(PlayerPrefs.GetInt("NOISE") == 1){  // ШУМ ЭФФЕКТ
			(Camera.main.GetComponent<UBSimplesNoisePE>()).enabled = true;
		}

		// ВЫВОД УРОВНЕЙ НА ЭКРАН ПО СЕЗОНАМ И ЭТАПАМ
		// 2-Й СЕЗОН: НОВЫЕ КАРТЫ, 1-Й СЕЗОН: СТАРЫЕ КАРТЫ
		SEASON_1.SetActive (false);SEASON_2.SetActive (false); // ПРЯЧЕМ СЕЗОНЫ

		// The level's hour, handed over in PARING_MANAGER.SKY_TIME, is the sky's starting hour.
		SKY.GetComponent<TOD_Sky>().Cycle.Hour = SKY_TIME;
		// Only these three exact strings change the weather; any other value keeps the weather set
		// in the scene.
		if (SKY_WEATHER == "CLEAR"){
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
			SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
		}
		if (SKY_WEATHER == "CLOUD"){
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
			SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
		}
		if (SKY_WEATHER == "RAIN"){
			BIRDS.SetActive (false);
			SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm;
			SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
			RAIN.SetActive (true);
		}


		// ВЫВОД УРОВНЯ ПО ID
		SEASON_1.SetActive (false);SEASON_2.SetActive (false); // ПРЯЧЕМ СЕЗОНЫ
		// IDs 0–20 index SEASON_1_LEVELS directly, and 21–41 index SEASON_2_LEVELS after
		// subtracting 21; for example, ID 25 enables SEASON_2_LEVELS[4]. Any other ID enables no
		// level.
		if (ID < 21) {SEASON_1.SetActive (true);SEASON_1_LEVELS[ID].SetActive (true);}  // 1 СЕЗОН - СТАРЫЕ КАРТЫ: 20 УРОВНЕЙ
		if (ID < 20+22 & ID > 20) {SEASON_2.SetActive (true);SEASON_2_LEVELS[ID - 21].SetActive (true);}  // 2 СЕЗОН - НОВЫЕ КАРТЫ: 21 УРОВНЕЙ

		// ВЫВОД ЭТАПА УРОВНЯ
		LEVEL_ID = ID;
		// The level object has already been chosen, so ID_2 only changes the PlayerPrefs keys and
		// the level that gets unlocked.
		if(ID_2 > 0){
			ID = ID_2;
			Debug.Log (ID);
		}

		// ВЫВОД НА ЭКРАН РЕКОРДА
		GT_ = GOLD_TIME - 5;
		ST_ = SILVER_TIME - 5;
		BT_ = BRONZE_TIME - 5;
		// The record is stored in seconds, and 0 means no record, in which case the label is left
		// unchanged. Examples: 75 shows "01:15", 65 shows "01:05" and 125 shows "02:05".
		int rec = PlayerPrefs.GetInt ("PARKING_REC"+ID);
		if(rec != 0){
			if (rec < 10) {
				RECORD.text = "00:0" + rec;
			} else if (rec < 60){
				RECORD.text = "00:" + rec;
			} else if (rec > 59){
				if (rec > 119) {
					if (rec < 130) {
						RECORD.text = "02:0" + (rec - 120);
					} else {
						RECORD.text = "02:" + (rec - 120);
					}
				} else if (rec < 70) {
					RECORD.text = "01:0" + (rec - 60);
				} else {
					RECORD.text = "01:" + (rec - 60);
				}
			}
		}

		//--------------------------------------------------------//

		// БЛЮР под паузой и под заставкой
		Time.timeScale = 1.1f;
		// 1.1 is the running time scale. Update tests for exactly 1.1f to know the game is not
		// paused, so this value, RESUME_GAME and that test must agree.
		GAME.BLUR_UI = false;

		// ГРОМКОСТЬ
		AudioListener.volume = ((PlayerPrefs.GetFloat ("MASTER_VOLUME") * 10));
		(Camera.main.GetComponent <GUILayer>()).enabled = true;
		// The blur stays on behind the start screen until START_RACE turns it off.
		BLUR.enabled = true;


		// Without this reset, a FINISH left set by the previous level would trigger the finish
		// block as soon as the countdown ends.
		FINISH = false;  // УРОВЕНЬ НЕ ЗАКОНЧЕН
		UI.SetActive (false);  // ПРЯЧЕМ UI

		// ПОВРЕЖДЕНИЯ ЗИЛА
		DAMAGE_INT = 0; DAMAGE = false;


		BRAKE_BUTTON.enabled = false; // ВЫКЛ КНОПКИ АВТОПИЛОТА
		(LONG_KUZOV.GetComponent <ConfigurableJoint> ()).connectedBody = null; // ОТЦЕПИЛИ КУЗОВА

		//||| ВРЕМЯ ДЛЯ НАГРАД НА ЭТАПЕ ||| //

		// ЗОЛОТО
		if (GOLD_TIME < 60) {GOLD_TIME_.text = "00:"+GOLD_TIME;}
		else {
			if (GOLD_TIME > 119) {medal_time = GOLD_TIME - 120;
				if (GOLD_TIME < 129) {GOLD_TIME_.text = "02:0"+medal_time;}
				else {GOLD_TIME_.text = "02:"+medal_time;}}
			// Limits from 60 to 119 show minute 1 and the remaining seconds, for example 75 as
			// "01:15" and 64 as "01:04". The silver and bronze labels below use the same steps.
			if (GOLD_TIME > 59) {medal_time = GOLD_TIME - 60;
				if (GOLD_TIME < 69) {GOLD_TIME_.text = "01:0"+medal_time;}
				else {GOLD_TIME_.text = "01:"+medal_time;}}
		}
		// СЕРЕБРО
		if (SILVER_TIME < 60) {SIVLER_TIME_.text = "00:"+SILVER_TIME;}
		else {
			if (SILVER_TIME > 119) {medal_time = SILVER_TIME - 120;
				if (SILVER_TIME < 129) {SIVLER_TIME_.text = "02:0"+medal_time;}
				else {SIVLER_TIME_.text = "02:"+medal_time;}}
			if (SILVER_TIME > 59) {medal_time = SILVER_TIME - 60;
				if (SILVER_TIME < 69) {SIVLER_TIME_.text = "01:0"+medal_time;}
				else {SIVLER_TIME_.text = "01:"+medal_time;}}
		}
		// БРОНЗА
		if (BRONZE_TIME < 60) {BRONZE_TIME_.text = "00:"+BRONZE_TIME;}
		else {
			if (BRONZE_TIME > 119) {medal_time = BRONZE_TIME - 120;
				if (BRONZE_TIME < 129) {BRONZE_TIME_.text = "02:0"+medal_time;}
				else {BRONZE_TIME_.text = "02:"+medal_time;}}
			if (BRONZE_TIME > 59) {medal_time = BRONZE_TIME - 60;
				if (BRONZE_TIME < 69) {BRONZE_TIME_.text = "01:0"+medal_time;}
				else {BRONZE_TIME_.text = "01:"+medal_time;}}
		}



		// СТАРТ
		START_UI.SetActive (true);

		/// ТАЙМЕР
		sec = 0; min = 0; all_time = 0;
		// ПЕРЕМЕННЫЕ ДЛЯ МИГАНИЯ
		mig_timer = 0; time_out = false; time_out_timer = 0;
		// Clears blink and miss-sound state so warnings fire again in this level.
		miss_ = false;miss_2 = false;miss_3 = false;


		// ДВИГАТЕЛЬ ВЫКЛЮЧЕН
		ZIL130.GetComponent<RCC_CarControllerV3> ().engineRunning = false;


		// КАКАЯ МЕДАЛЬ СТОИТ?
		MEDAL.sprite = GOLD_MEDAL;


		// УПРАВЛЕНИЕ (ДЖОЙСТИКИ, УПРАВЛЕНИЕ ПО ДАТЧИКАМ)
		if(Application.isEditor){
			// In the editor, keyboard input is used unless the joystick setting is on, and 60 fps
			// vsync overrides the chosen profile. On a device, mobile controls are used instead.
			if(GAME.JOYSTICK_ENABLE == 0){RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Keyboard;}  // КЛАВИАТУРА
			else
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;  // КАСТОМ
			QualitySettings.vSyncCount = 1;  // 60 КАДРОВ В СЕКУНДУ (VSYNC)
			Application.targetFrameRate = -1; // БЕЗ КАДРОВ В СЕКУНДУ
		} else {
			if(GAME.JOYSTICK_ENABLE == 0){RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;}  // МОБИЛЬНЫЕ
			else
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;  // КАСТОМ
		}




		// ЕСЛИ НЕ ТРЕБУЕТСЯ ПРИЦЕП - ПРЯЧЕМ КЛАССИЧЕСКИЙ UI С ПРИЦЕПОМ
		if (!NEED_TRAILER) {KUZOV_UI.color = new Color(0.9f, 0.9f, 0.9f, 0);}


		// ВЫБОР МУЗЫКИ ДЛЯ ПАРКИНГА
		rnd_music = Random.Range(0, PARKING_MUSIC.Length); // ВСЕ МУЗЫКИ ДЛЯ ПАРКИНГА
		// Random.Range with int bounds excludes the upper one, so any clip index can be picked.
		// PARKING_MUSIC must hold at least one clip.
		this.gameObject.GetComponent <AudioSource> ().clip = PARKING_MUSIC[rnd_music]; // ПОСТАВИЛИ НА ЗАПИСЬ
		this.gameObject.GetComponent<AudioSource>().enabled=true; // ВЫБРАЛИ

		// СБРОС ГРЯЗИ НА МАШИНЕ И ИНТЕРЬЕРЕ ПЕРЕД ЗАПУСКОМ ЭТАПА
		RUST_KUZOV.color = new Color(0,0,0,0);
		// The dirt overlays are set to fully transparent so the truck starts each stage clean.
		DIRT_MAT_WHEEL.color = new Color(0,0,0,0);
		DIRT_MAT_ZIL.color = new Color(0,0,0,0);
		DIRT_MAT_KUZOV.color = new Color(0,0,0,0);
		DIRT_MAT_TANKER.color = new Color(0,0,0,0);

		// Resets the truck paint to blue with the gloss cubemap and clears any skin overlay
		// texture.
		ZIL_COLOR.SetColor ("_ReflectColor", new Color(0, 0.68f, 1, 1)); // refl.col == blue
		ZIL_COLOR.color = new Color(0, 0.68f, 1, 1); // ZIL130 == blue
		ZIL_COLOR.SetTexture ("_Cube", GLOSS);
		ZIL_SKIN.mainTexture = null; // НАКЛАДКА == NULL
		ZIL_SKIN.color = new Color(0,0,0,0);
	}

	/// <summary>
	/// Opens the restart confirmation in place of the main pause page; REALLY_RESTART_NO reverses
	/// this.
	/// </summary>
	public void REALLY_RESTART_(){
		REALLY_RESTART.SetActive (true);PAUSE_MAIN.SetActive (false);
	}
	public void REALLY_RESTART_NO(){
		PAUSE_MAIN.SetActive (true);REALLY_RESTART.SetActive (false);
	}
	/// <summary>
	/// Random.Range(0, 4) returns 0 to 3, and only 1 or 2 shows an ad, so about half of non-premium
	/// restarts show one.
	/// </summary>
	public void REALLY_RESTART_YES(){

		// ПОКАЗ РЕКЛАМЫ
		int rnd = Random.Range (0, 4);
		if (!MENU_MANAGER.PREMIUM_VERSION) {
			if (rnd == 1){Appodeal.show(AD_FULLSCREEN);}
			if (rnd == 2){Appodeal.show(AD_FULLSCREEN);}
		}


		REALLY_RESTART.SetActive (false);
		CANVAS_OLD.SetActive (false);
		CANVAS_NEW.SetActive (true);

		// Restores the pre-substitution ID. ID_2 is left unchanged, so the reloaded Start
		// substitutes it again.
		ID = LEVEL_ID;
		Application.LoadLevel ("PARKING");
	}

	/// <summary>
	/// Opens the quit confirmation; REALLY_MENU_NO returns to the main pause page.
	/// </summary>
	public void REALLY_MENU_(){
		PAUSE_MAIN.SetActive (false);REALLY_QUIT.SetActive (true);
	}
	public void REALLY_MENU_NO(){
		PAUSE_MAIN.SetActive (true);REALLY_QUIT.SetActive (false);
	}
	public void REALLY_MENU_YES(){
		REALLY_QUIT.SetActive (false);
		CANVAS_OLD.SetActive (false);
		CANVAS_NEW.SetActive (true);
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Undoes the pause branch in Update. It restores the volume and the 1.1 time scale and clears
	/// BLUR_UI so Escape is accepted again. It also reactivates PAUSE_MAIN so the next pause opens
	/// on the main page.
	/// </summary>
	public void RESUME_GAME(){
		// ГРОМКОСТЬ
		AudioListener.volume = ((PlayerPrefs.GetFloat ("MASTER_VOLUME") * 10));
		(Camera.main.GetComponent <GUILayer>()).enabled = true;
		Time.timeScale = 1.1f;
		GAME.BLUR_UI = false;
		UI.SetActive (true);
		PAUSE_MAIN.SetActive (true);
		PAUSE_UI.SetActive (false);
		(BRAKE_BUTTON.GetComponent <Image>()).enabled = true; // ВКЛ КНОПКИ АВТОПИЛОТА
		BLUR.enabled = false;
	}

	/// <summary>
	/// The trailer button is shown only while PRICEP_AI.PRICEP_INTRIGGER is set.
	/// PRICEP_AI.PRICEP_TANKER_ chooses between the tanker and the long body, and the chosen one is
	/// jointed to ZIL_MAIN at a fixed local pose.
	/// </summary>
	public void PRICEP(){
		(KUZOV_UI.GetComponent <Animator>()).enabled = false;  // ВЫКЛ АНИМАТОР КЛАССИЧЕСКОГО UI С ПРИЦЕПОМ
		KUZOV_UI.color = new Color(0, 0.9f, 0, 0.95f); // ПОСТАВИЛИ ЗЕЛЕНЫЙ ЦВЕТ
		PRICEP_AI.PRICEP_INTRIGGER = false; // УБИРАЕМ С ТРИГГЕРА
		PRICEP_AI.PRICEP_ = true; // ПРИЦЕПИЛИСЬ
		PRICEP_BUTTON.SetActive (false); // ПРЯЧЕМ КНОПКУ ПРИЦЕПА
		NO_KUZOV.SetActive (false); // ПРЯЧЕМ ПРИЦЕП БЕЗ КУЗОВА
		GAME.KUZOV_SELECT = 2; // ПРИЦЕП ЕСТЬ!!!
		if (!PRICEP_AI.PRICEP_TANKER_) {
			(LONG_KUZOV.GetComponent <ConfigurableJoint> ()).connectedBody = ZIL_MAIN; // КУЗОВ ОСТАЕТСЯ ПОСЛЕ СБРОСА
			LONG_KUZOV.transform.localPosition = new Vector3(-78.67f, 16.46f, 7.65f); // ПОСТАВИЛИ КУЗОВ КАК ПРИ ПОКУПКЕ
			LONG_KUZOV.transform.localRotation = Quaternion.Euler (0, 93.7f, 0); // ПОСТАВИЛИ КУЗОВ КАК ПРИ ПОКУПКЕ
			LONG_KUZOV.SetActive (true); // ПОКАЗАЛИ ДЛИННЫЙ КУЗОВ
		} else {
			(TANKER.GetComponent <ConfigurableJoint> ()).connectedBody = ZIL_MAIN; // КУЗОВ ОСТАЕТСЯ ПОСЛЕ СБРОСА
			TANKER.transform.localPosition = new Vector3(-78.67f, 16.46f, 7.65f); // ПОСТАВИЛИ КУЗОВ КАК ПРИ ПОКУПКЕ
			TANKER.transform.localRotation = Quaternion.Euler (0, 93.7f, 0); // ПОСТАВИЛИ КУЗОВ КАК ПРИ ПОКУПКЕ
			TANKER.SetActive (true); // ПОКАЗАЛИ ЦИСТЕРНУ
		}
		// ПЕРЕНОС СВЕТА ПРИ ПРИЦЕПЕ
		for(int i = 0; i < LIGHTS_ZIL.Length; i++){
			LIGHTS_ZIL [i].SetActive (false);
		}
	}
		



	void  Update() {
		///---------------------------------------------------------///


		///---------------------------------------------------------///

		///// ЭМБИЕНТ-ЗВУК ЛЕС
		if(Time.frameCount % 200 == 0){
			// Every 200th frame, the day or night ambient object is activated according to
			// TOD_Sky.IsDay.
			if(SKY.GetComponent <TOD_Sky>().IsDay){DAY_AMB.SetActive (true);}
			else {NIGHT_AMB.SetActive (true);}
		}

		// The trailer button and pause only work while actually driving: not paused, and with
		// neither the start nor the finish screen up.
		if (GAME.BLUR_UI == false & Time.timeScale == 1.1f & !START_UI.activeInHierarchy & !FINISH_UI.activeInHierarchy) {
			if(PRICEP_AI.PRICEP_INTRIGGER){PRICEP_BUTTON.SetActive (true);}else {PRICEP_BUTTON.SetActive (false);}

			// ПАУЗА
			if (Input.GetKeyUp (KeyCode.Escape) || Input.GetButtonUp("BACK")) {
				if (RCC_Camera.camera_mod == 1) {
					RCC_Camera.CHANGE_CAM = 1;
				}
				UI.SetActive(false);
				PAUSE_MAIN.SetActive (true);
				PAUSE_UI.SetActive (true);
				AudioListener.volume = 0;
				(Camera.main.GetComponent <GUILayer>()).enabled = false;
				// A near-zero time scale also differs from 1.1f, which blocks this branch until
				// RESUME_GAME restores it.
				Time.timeScale = 0.00001f;
				GAME.BLUR_UI = true;
				(BRAKE_BUTTON.GetComponent <Image>()).enabled = false;
				BLUR.enabled = true;
			}
	
		}
		// The clock, blink and damage logic run only between leaving the start screen and
		// finishing.
		if (!START_UI.activeInHierarchy & FINISH == false) {
			// МИГАНИЕ НАДПИСИ ТАЙМЕРА
			if(time_out){time_out_timer = 3;time_out = false;}
			if(time_out_timer > 0){
				mig_timer += Time.deltaTime;
				if(mig_timer > 0 & play_clp == false){AudioSource.PlayClipAtPoint (LOSE2_SND, Camera.main.transform.position);TIME.GetComponent <Text> ().color = new Color (1, 0, 0, 1);play_clp = true;}
				if(mig_timer > 1){mig_timer = -1;TIME.GetComponent <Text> ().color = new Color (1, 1, 1, 1);play_clp = false;}
				time_out_timer -= Time.deltaTime;if (time_out_timer < 0.1f){time_out_timer = 0;TIME.GetComponent <Text> ().color = new Color (1, 1, 1, 1);}
			}// КОНЕЦ МИГАНИЯ

			// ТАЙМЕР
			TIMER (); // ЗАПУСК ТАЙМЕРА


			// ЕФФЕКТ ПОВРЕЖДЕНИЙ КАМЕРЫ
			if (anim > 0) {
				// saturation starts at -60 when anim is 2 and fades toward zero; below 0.1 the
				// effect and the damage info are switched off.
				CC_.saturation = -anim * 30;
				anim -= Time.deltaTime;
				if (anim < 0.1f) {anim = 0;CC_.enabled = false;DAMAGE_INFO.SetActive (false);}
			}
			// ПОВРЕЖДЕНИЯ ЗИЛА
			if(DAMAGE){
				AudioSource.PlayClipAtPoint (DAMAGE_SND, Camera.main.transform.position);
				DAMAGE_INFO.SetActive (true);
				anim = 2;
				// Each hit adds a three-second penalty to both the display seconds and the scored
				// total.
				sec += 3;
				all_time += 3; // +3 СЕК ВРЕМЕНИ ИЗ-ЗА БОЯ :(	

				// КАМЕРА
				CC_.enabled = true;
				DAMAGE_INT = DAMAGE_INT + 1;
				EFFECT_DAMAGE.SetActive (true);
				DAMAGE_TEXT.text = DAMAGE_INT.ToString ();

				// МИГАНИЕ НАДПИСИ ТАЙМЕРА
				time_out_timer = 0; TIME.GetComponent <Text> ().color = new Color (1, 1, 1, 1);
				DAMAGE = false;
			}

		} // КОНЕЦ ИГРЫ ПО ВРЕМЕНИ





		// Runs on the first frame after FINISH is set; FINISH_GAME and the now-active FINISH_UI
		// keep it from running again.
		if(FINISH & !FINISH_UI.activeInHierarchy & !FINISH_GAME){	
			BLUR.enabled = true;
			this.gameObject.GetComponent<AudioSource>().enabled=false; // ДЕАКТИВИРОВАЛИ МУЗЫКУ ПАРКИНГА
			ZIL130.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1; // ТОРМОЗИМ
			ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false; // ВЫРУБАЕМ ДВИГАТЕЛЬ
			UI.SetActive (false); // ВЫПИЛИЛИ UI
			BRAKE_BUTTON.enabled = false;  // ВЫКЛ КНОПКИ АВТОПИЛОТА
			INFO.SetActive (false);
			// ВРЕМЯ
			if(sec > 9){FINISH_TIME.text = "0" + min+ ":"+sec;}else{FINISH_TIME.text = "0" + min+ ":0"+sec;}

			// ЕСЛИ ПОБИЛ РЕКОРД - ВЫВОДИМ СООБЩЕНИЕ НА ЭКРАН
			int rec = PlayerPrefs.GetInt ("PARKING_REC"+ID); // ЗАПИСЫВАЕМ СУЩЕСТВУЮЩИЙ РЕКОРД
			// Lower is better. A total below the stored record, or any total when none is stored,
			// becomes the new record.
			if(all_time < rec || rec == 0){ // ЕСЛИ ПРОШЛЫЙ РЕКОРД < ТЕКУЩИЙ или РЕКОРД == 0
				PlayerPrefs.SetInt ("PARKING_REC"+ID, all_time); // СОХРАНИЛИ НОВЫЙ РЕКОРД
				PlayerPrefs.Save();
				OLD_REC.SetActive (false);
				NEW_REC.SetActive (true);
			} else {
				// Shows the kept record in the same m:ss form as Start, for example 130 as
				// "02:10".
				if (rec < 10) {
					BEST_REC.text = "00:0" + rec;
				} else if (rec < 60){
					BEST_REC.text = "00:" + rec;
				} else {
					if (rec > 119) {
						if (rec < 130) {
							BEST_REC.text = "02:0" + (rec - 120);
						} else {
							BEST_REC.text = "02:" + (rec - 120);
						}
					} else if (rec > 59) {
						if (rec < 70) {
							BEST_REC.text = "01:0" + (rec - 60);
						} else {
							BEST_REC.text = "01:" + (rec - 60);
						}
					}
				}
				NEW_REC.SetActive (false);
				OLD_REC.SetActive (true);
			}

			// ПРИ ПОБЕДЕ НА УРОВНЕ
			if (all_time < BRONZE_TIME+1) {
				int id = ID+1;
				PlayerPrefs.SetInt ("PARKING"+id, 1); // ОТКРЫВАЕМ СЛЕДУЩИЙ УРОВЕН
				// Medal codes are 1 for gold, 2 for silver and 3 for bronze. A code is written
				// only when the stored one is larger, so a better saved medal is never replaced.
				if (PlayerPrefs.GetInt ("PARKING_MEDAL" + ID) > 3) {
					PlayerPrefs.SetInt ("PARKING_MEDAL" + ID, 3); // МЕДАЛЬ НА ЭТАПЕ = 3
					PlayerPrefs.Save ();
				}
				// ПОКАЗАТЫЬ РЕКЛАМУ
				if (!MENU_MANAGER.PREMIUM_VERSION && REKLAMA == 0) {
					if(Appodeal.canShow(AD_REWARDED)) {
						Appodeal.show(AD_REWARDED);
					}else{
						Appodeal.show(AD_FULLSCREEN);
					}

					REKLAMA = 1;
				}
				AudioSource.PlayClipAtPoint (WIN_SND, Camera.main.transform.position);
				FINISH_MEDAL.sprite = BRONZE_MEDAL;FINISH_MEDAL1.sprite = BRONZE_MEDAL;FINISH_MEDAL2.sprite = BRONZE_MEDAL;
				if(GAME.LANGUAGE == "RUSSIAN"){
					FINISH_TEXT.text = "Поздравляем!                                                                                                                  Вы выиграли БРОНЗОВУЮ НАГРАДУ!";
				} else {
					FINISH_TEXT.text = "Congratulations!                                                                                                              You get a the BRONZE MEDAL!";
				}
			}
			// Silver branch: it repeats the unlock and overwrites the bronze sprites and text.
			if (all_time < SILVER_TIME+1) {
				int id = ID+1;
				PlayerPrefs.SetInt ("PARKING"+id, 1); // ОТКРЫВАЕМ СЛЕДУЮЩИЙ УРОВЕН
				if (PlayerPrefs.GetInt ("PARKING_MEDAL" + ID) > 2) {
					PlayerPrefs.SetInt ("PARKING_MEDAL" + ID, 2); // МЕДАЛЬ НА ЭТАПЕ = 2
					PlayerPrefs.Save ();
				}
				// ПОКАЗАТЫЬ РЕКЛАМУ
				if (!MENU_MANAGER.PREMIUM_VERSION && REKLAMA == 0) {
					if(Appodeal.canShow(AD_REWARDED)) {
						Appodeal.show(AD_REWARDED);
					}else{
						Appodeal.show(AD_FULLSCREEN);
					}

					REKLAMA = 1;
				}
				AudioSource.PlayClipAtPoint (WIN_SND, Camera.main.transform.position);
				FINISH_MEDAL.sprite = SILVER_MEDAL; FINISH_MEDAL1.sprite = SILVER_MEDAL; FINISH_MEDAL2.sprite = SILVER_MEDAL;
				if(GAME.LANGUAGE == "RUSSIAN"){
					FINISH_TEXT.text = "Поздравляем!                                                                                                                Вы получили СЕРЕБРЯННУЮ НАГРАДУ!";
				} else {
					FINISH_TEXT.text = "Congratulations!                                                                                                               You get a SILVER MEDAL!";
				}
			}
			// Gold branch: it runs last, so its sprites and text are the ones shown.
			if (all_time < GOLD_TIME+1) {
				int id = ID+1;
				PlayerPrefs.SetInt ("PARKING"+id, 1); // ОТКРЫВАЕМ СЛЕДУЮЩИЙ УРОВЕН  
				if (PlayerPrefs.GetInt ("PARKING_MEDAL" + ID) > 1) {
					PlayerPrefs.SetInt ("PARKING_MEDAL" + ID, 1); // МЕДАЛЬ НА ЭТАПЕ = 1
					PlayerPrefs.Save ();
				}
				// ПОКАЗАТЫЬ РЕКЛАМУ
				if (!MENU_MANAGER.PREMIUM_VERSION && REKLAMA == 0) {
					if(Appodeal.canShow(AD_REWARDED)) {
						Appodeal.show(AD_REWARDED);
					}else{
						Appodeal.show(AD_FULLSCREEN);
					}

					REKLAMA = 1;
				}
				AudioSource.PlayClipAtPoint (WIN_SND, Camera.main.transform.position);
				FINISH_MEDAL.sprite = GOLD_MEDAL; FINISH_MEDAL1.sprite = GOLD_MEDAL; FINISH_MEDAL2.sprite = GOLD_MEDAL;
				if(GAME.LANGUAGE == "RUSSIAN"){
					FINISH_TEXT.text = "Поздравляем!                                                                                                                   Вы получили ЗОЛОТУЮ НАГРАДУ!";
				} else {
					FINISH_TEXT.text = "Congratulations!                                                                                                               You get a GOLD MEDAL!";
				}
			}


			// Over the bronze limit there is no medal and no unlock, and the restart button is
			// shown.
			if (all_time > BRONZE_TIME) {
				AudioSource.PlayClipAtPoint (LOSE_SND, Camera.main.transform.position);
				FINISH_MEDAL.sprite = NONE_MEDAL; FINISH_MEDAL1.sprite = NONE_MEDAL; FINISH_MEDAL2.sprite = NONE_MEDAL;
				RESTART_BUTTON.SetActive (true);
				if(GAME.LANGUAGE == "RUSSIAN"){
					FINISH_TEXT.text = "К сожалению вы остались без награды...";
				} else {
					FINISH_TEXT.text = "Unfortunately you were left without a medal ...";
				}
			}

			///---------------------------------------------------------///

			FINISH_GAME = true;  // ИГРА ЗАКОНЧЕНА

			///---------------------------------------------------------///

			FINISH_UI.SetActive (true);
		}



	} // КОНЕЦ АПДЕЙТА






	// ----------------------------------------------------------------------------------------------------------------- //



	// ТАЙМЕР
	private void TIMER () {
		// The clock advances only after the countdown has set start_timer negative.
		if(start_timer < 0){timer += Time.deltaTime;}

		// Shows "0" plus minutes, then seconds padded to two digits, for example min 1 and sec 5
		// as "01:05".
		if(sec > 9){TIME.text = "0" + min+ ":"+sec;}else{TIME.text = "0" + min+ ":0"+sec;} // ДИСПЛЕЙ ТАЙМЕРА
		// Each time timer passes one second, one second is added to both counters and timer
		// restarts at zero.
		if (timer > 1) {
			sec += 1;
			all_time += 1;
			// The warning window lies strictly between the early mark and the limit; for example,
			// GOLD_TIME 40 gives GT_ 35, so totals 36 to 39 raise time_out.
			if(all_time > BT_ & all_time < BRONZE_TIME & !time_out){ // ВРЕМЯ ДЛЯ МИГАНИЯ
				time_out = true;
			}
			if(all_time > ST_ & all_time < SILVER_TIME & !time_out){ // ВРЕМЯ ДЛЯ МИГАНИЯ
				time_out = true;
			}
			if(all_time > GT_ & all_time < GOLD_TIME & !time_out){ // ВРЕМЯ ДЛЯ МИГАНИЯ
				time_out = true;
			}
			// ПРОПУСК 
			if (miss_ == false) {if(all_time > GOLD_TIME-1) {AudioSource.PlayClipAtPoint (MISS, Camera.main.transform.position);miss_ = true;mig_timer = 0;time_out_timer = 0;TIME.GetComponent <Text> ().color = new Color (1, 1, 1, 1);play_clp = true;}}
			if (miss_2 == false) {if(all_time > SILVER_TIME-1) {AudioSource.PlayClipAtPoint (MISS, Camera.main.transform.position);miss_2 = true;mig_timer = 0;time_out_timer = 0;TIME.GetComponent <Text> ().color = new Color (1, 1, 1, 1);play_clp = true;}}
			if (miss_3 == false) {if(all_time > BRONZE_TIME-1) {AudioSource.PlayClipAtPoint (MISS, Camera.main.transform.position);miss_3 = true;mig_timer = 0;time_out_timer = 0;TIME.GetComponent <Text> ().color = new Color (1, 1, 1, 1);play_clp = true;}}
			// The checks run from worst to best, so the last match leaves the best medal still
			// reachable on screen.
			if (all_time > BRONZE_TIME) {MEDAL.sprite = NONE_MEDAL;}
			if (all_time < BRONZE_TIME+1) {MEDAL.sprite = BRONZE_MEDAL;}
			if (all_time < SILVER_TIME+1) {MEDAL.sprite = SILVER_MEDAL;}
			if (all_time < GOLD_TIME+1) {MEDAL.sprite = GOLD_MEDAL;}
			// Rolls seconds into minutes at 60.
			if (sec > 59) {sec = 0; min = min+1;}
			timer = 0;
		}



		//GO - ENGNE ON LATER

		if (start_timer < 5f) {
			// The countdown rises at 1.2 times scaled time. With the 1.1 time scale, its 4 units
			// take about 3 real seconds.
			start_timer += Time.deltaTime * 1.2f;
			// Each step runs once because it checks whether its digit is already active; 3, 2 and
			// 1 appear at 1, 2 and 3 units.
			if (start_timer > 1f & !_3.activeInHierarchy) {
				start_ui.SetActive (true);_3.SetActive (true);_2.SetActive (false);_1.SetActive (false);
				AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);
			}
			if (start_timer > 2f & !_2.activeInHierarchy) {
				_3.SetActive (true);_2.SetActive (true);_1.SetActive (false);
				AudioSource.PlayClipAtPoint (START_SND_, Camera.main.transform.position);
			}
			if (start_timer > 3f & !_1.activeInHierarchy) {
				_3.SetActive (true);_2.SetActive (true);_1.SetActive (true);
				AudioSource.PlayClipAtPoint (START_SND_2, Camera.main.transform.position);
			}
			// At 4 units the engine starts, the driving UI appears, and start_timer is pushed
			// negative so the clock begins on the next frame.
			if (start_timer > 4) {
				ZIL130.GetComponent<RCC_CarControllerV3> ().engineRunning = true; 
				UI.SetActive (true);
				BRAKE_BUTTON.enabled = true; 
				INFO.SetActive (true);
				start_ui.SetActive (false);
				start_timer = -999f;
			}
		}
	}// КОНИЕЦ ТАЙМЕРА




} // КОНЕЦ СКРИПТА
