/*
 * Runs the car-wash screen: it prices the chosen services, takes payment, plays a timed wash that
 * strips dirt and rust, then saves and returns to the menu. OnEnable resets the toggles and the
 * greeting; Update, on every frame the component is enabled, pins the camera to one of three
 * views, holds the car in the bay, recomputes the total and gates START. Start_WASH deducts the
 * last computed total and sets WASH_START, which makes Update advance the progress timer until the
 * wash ends, after which the main wash stays unavailable until the screen is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityStandardAssets.ImageEffects;


public class WASH_SERVICE_ : MonoBehaviour {
public GameObject CAMERA;
public GameObject PLAYER;
public GameObject THIS_UI;
public GameObject WASH_UI;
public Button START;
public Text WELCOME_TEXT;
public Toggle MAIN_WASH;
public Toggle CORROSION;
public Toggle ANTI_DIRT;
public Text PLAYER_MONEY;
public Text ITOGO;
public Image PROGRESS_;
public static bool WASH_START_;
private int itogo_;
private int MAIN_WASH_;
private int CORROSION_;
private int ANTI_DIRT_;
public Material RUST_KUZOV;
public Material DIRT_MAT_KUZOV;
public Material DIRT_MAT_ZIL;
public Material MAT_ZIL;
public Material DIRT_MAT_WHEEL;
public Material STEKLO;
private float timer_wash;
private bool WASH_START;
/// <summary>
/// View index cycled 0, 1, 2 by CHANGE_VIEW and applied to the camera every Update.
/// </summary>
private int VIEW;
private float rust_;
/// <summary>
/// Set by WASH_SERVICE from its own flag; on non-snow maps it selects which bay's camera views and
/// car pose are used.
/// </summary>
public static bool WASH_CITY;

	/// <summary>
	/// Charges itogo_ as last computed by Update, the same figure START's money check was made
	/// against.
	/// </summary>
	public void Start_WASH() {
		THIS_UI.SetActive(false);
		WASH_UI.SetActive(true);
		WASH_START = true;
		GAME.PLAYER_MONEY -= itogo_;
		WASH_START_ = true;
	}

	void OnEnable() {
		MAIN_WASH.interactable = true;
		itogo_ = 0;
		// The hour checks run in sequence and later matches overwrite earlier ones: hour 11.5
		// matches morning then day and shows day, while 6.5 matches morning then night and shows
		// night.
		if (GAME.LANGUAGE == "RUSSIAN") {
			if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12f) {
				WELCOME_TEXT.text = "Доброе утро! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
			}
			if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
				WELCOME_TEXT.text = "Добрый день! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
			}
			if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) {
				WELCOME_TEXT.text = "Добрый вечер! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
			}
			if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
				WELCOME_TEXT.text = "Доброй ночи! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
			}
		} else {
			if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12f) {
				WELCOME_TEXT.text = "Good morning! Carwash Network 24 welcomes you! What are you interested in?";
			}
			if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
				WELCOME_TEXT.text = "Good day! Carwash Network 24 welcomes you! What are you interested in?";
			}
			if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) {
				WELCOME_TEXT.text = "Good evening! Carwash Network 24 welcomes you! What are you interested in?";
			}
			if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
				WELCOME_TEXT.text = "Good night! Carwash Network 24 welcomes you! What are you interested in?";
			}
		
	}
		MAIN_WASH.isOn = true;
		CORROSION.isOn = false;
		ANTI_DIRT.isOn = false;

		if (GAME.PLAYER_MONEY < 0) {
			PLAYER_MONEY.GetComponent<Text>().color = new Color(1,0,0);
		} else {
			PLAYER_MONEY.GetComponent<Text>().color = new Color(1,1,1);
			}

		// Here only a rust level of exactly 0 locks the corrosion toggle; Update tightens this to
		// below 0.1.
		if (GAME.RUST_LEVEL == 0) {
			CORROSION.interactable = false;}
			else
				CORROSION.interactable = true;

		// An existing anti-dirt coat forces the toggle on but locked, and Update bills only
		// interactable toggles, so it is not charged again.
		if (GAME.ANTI_DIRT > 0) {
			ANTI_DIRT.isOn = true;
			ANTI_DIRT.interactable = false;} else
			ANTI_DIRT.interactable = true;
	}					


	/// <summary>
	/// Steps VIEW through 0, 1, 2 and back to 0.
	/// </summary>
	public void CHANGE_VIEW() {
	
		VIEW++;
		if (VIEW > 2)
			VIEW = 0;
	}


	void Update () {


		// Money text and colour refresh only every 50th frame; red marks a negative balance.
		if (Time.frameCount % 50 == 0) {

			if (GAME.LANGUAGE == "RUSSIAN")
				PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";
			else
				PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";



			if (GAME.PLAYER_MONEY < 0) {
				PLAYER_MONEY.GetComponent<Text> ().color = new Color (1, 0, 0);
			} else {
				PLAYER_MONEY.GetComponent<Text> ().color = new Color (1, 1, 1);
			}
		}

		// Forced on every frame, so the main wash cannot be deselected.
		MAIN_WASH.isOn = true;

		if (!MAP_CHANGER.CURRENT_MAP_SNOW) {
			if (WASH_CITY) {
				if (VIEW == 0) {
					CAMERA.transform.position = new Vector3 (1835.57f, 11.5f, 1492f);
					CAMERA.transform.rotation = Quaternion.Euler (13.3f, -104.5f, 0);
				}
				if (VIEW == 1) {
					CAMERA.transform.position = new Vector3 (1818f, 11f, 1490.2f);
					CAMERA.transform.rotation = Quaternion.Euler (14.6f, -268.76f, 0);
				}
				if (VIEW == 2) {
					CAMERA.transform.position = new Vector3 (1833f, 9f, 1490.5f);
					CAMERA.transform.rotation = Quaternion.Euler (-2.5f, -90f, 0);
				}
				CAMERA.GetComponent<RCC_Camera> ().enabled = false;
				// Freezing all rotation and X position, while the heading and Z are set each
				// frame, holds the car in the bay for as long as the screen is open.
				PLAYER.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezePositionX;
				PLAYER.transform.rotation = Quaternion.Euler (0, 90, 0);
				PLAYER.transform.position = new Vector3 (PLAYER.transform.position.x, PLAYER.transform.position.y, 1490.4f);
			} else {
				if (VIEW == 0) {
					CAMERA.transform.position = new Vector3 (1267f, 17.3f, 116.8f);
					CAMERA.transform.rotation = Quaternion.Euler (0, -280, 0);
				}
				if (VIEW == 1) {
					CAMERA.transform.position = new Vector3 (1281f, 18f, 118.1f);
					CAMERA.transform.rotation = Quaternion.Euler (0, -91f, 0);
				}
				if (VIEW == 2) {
					CAMERA.transform.position = new Vector3 (1267.42f, 16f, 118.1f);
					CAMERA.transform.rotation = Quaternion.Euler (0, 90, 0);
				}
				CAMERA.GetComponent<RCC_Camera> ().enabled = false;
				PLAYER.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezePositionX;
				PLAYER.transform.rotation = Quaternion.Euler (0, -90, 0);
				PLAYER.transform.position = new Vector3 (PLAYER.transform.position.x, PLAYER.transform.position.y, 118.1f);
			}
		} else {
			// The snow map has one bay, so X and Z are both pinned and WASH_CITY is not consulted.
			if (VIEW == 0) {
				CAMERA.transform.position = new Vector3 (6549.773f, 45.0721f, 2246.047f);
				CAMERA.transform.rotation = Quaternion.Euler (2.096f, -10.196f, -1.71f);
			}
			if (VIEW == 1) {
				CAMERA.transform.position = new Vector3 (6549.773f, 46f, 2266.8f);
				CAMERA.transform.rotation = Quaternion.Euler (12.8f, 192.4f, -0.4f);
			}
			if (VIEW == 2) {
				CAMERA.transform.position = new Vector3 (6548.15f, 43.2f, 2251f);
				CAMERA.transform.rotation = Quaternion.Euler (-6f, 357f, -0.08f);
			}
			CAMERA.GetComponent<RCC_Camera> ().enabled = false;
			PLAYER.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezePositionX;
			PLAYER.transform.rotation = Quaternion.Euler (0, 177.55f, 0);
			PLAYER.transform.position = new Vector3 (6547.69f, PLAYER.transform.position.y, 2257.06f);
		}
		
		
			if (WASH_START){
			// timer_wash gains deltaTime/35 per frame, so the bar reaches the 0.98 finish in about
			// 34 seconds; rust falls by 0.1 per second, so a level of 1 reaches 0 in ten seconds,
			// and the dirt alphas fall by 0.05 per second, emptying from 1 in twenty.
			if (timer_wash < 1) {
			Camera.main.GetComponent<BlurOptimized>().enabled = false;
			timer_wash+= Time.deltaTime / 35;
			if (CORROSION.isOn){
				GAME.RUST_LEVEL -= Time.deltaTime / 10;
				RUST_KUZOV.color = new Color(1,1,1,GAME.RUST_LEVEL);
			}
			GAME.KUZOV_DIRT_ALPHA -= Time.deltaTime / 20;
			GAME.ZIL_DIRT_ALPHA -= Time.deltaTime / 20;
			GAME.WHEELS_DIRT_ALPHA -= Time.deltaTime / 20;


			DIRT_MAT_KUZOV.color = new Color(1,1,1,GAME.KUZOV_DIRT_ALPHA);
			DIRT_MAT_ZIL.color = new Color(1,1,1,GAME.ZIL_DIRT_ALPHA);
			DIRT_MAT_WHEEL.color = new Color(1,1,1,GAME.WHEELS_DIRT_ALPHA);
			STEKLO.color = new Color(1,1,1,GAME.ZIL_DIRT_ALPHA);

			PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 0f);
			PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 0f);
			PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0f);

				
			// Setting GAME.ANTI_DIRT on the first wash frame locks the toggle, which removes its
			// price from the displayed total after payment was taken.
			if (ANTI_DIRT.isOn)
			 	GAME.ANTI_DIRT = 1;
			

			PROGRESS_.fillAmount = timer_wash;
			// Finish: reports the achievement when signed in (the callback result is ignored),
			// shows an ad to non-premium players with a fallback type when the first cannot be
			// shown, zeroes rust if corrosion was chosen, saves the dirt values, shows the thanks
			// text and restores the menu.
			if (timer_wash > 0.98f) {
					if (Social.localUser.authenticated) {
						Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {
							});
					}

					if (!MENU_MANAGER.PREMIUM_VERSION) {
						if (Appodeal.canShow (128))
							Appodeal.show (128);
						else
							Appodeal.show (3);
					}
						
				if (CORROSION.isOn){
					WEATHER_CONTROL.CHANGE_TYPE_RUST = true;
					GAME.RUST_LEVEL = 0;
					PlayerPrefs.SetFloat("PLAYER_RUST", 0f);
					RUST_KUZOV.color = new Color(1,1,1,GAME.RUST_LEVEL);
				}

				PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 0f);
				PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 0f);
				PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0f);
				PlayerPrefs.Save();


				if (GAME.LANGUAGE == "RUSSIAN")
					WELCOME_TEXT.text = ("Спасибо за выбор нашей Автомойки, будем ждать вас еще!");
				else  WELCOME_TEXT.text = ("Thank you for choosing our car wash, we will wait for you again!");
				GAME.SAVE_GAME = true;
				WASH_START_ = false;
				WASH_START = false;
				Camera.main.GetComponent<BlurOptimized>().enabled = true;
				THIS_UI.SetActive(true);
				WASH_UI.SetActive(false);
				timer_wash = 0;
					// A non-interactable main wash prices at 0 and disables START, so another wash
					// needs OnEnable to run again.
					MAIN_WASH.interactable = false;
					MAIN_WASH.isOn = true;}
			}								
		}

		// START needs enough money for the total and an available main wash; e.g. 900 money with
		// main wash and anti-dirt chosen gives 400 + 1300 = 1700, so START stays off.
		if (GAME.PLAYER_MONEY >= itogo_ & MAIN_WASH.interactable == true)
			START.interactable = true;
		else
			START.interactable = false;

		if (GAME.RUST_LEVEL < 0.1f)
			CORROSION.interactable = false;
					else
			CORROSION.interactable = true;

		if (GAME.ANTI_DIRT > 0) {
			ANTI_DIRT.isOn = true;
			ANTI_DIRT.interactable = false;} else
			ANTI_DIRT.interactable = true;

		// A service is billed only when it is both on and interactable: main 400, corrosion 1600,
		// anti-dirt 1300.
		if (CORROSION.isOn == true & CORROSION.interactable == true)
			CORROSION_ = 1600; else CORROSION_ = 0;

		if (ANTI_DIRT.isOn == true & ANTI_DIRT.interactable == true)
			ANTI_DIRT_ = 1300; else ANTI_DIRT_ = 0;
			
		if (MAIN_WASH.interactable)
			MAIN_WASH_ = 400; else 
			MAIN_WASH_ = 0;

		itogo_ = MAIN_WASH_+CORROSION_+ANTI_DIRT_;

		if (GAME.LANGUAGE == "RUSSIAN")
			ITOGO.text = ("" + itogo_+" Руб");
		else
			ITOGO.text = ("" + itogo_+" Rub");
	}
}
