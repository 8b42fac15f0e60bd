/*
 * Drives a garage upgrade screen whose state lives in PlayerPrefs. It covers five levelled
 * upgrades priced by a saved level from 0 to 4, eleven one-off items stored as 0/1 flags, three
 * tire types stored as WHEELS_TYPE, and a suspension-height view with two sliders. SELECT,
 * NEXT_WHEELS/PREV_WHEELS or PODVES_OPEN set the shared static UPGRADE_ID and a price, and decide
 * whether BUY is interactable. BUY_ fills the confirmation panel, and ACCEPT_BUY or CANCEL_BUY
 * closes it. Both of those end by calling OnEnable, which clears the selection and rebuilds every
 * label from the saved values.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
using UnityStandardAssets.Effects;
using AppodealAds.Unity.Api;
public class CTO_UPGRADE : MonoBehaviour
{
	/// <summary>
	/// Suspension heights shared as statics. RESET_PODVES sets both to 0 together with the sliders,
	/// so after a reset the slider positions and these values agree.
	/// </summary>
	public static float BACK_WHEELS_HEIGHT;
	public static float FRONT_WHEELS_HEIGHT;
	/// <summary>
	/// Loaded from the saved "BACK_WHEELS" and "FRONT_WHEELS" floats each time PODVES_OPEN runs, so
	/// they always open at the stored heights.
	/// </summary>
	public Slider BACK_SLIDER;
	public Slider FRONT_SLIDER;
	/// <summary>
	/// Copies of CTO_SERVICE's three flags, refreshed in OnEnable, that pick the camera pose in
	/// PODVES_OPEN, PODVES_CLOSE and EXIT. If more than one is true, the later block in those
	/// methods wins, because each one overwrites the camera transform.
	/// </summary>
	bool CTO_1;
	bool CTO_2;
	bool CTO_3;
	/// <summary>
	/// The object that is moved between the shop pose and the suspension close-up. This transform
	/// is repositioned, not Camera.main's.
	/// </summary>
	public GameObject CAM;
	/// <summary>
	/// Swapped as a pair: PODVES_OPEN shows PODVES_UI_ and hides MAIN_UI_, while PODVES_CLOSE and
	/// OnEnable do the reverse.
	/// </summary>
	public GameObject MAIN_UI_;
	public GameObject PODVES_UI_;
	/// <summary>
	/// Price of the current one-off choice: the suspension change (5000 from PODVES_OPEN), an item
	/// picked in SELECT (IDs 6 to 16) or a tire type set by NEXT_WHEELS/PREV_WHEELS. OnEnable
	/// resets it to 0, so it only holds a real price between a selection and the matching
	/// BUY_/ACCEPT_BUY.
	/// </summary>
	int TEMP_COST_ITEM;
	/// <summary>
	/// Purchase code read by BUY_ and ACCEPT_BUY: -99 is the suspension, 1 to 5 are the levelled
	/// upgrades, 6 to 16 are items UPG_ITEM1 to UPG_ITEM11 (ID minus 5) and 17 to 19 are tire types
	/// 0 to 2 (ID minus 17). OnEnable sets it to 0, which matches no branch.
	/// </summary>
	public static int UPGRADE_ID;
	/// <summary>
	/// Opens the confirmation step. Its interactable flag is the gate that keeps unaffordable,
	/// owned or maxed choices from reaching BUY_ and ACCEPT_BUY.
	/// </summary>
	public Button BUY;
	public AudioClip UPGRADE_AUDIO;
	public AudioClip WHEEL_AUDIO;
	public Text NAME_;
	public Text COST_;
	public Text DECR_NAME;
	public Text DECR_TEXT;
	public Image DECR_IMAGE;
	public Sprite ENG_SPR;
	public Sprite TORMOZ_SPR;
	public Sprite CONTROL_SPR;
	public Sprite KPP_SPR;
	public Sprite AERO_SPR;
	public Sprite ITEM_SPR;
	public Sprite WHEELS_SPR;
	/// <summary>
	/// EXIT swaps UPGRADE_UI and MAIN_UI. BUY_ swaps UPGRADE_UI2 (the list) for BUY_UI (the
	/// confirmation panel) on the way in, and CANCEL_BUY/ACCEPT_BUY swap them back on the way out.
	/// </summary>
	public GameObject UPGRADE_UI;
	public GameObject UPGRADE_UI2;
	public GameObject BUY_UI;
	public GameObject MAIN_UI;
	/// <summary>
	/// NO_DESCR is the placeholder shown while nothing is selected, and DECR_IMAGE_ holds the
	/// picture. Selection paths hide the first and show the second, and OnEnable restores the empty
	/// state.
	/// </summary>
	public GameObject NO_DESCR;
	public GameObject DECR_IMAGE_;
	/// <summary>
	/// Level and price labels written by INIT_UPGRADE. SELECT also rewrites a price label to the
	/// max-level text when that upgrade is at level 4.
	/// </summary>
	public Text ENG_LEVEL;
	public Text TORMOZ_LEVEL;
	public Text CONTROL_LEVEL;
	public Text KPP_LEVEL;
	public Text AERO_LEVEL;
	public Text ENG_COST;
	public Text TORMOZ_COST;
	public Text CONTROL_COST;
	public Text KPP_COST;
	public Text AERO_COST;
	/// <summary>
	/// Next-level prices computed by INIT_UPGRADE from the saved level, and 0 once the level is 4.
	/// ACCEPT_BUY subtracts these for IDs 1 to 5, so they must match the current level, which the
	/// OnEnable call after each purchase keeps true.
	/// </summary>
	int ENG_COST_;
	int TORMOZ_COST_;
	int CONTROL_COST_;
	int KPP_COST_;
	int AERO_COST_;
	/// <summary>
	/// Progress bars filled to level / 4: level 2 gives 0.5 and level 4 gives 1.
	/// </summary>
	public Image ENG_POLOSA;
	public Image TORMOZ_POLOSA;
	public Image CONTROL_POLOSA;
	public Image KPP_POLOSA;
	public Image AERO_POLOSA;
	public Text BUY_ITEM;
	public Text BUY_COST;
	/// <summary>
	/// Indicators for the eleven one-off items, set from the saved flags in INIT_UPGRADE. This
	/// class does not read them to make a selection.
	/// </summary>
	public Toggle UPG_ITEM1;
	public Toggle UPG_ITEM2;
	public Toggle UPG_ITEM3;
	public Toggle UPG_ITEM4;
	public Toggle UPG_ITEM5;
	public Toggle UPG_ITEM6;
	public Toggle UPG_ITEM7;
	public Toggle UPG_ITEM8;
	public Toggle UPG_ITEM9;
	public Toggle UPG_ITEM10;
	public Toggle UPG_ITEM11;
	public Text WHEELS_TEXT;
	/// <summary>
	/// wheels is the tire type being browsed and wheels_temp is the type saved in WHEELS_TYPE.
	/// CHECK_WHEELS sets both to the saved value, and only NEXT_WHEELS/PREV_WHEELS move wheels.
	/// </summary>
	int wheels;
	int wheels_temp;
	/// <summary>
	/// Three pairs of wheel models, one pair per tire type. CHANGE_WHEELS keeps exactly one pair
	/// active for saved values 0 to 2.
	/// </summary>
	public GameObject STD_WHEELS;
	public GameObject STD_WHEELS2;
	public GameObject VEZD_WHEELS;
	public GameObject VEZD_WHEELS2;
	public GameObject HIGH_WHEELS;
	public GameObject HIGH_WHEELS2;
	/// <summary>
	/// Sets the "MAXIMUM_UPGRADE" flag to 1 once all five levels are 4 and all eleven items are
	/// owned. It never writes 0, so once set the flag stays set.
	/// </summary>
	void CHECK_BUY_()
	{
		// The single & is the non-short-circuit boolean AND, so all sixteen PlayerPrefs reads run
		// every time while the result equals that of &&. A missing key reads as 0 and fails its
		// test.
		if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 4 & PlayerPrefs.GetInt ("BRAKE_LEVEL") == 4 & PlayerPrefs.GetInt ("CONTROL_LEVEL") == 4 & PlayerPrefs.GetInt ("GEAR_LEVEL") == 4 & PlayerPrefs.GetInt ("AERO_LEVEL") == 4 & PlayerPrefs.GetInt ("UPG_ITEM1") == 1 & PlayerPrefs.GetInt ("UPG_ITEM2") == 1 & PlayerPrefs.GetInt ("UPG_ITEM3") == 1 & PlayerPrefs.GetInt ("UPG_ITEM4") == 1 & PlayerPrefs.GetInt ("UPG_ITEM5") == 1 & PlayerPrefs.GetInt ("UPG_ITEM6") == 1 & PlayerPrefs.GetInt ("UPG_ITEM7") == 1 & PlayerPrefs.GetInt ("UPG_ITEM8") == 1 & PlayerPrefs.GetInt ("UPG_ITEM9") == 1 & PlayerPrefs.GetInt ("UPG_ITEM10") == 1 & PlayerPrefs.GetInt ("UPG_ITEM11") == 1) {
			PlayerPrefs.SetInt ("MAXIMUM_UPGRADE", 1);
			PlayerPrefs.Save ();
		}
	}
	/// <summary>
	/// Shows the wheel models for the saved WHEELS_TYPE and hides the other two pairs. A value
	/// outside 0 to 2 matches no block and leaves the models as they were. ACCEPT_BUY calls it
	/// right after saving a new type, so the car changes at once.
	/// </summary>
	void CHANGE_WHEELS()
	{
		if (PlayerPrefs.GetInt ("WHEELS_TYPE") == 0) {
			STD_WHEELS.SetActive (true);
			STD_WHEELS2.SetActive (true);
			VEZD_WHEELS.SetActive (false);
			VEZD_WHEELS2.SetActive (false);
			HIGH_WHEELS.SetActive (false);
			HIGH_WHEELS2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("WHEELS_TYPE") == 1) {
			VEZD_WHEELS.SetActive (true);
			VEZD_WHEELS2.SetActive (true);
			HIGH_WHEELS.SetActive (false);
			HIGH_WHEELS2.SetActive (false);
			STD_WHEELS.SetActive (false);
			STD_WHEELS2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("WHEELS_TYPE") == 2) {
			HIGH_WHEELS.SetActive (true);
			HIGH_WHEELS2.SetActive (true);
			VEZD_WHEELS.SetActive (false);
			VEZD_WHEELS2.SetActive (false);
			STD_WHEELS.SetActive (false);
			STD_WHEELS2.SetActive (false);
		}
	}
	/// <summary>
	/// Leaves the confirmation panel without spending anything and returns to the list with BUY
	/// disabled.
	/// </summary>
	public void CANCEL_BUY()
	{
		UPGRADE_UI2.SetActive (true);
		BUY_UI.SetActive (false);
		BUY.interactable = false;
		// Re-running OnEnable clears UPGRADE_ID, TEMP_COST_ITEM and the description area, so the
		// next purchase has to start from a fresh selection.
		OnEnable ();
	}
	/// <summary>
	/// Applies the purchase chosen by UPGRADE_ID: it subtracts the price from GAME.PLAYER_MONEY,
	/// writes the new level, item flag or tire type to PlayerPrefs, and plays a sound for every ID
	/// except -99. At most one branch runs because the IDs are distinct. Money is not re-checked
	/// here; affordability was settled when BUY.interactable was set.
	/// </summary>
	public void ACCEPT_BUY()
	{
		// Suspension change (-99): only the price is charged in this method. This branch also
		// writes GAME.PLAYER_MONEY under the "PLAYER_MONEY" key.
		if (UPGRADE_ID == -99) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("PLAYER_MONEY", GAME.PLAYER_MONEY);
			PlayerPrefs.Save ();
		}
		// Levelled upgrades 1 to 5 add one to the saved level, at the cost INIT_UPGRADE computed
		// for the old level. Example: engine at level 1 costs 30000, so money drops by 30000 and
		// ENGINE_LEVEL becomes 2. No bound is applied here; level 4 stays the top because SELECT
		// disables BUY there.
		if (UPGRADE_ID == 1) {
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			GAME.PLAYER_MONEY -= ENG_COST_;
			PlayerPrefs.SetInt ("ENGINE_LEVEL", PlayerPrefs.GetInt ("ENGINE_LEVEL") + 1);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 2) {
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			GAME.PLAYER_MONEY -= TORMOZ_COST_;
			PlayerPrefs.SetInt ("BRAKE_LEVEL", PlayerPrefs.GetInt ("BRAKE_LEVEL") + 1);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 3) {
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			GAME.PLAYER_MONEY -= CONTROL_COST_;
			PlayerPrefs.SetInt ("CONTROL_LEVEL", PlayerPrefs.GetInt ("CONTROL_LEVEL") + 1);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 4) {
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			GAME.PLAYER_MONEY -= KPP_COST_;
			PlayerPrefs.SetInt ("GEAR_LEVEL", PlayerPrefs.GetInt ("GEAR_LEVEL") + 1);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 5) {
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			GAME.PLAYER_MONEY -= AERO_COST_;
			PlayerPrefs.SetInt ("AERO_LEVEL", PlayerPrefs.GetInt ("AERO_LEVEL") + 1);
			PlayerPrefs.Save ();
		}
		// Items 6 to 16 set flags UPG_ITEM1 to UPG_ITEM11 to 1 at the price SELECT stored in
		// TEMP_COST_ITEM. For instance, ID 11 sets UPG_ITEM6 and charges 17000.
		if (UPGRADE_ID == 6) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM1", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 7) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM2", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 8) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM3", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 9) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM4", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 10) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM5", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 11) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM6", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 12) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM7", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 13) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM8", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 14) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM9", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 15) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM10", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		if (UPGRADE_ID == 16) {
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("UPG_ITEM11", 1);
			AudioSource.PlayClipAtPoint (UPGRADE_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
		}
		// Tires 17 to 19 save WHEELS_TYPE as 0, 1 or 2. They report the wheels achievement as
		// complete when the local user is signed in to the Social API, then call CHANGE_WHEELS
		// after the save so the models follow the new value.
		if (UPGRADE_ID == 17){
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_WHEELS_ID", 100.0f, (bool success) => {});
			}
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt ("WHEELS_TYPE", 0);
			AudioSource.PlayClipAtPoint (WHEEL_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
			CHANGE_WHEELS ();
		}
		if (UPGRADE_ID == 18)
		{
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_WHEELS_ID", 100.0f, (bool success) => {});
			}
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt("WHEELS_TYPE", 1);
			AudioSource.PlayClipAtPoint(WHEEL_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
			CHANGE_WHEELS ();
		}
		if (UPGRADE_ID == 19)
		{
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_WHEELS_ID", 100.0f, (bool success) => {});
			}
			GAME.PLAYER_MONEY -= TEMP_COST_ITEM;
			PlayerPrefs.SetInt("WHEELS_TYPE", 2);
			AudioSource.PlayClipAtPoint(WHEEL_AUDIO, Camera.main.transform.position);
			PlayerPrefs.Save ();
			CHANGE_WHEELS ();
		}
		// Back from the confirmation panel to the list. BUY stays off until a new selection turns
		// it on.
		UPGRADE_UI2.SetActive (true);
		BUY_UI.SetActive (false);
		BUY.interactable = false;
		// CHECK_BUY_ runs after the new value is saved, so a final purchase can raise the
		// max-upgrade flag. It runs before OnEnable, which then reloads all labels and costs from
		// the updated prefs.
		CHECK_BUY_ ();
		OnEnable ();
		// Players without the premium flag get an ad after roughly one purchase in three. Range(0,
		// 3) with ints returns 0, 1 or 2, and only 1 triggers it. Appodeal type 128 is shown when
		// canShow reports it ready; otherwise type 3 is requested.
		if (!MENU_MANAGER.PREMIUM_VERSION) {
			int adsspawn = UnityEngine.Random.Range (0, 3);
			if (adsspawn == 1) {
				if (Appodeal.canShow (128)) {
					Appodeal.show (128);
				} else {
					Appodeal.show (3);
				}
			}
		}
	}
	/// <summary>
	/// Opens the confirmation panel for the current UPGRADE_ID. It first calls PODVES_CLOSE, so a
	/// suspension purchase brings the camera and main UI back from the close-up. It then hides the
	/// list, fills BUY_ITEM/BUY_COST in the chosen language and sets CTO_COLORS.COST_ to the price
	/// being confirmed.
	/// </summary>
	public void BUY_()
	{PODVES_CLOSE();
		UPGRADE_UI2.SetActive(false);
		BUY_UI.SetActive(true);
		BUY.interactable=false;
		// Any GAME.LANGUAGE other than "RUSSIAN" takes the English branch. IDs -99 and 6 to 19
		// show TEMP_COST_ITEM as the price, while IDs 1 to 5 are handled further down with their
		// own cost fields.
		if (GAME.LANGUAGE == "RUSSIAN") {
			if (UPGRADE_ID == -99) {
				BUY_ITEM.text = "Изменение высоты подвески";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 6) {
				BUY_ITEM.text = "Полный привод 4x4";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 7) {
				BUY_ITEM.text = "Усиленная рама";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 8) {
				BUY_ITEM.text = "Пневмоподвеска";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 9) {
				BUY_ITEM.text = "Защита фар";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 10) {
				BUY_ITEM.text = "Воздухозаборник";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 11) {
				BUY_ITEM.text = "Присадка в двигатель";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 12) {
				BUY_ITEM.text = "Бронированные стекла";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 13) {
				BUY_ITEM.text = "Система охлаждения";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 14) {
				BUY_ITEM.text = "Дополнительный бак";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 15) {
				BUY_ITEM.text = "MP3 плеер";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 16) {
				BUY_ITEM.text = "Антирадар (Глушитель)";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 17) {
				BUY_ITEM.text = "Стандартные шины";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 18) {
				BUY_ITEM.text = "Шины Вездеход";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
			if (UPGRADE_ID == 19) {
				BUY_ITEM.text = "Шины High-way";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			}
		} else {
			if (UPGRADE_ID == -99) {
				BUY_ITEM.text = "Change height suspension";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 6) {
				BUY_ITEM.text = "4x4 All Wheel Drive";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 7) {
				BUY_ITEM.text = "Reinforced frame";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 8) {
				BUY_ITEM.text = "Pneumatic suspension";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 9) {
				BUY_ITEM.text = "Headlamp protection";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 10) {
				BUY_ITEM.text = "Air Intake";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 11) {
				BUY_ITEM.text = "Additive to engine";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 12) {
				BUY_ITEM.text = "Armored glass";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 13) {
				BUY_ITEM.text = "Cooling system";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 14) {
				BUY_ITEM.text = "Additional tank";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 15) {
				BUY_ITEM.text = "MP3 player";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 16) {
				BUY_ITEM.text = "Anti-Radar (Muffler)";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 17) {
				BUY_ITEM.text = "Standard tires";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 18) {
				BUY_ITEM.text = "Off-Road tires";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (UPGRADE_ID == 19) {
				BUY_ITEM.text = "High-way tires";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
		}
		// Set to TEMP_COST_ITEM first and overwritten below for IDs 1 to 5, so CTO_COLORS.COST_
		// ends up holding whichever price this panel shows.
		CTO_COLORS.COST_ = TEMP_COST_ITEM;
		if (GAME.LANGUAGE == "RUSSIAN") {
			if (UPGRADE_ID == 1) {
				BUY_ITEM.text = "Мощность двигателя (АПГРЕЙД)";
				BUY_COST.text = ENG_COST_ + " Руб";
				CTO_COLORS.COST_=ENG_COST_;
			}
			if (UPGRADE_ID == 2) {
				BUY_ITEM.text = "Тормозная система (АПГРЕЙД)";
				BUY_COST.text = TORMOZ_COST_ + " Руб";
				CTO_COLORS.COST_=TORMOZ_COST_;
			}
			if (UPGRADE_ID == 3) {
				BUY_ITEM.text = "Система управления (АПГРЕЙД)";
				BUY_COST.text = CONTROL_COST_ + " Руб";
				CTO_COLORS.COST_=CONTROL_COST_;
			}
			if (UPGRADE_ID == 4) {
				BUY_ITEM.text = "Коробка передач (АПГРЕЙД)";
				BUY_COST.text = KPP_COST_ + " Руб";
				CTO_COLORS.COST_=KPP_COST_;
			}
			if (UPGRADE_ID == 5) {
				BUY_ITEM.text = "Аэродинамика (АПГРЕЙД)";
				BUY_COST.text = AERO_COST_ + " Руб";
				CTO_COLORS.COST_=AERO_COST_;
			}
		} else {
			if (UPGRADE_ID == 1) {
				BUY_ITEM.text = "Engine power (UPGRADE)";
				BUY_COST.text = ENG_COST_+" Rub";
				CTO_COLORS.COST_=ENG_COST_;
			}
			if (UPGRADE_ID == 2) {
				BUY_ITEM.text = "Brake system (UPGRADE)";
				BUY_COST.text = TORMOZ_COST_+" Rub";
				CTO_COLORS.COST_=TORMOZ_COST_;
			}
			if (UPGRADE_ID == 3) {
				BUY_ITEM.text = "Control system (UPGRADE)";
				BUY_COST.text = CONTROL_COST_+" Rub";
				CTO_COLORS.COST_=CONTROL_COST_;
			}
			if (UPGRADE_ID == 4) {
				BUY_ITEM.text = "Transmission (UPGRADE)";
				BUY_COST.text = KPP_COST_+" Rub";
				CTO_COLORS.COST_=KPP_COST_;
			}
			if (UPGRADE_ID == 5) {
				BUY_ITEM.text = "Aerodynamics (UPGRADE)";
				BUY_COST.text = AERO_COST_+" Rub";
				CTO_COLORS.COST_=AERO_COST_;
			}
		}
	}
	/// <summary>
	/// Handles a tap on a list entry. It stores the ID, then writes the entry's name, price,
	/// description and picture in the current language. IDs 17 to 19 write the confirmation texts
	/// instead and use the TEMP_COST_ITEM that the wheel methods last set.
	/// </summary>
	public void SELECT(int ID_)
	{
		UPGRADE_ID = ID_;
		// BUY is enabled only when the player can afford the item. This method sets BUY back to
		// false for an unaffordable item, and CANCEL_BUY and ACCEPT_BUY both reset it to false.
		if (ID_ == 1) {
			// The money check runs first and the level-4 check below overrides it. At level 4,
			// INIT_UPGRADE has set ENG_COST_ to 0, so the money check passes for any non-negative
			// balance and only the override keeps BUY off.
			if (GAME.PLAYER_MONEY >= ENG_COST_) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
			if (GAME.LANGUAGE == "RUSSIAN") {
				NAME_.text = "Мощность двигателя";
				COST_.text = ENG_COST_ + " Руб";
				DECR_NAME.text = "Мощность двигателя";
				DECR_TEXT.text = "Благодаря тюнингу двигателя, регулировке мощности и увеличения крутящего момента, ваш грузовик становится мощнее! \nУвеличиваются скоростные и тяговые характеристики вашего грузовика!";
				DECR_IMAGE.sprite = ENG_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				// At the top level the price label becomes the max-level text and the shown price
				// becomes 0. IDs 2 to 5 repeat this pattern with their own level keys.
				if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 4) {
					BUY.interactable = false;
					ENG_COST.text = "Макс. УР";
					COST_.text = "0 Руб";
				}
			} else {
				NAME_.text = "Engine power";
				COST_.text = ENG_COST_ + " Rub";
				DECR_NAME.text = "Engine power";
				DECR_TEXT.text = "Thanks to engine tuning, power adjustment and increased torque, your truck becomes more powerful! Increase the speed and traction characteristics of your truck!";
				DECR_IMAGE.sprite = ENG_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 4) {
					BUY.interactable = false;
					ENG_COST.text = "Max. Lv";
					COST_.text = "0 Rub";
				}
			}
		}
		if (ID_ == 2) {
			if (GAME.PLAYER_MONEY >= TORMOZ_COST_) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
			if (GAME.LANGUAGE == "RUSSIAN") {
				NAME_.text = "Тормозная система";
				COST_.text = TORMOZ_COST_ + " Руб";
				DECR_NAME.text = "Тормозная система";
				DECR_TEXT.text = "Улучшенные тормозные диски более высокого качества и надежные колодки, обеспечат вашему грузовику более интенсивное торможение на любой поверхности!";
				DECR_IMAGE.sprite = TORMOZ_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 4) {
					BUY.interactable = false;
					TORMOZ_COST.text = "Макс. УР";
					COST_.text = "0 Руб";
				}
			} else {
				NAME_.text = "Brake system";
				COST_.text = TORMOZ_COST_ + " Rub";
				DECR_NAME.text = "Brake system";
				DECR_TEXT.text = "Improved brake discs of higher quality and reliable pads will provide your truck with more intensive braking on any surface!";
				DECR_IMAGE.sprite = TORMOZ_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 4) {
					BUY.interactable = false;
					TORMOZ_COST.text = "Max. Lv";
					COST_.text = "0 Rub";
				}
			}
		}
		if (ID_ == 3) {
			if (GAME.PLAYER_MONEY >= CONTROL_COST_) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
			if (GAME.LANGUAGE == "RUSSIAN") {
				NAME_.text = "Система управления";
				COST_.text = CONTROL_COST_ + " Руб";
				DECR_NAME.text = "Система управления";
				DECR_TEXT.text = "Благодаря новому гидроусилителю и умной системе помощи вождения, вам будет проще управлять грузовиком даже на большой скорости!";
				DECR_IMAGE.sprite = CONTROL_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 4) {
					BUY.interactable = false;
					COST_.text = "0 Руб";
					CONTROL_COST.text = "Макс. УР";
				}
			} else {
				NAME_.text = "Control system";
				COST_.text = CONTROL_COST_ + " Rub";
				DECR_NAME.text = "Control system";
				DECR_TEXT.text = "Thanks to the new hydraulic booster and intelligent driving assistance system, it will be easier for you to control the truck even at high speed!";
				DECR_IMAGE.sprite = CONTROL_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 4) {
					BUY.interactable = false;
					COST_.text = "0 Rub";
					CONTROL_COST.text = "Max. Lv";
				}
			}
		}
		if (ID_ == 4) {
			if (GAME.PLAYER_MONEY >= KPP_COST_) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
			if (GAME.LANGUAGE == "RUSSIAN") {
				NAME_.text = "Коробка передач";
				COST_.text = KPP_COST_ + " Руб";
				DECR_NAME.text = "Коробка передач";
				DECR_TEXT.text = "Замена штатной коробки передач, на новую скоростную а также тонкой настройке, переключение передач займет намного меньше времени, что отразится на ваших скоростных характеристиках!";
				DECR_IMAGE.sprite = KPP_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 4) {
					BUY.interactable = false;
					COST_.text = "0 Руб";
					KPP_COST.text = "Макс. УР";
				}
			} else {
				NAME_.text = "Transmission";
				COST_.text = KPP_COST_ + " Rub";
				DECR_NAME.text = "Transmission";
				DECR_TEXT.text = "Replacing the original gearbox, a new high-speed as well as fine-tuning, gear shifting will take much less time, which will affect your speed characteristics!";
				DECR_IMAGE.sprite = KPP_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 4) {
					BUY.interactable = false;
					COST_.text = "0 Rub";
					KPP_COST.text = "Max. Lv";
				}
			}
		}
		if (ID_ == 5) {
			if (GAME.PLAYER_MONEY >= AERO_COST_) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
			if (GAME.LANGUAGE == "RUSSIAN") {
				NAME_.text = "Аэродинамика";
				COST_.text = AERO_COST_ + " Руб";
				DECR_NAME.text = "Аэродинамика";
				DECR_TEXT.text = "Аэродинамика улучшает скоростные характеристики грузовика и позволяет улучшить максимальную скорость движения благодаря снижению массы грузовика и уменьшению сопротивления воздуха!";
				DECR_IMAGE.sprite = AERO_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("AERO_LEVEL") == 4) {
					BUY.interactable = false;
					COST_.text = "0 Руб";
					AERO_COST.text = "Макс. УР";
				}
			} else {
				NAME_.text = "Aerodynamics";
				COST_.text = AERO_COST_ + " Rub";
				DECR_NAME.text = "Aerodynamics";
				DECR_TEXT.text = "Aerodynamics improves the speed characteristics of the truck and allows you to improve the maximum speed by reducing the weight of the truck and reducing air resistance!";
				DECR_IMAGE.sprite = AERO_SPR;
				NO_DESCR.SetActive (false);
				DECR_IMAGE_.SetActive (true);
				if (PlayerPrefs.GetInt ("AERO_LEVEL") == 4) {
					BUY.interactable = false;
					COST_.text = "0 Rub";
					AERO_COST.text = "Max. Lv";
				}
			}
		}
		// Items 6 to 16 follow this pattern. While the flag is 0, the texts, price and picture are
		// shown and BUY depends on money. Once the flag is 1, only BUY is turned off, and the
		// description area keeps whatever the previous selection left there.
		if (ID_ == 6) {
			if (PlayerPrefs.GetInt ("UPG_ITEM1") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Полный привод 4x4";
					DECR_NAME.text = "Полный привод 4x4";
					DECR_TEXT.text = "Полная модернизация ходовой части грузовика позволяет сделать из заднего привода  - полный 4х4 привод! Это значительно улучшит проходимость и разгон грузовика!";
					COST_.text = "60000 Руб";
				} else {
					NAME_.text = "4x4 All Wheel Drive";
					DECR_NAME.text = "4x4 All Wheel Drive";
					DECR_TEXT.text = "Full modernization of the truck running gear allows you to make a rear drive - a full 4x4 drive! This will greatly improve the passing ability and acceleration of the truck!";
					COST_.text = "60000 Rub";
				}
				// The price appears twice, in the label strings and here, and both must change
				// together; ACCEPT_BUY charges this number, not the label. Example: with 15000
				// money, 15000 < 60000, so BUY stays off.
				TEMP_COST_ITEM = 60000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				// Owned item: BUY is turned off so this entry cannot reach ACCEPT_BUY again.
				BUY.interactable = false;
			}
		}
		if (ID_ == 7) {
			if (PlayerPrefs.GetInt ("UPG_ITEM2") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Усиленная рама";
					DECR_NAME.text = "Усиленная рама";
					DECR_TEXT.text = "Дополнительная защита вашему грузовику которая позволит защитить от различных ударов и повреждений!";
					COST_.text = "25000 Руб";
				} else {
					NAME_.text = "Reinforced frame";
					DECR_NAME.text = "Reinforced frame";
					DECR_TEXT.text = "Extra protection for your truck which will protect against various shocks and damages!";
					COST_.text = "25000 Rub";
				}
				TEMP_COST_ITEM = 25000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 8) {
			if (PlayerPrefs.GetInt ("UPG_ITEM3") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Пневмоподвеска";
					DECR_NAME.text = "Пневмоподвеска";
					DECR_TEXT.text = "Дополнительная защита хрупких грузов при их перевозке!";
					COST_.text = "20000 Руб";
				} else {
					NAME_.text = "Pneumatic suspension";
					DECR_NAME.text = "Pneumatic suspension";
					DECR_TEXT.text = "Additional protection of fragile goods during their transportation!";
					COST_.text = "20000 Rub";
				}
				TEMP_COST_ITEM = 20000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 9) {
			if (PlayerPrefs.GetInt ("UPG_ITEM4") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Защита фар";
					DECR_NAME.text = "Защита фар";
					DECR_TEXT.text = "Защитное стекло из высоко-качественных материалов поможет сберечь фары от ударов!";
					COST_.text = "15000 Руб";
				} else {
					NAME_.text = "Headlamp protection";
					DECR_NAME.text = "Headlamp protection";
					DECR_TEXT.text = "Protective glass made of high-quality materials will help to save the headlights from blows!";
					COST_.text = "15000 Rub";
				}
				TEMP_COST_ITEM = 15000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 10) {
			if (PlayerPrefs.GetInt ("UPG_ITEM5") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Воздухозаборник";
					DECR_NAME.text = "Воздухозаборник";
					DECR_TEXT.text = "Позволяет грузовику глубже уходить под воду не опасаясь, что он заглохнет!";
					COST_.text = "14000 Руб";
				} else {
					NAME_.text = "Air Intake";
					DECR_NAME.text = "Air Intake";
					DECR_TEXT.text = "Allows the truck to go deeper into the water without fear of stalling!";
					COST_.text = "14000 Rub";
				}
				TEMP_COST_ITEM = 14000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 11) {
			if (PlayerPrefs.GetInt ("UPG_ITEM6") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Присадка в двигатель";
					DECR_NAME.text = "Присадка в двигатель";
					DECR_TEXT.text = "Улучшает свойства топлива, тем самым немного снизит расход топлива!";
					COST_.text = "17000 Руб";
				} else {
					NAME_.text = "Additive to engine";
					DECR_NAME.text = "Additive to engine";
					DECR_TEXT.text = "Improves the fuel properties, thereby slightly reducing fuel consumption!";
					COST_.text = "17000 Rub";
				}
				TEMP_COST_ITEM = 17000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 12) {
			if (PlayerPrefs.GetInt ("UPG_ITEM7") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Бронированные стёкла";
					DECR_NAME.text = "Бронированные стёкла";
					DECR_TEXT.text = "Новое лобовое стекло из современных материалов защитит от ударов, скажите нет трещинам на стекле!";
					COST_.text = "28000 Руб";
				} else {
					NAME_.text = "Armored glass";
					DECR_NAME.text = "Armored glass";
					DECR_TEXT.text = "A new windshield from modern materials will protect against blows, tell no to cracks on the glass!";
					COST_.text = "28000 Rub";
				}
				TEMP_COST_ITEM = 28000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 13) {
			if (PlayerPrefs.GetInt ("UPG_ITEM8") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Система охлаждения";
					DECR_NAME.text = "Система охлаждения";
					DECR_TEXT.text = "Современная система охлаждения двигателя позволяет вам дольше нагружать двигатель, не опасаясь за перегрев!";
					COST_.text = "24000 Руб";
				} else {
					NAME_.text = "Cooling system";
					DECR_NAME.text = "Cooling system";
					DECR_TEXT.text = "The modern engine cooling system allows you to load the engine longer without fear of overheating!";
					COST_.text = "24000 Rub";
				}
				TEMP_COST_ITEM = 24000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 14) {
			if (PlayerPrefs.GetInt ("UPG_ITEM9") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Дополнительный бак";
					DECR_NAME.text = "Дополнительный бак";
					DECR_TEXT.text = "Новый топливный бак, добавит вам в двое больше топлива! А значит вдвое сократит необходимость заправляться!";
					COST_.text = "20000 Руб";
				} else {
					NAME_.text = "Additional tank";
					DECR_NAME.text = "Additional tank";
					DECR_TEXT.text = "A new fuel tank, will add to you twice as much fuel! So it will halve the need to refuel twice!";
					COST_.text = "20000 Rub";
				}
				TEMP_COST_ITEM = 20000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 15) {
			if (PlayerPrefs.GetInt ("UPG_ITEM10") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "MP3 плеер";
					DECR_NAME.text = "MP3 плеер";
					DECR_TEXT.text = "Дополнение к радио, которое позволяет вам воспроизводить свои собственные треки с вашего Android устройства!\n (добавьте файлы .mp3 в папку ZIL130_Music в корне устройства ) ";
					COST_.text = "15000 Руб";
				} else {
					NAME_.text = "MP3 player";
					DECR_NAME.text = "MP3 player";
					DECR_TEXT.text = "An add-on to the radio that allows you to play your own tracks from your Android device! \n (add the .mp3 files to the ZIL130_Music folder at the root of the device)";
					COST_.text = "15000 Rub";
				}
				TEMP_COST_ITEM = 15000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		if (ID_ == 16) {
			if (PlayerPrefs.GetInt ("UPG_ITEM11") == 0) {
				NO_DESCR.SetActive (false);
				if (GAME.LANGUAGE == "RUSSIAN") {
					NAME_.text = "Антирадар (Глушитель)";
					DECR_NAME.text = "Антирадар (Глушитель)";
					DECR_TEXT.text = "Настоящая находка для нарушителя! С помощью которой вам будут не страшны радары!\n P.S. Срабатывает в 80% случаях! ";
					COST_.text = "25000 Руб";
				} else {
					NAME_.text = "Anti-Radar (Muffler)";
					DECR_NAME.text = "Anti-Radar (Muffler)";
					DECR_TEXT.text = "A real find for the intruder! With the help of which you will not be afraid of radars!\n P.S. It works in 80% of cases!";
					COST_.text = "25000 Rub";
				}
				TEMP_COST_ITEM = 25000;
				if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
					BUY.interactable = true;
				} else {
					BUY.interactable = false;
				}
				DECR_IMAGE_.SetActive (true);
				DECR_IMAGE.sprite = ITEM_SPR;
			} else {
				BUY.interactable = false;
			}
		}
		// The tire entries take their price from TEMP_COST_ITEM as NEXT_WHEELS or PREV_WHEELS last
		// set it, which is 0 right after OnEnable. BUY here depends only on money.
		if (UPGRADE_ID == 17)
		{
			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_ITEM.text = "Стандартные шины";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			} else {
				BUY_ITEM.text = "Standart tires";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
		}
		if (UPGRADE_ID == 18)
		{
			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_ITEM.text = "Шины Вездеход";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			} else {
				BUY_ITEM.text = "Off-Road Tires";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
		}
		if (UPGRADE_ID == 19)
		{
			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_ITEM.text = "Шины High-way";
				BUY_COST.text = TEMP_COST_ITEM + " Руб";
			} else {
				BUY_ITEM.text = "High-way Tires";
				BUY_COST.text = TEMP_COST_ITEM + " Rub";
			}
			if (GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
				BUY.interactable = true;
			} else {
				BUY.interactable = false;
			}
		}
	}
	/// <summary>
	/// Puts both suspension heights and both sliders back to 0; nothing is saved to PlayerPrefs
	/// here.
	/// </summary>
	public void RESET_PODVES()
	{
		BACK_WHEELS_HEIGHT = 0;
		FRONT_WHEELS_HEIGHT = 0;
		BACK_SLIDER.value=0;
		FRONT_SLIDER.value=0;
	}
	/// <summary>
	/// Switches to the suspension view. It loads the saved heights into the sliders
	/// (PlayerPrefs.GetFloat returns 0 for an absent key) and prices the change at 5000 under ID
	/// -99. It then moves CAM to the close-up for the active service point and turns blur off.
	/// </summary>
	public void PODVES_OPEN()
	{
		BACK_SLIDER.value=PlayerPrefs.GetFloat("BACK_WHEELS");
		FRONT_SLIDER.value=PlayerPrefs.GetFloat("FRONT_WHEELS");
		UPGRADE_ID = -99;
		TEMP_COST_ITEM = 5000;
		if (CTO_1) {
			CAM.transform.position=new Vector3 (2131.5f, 9.4f, 1543f);
			CAM.transform.rotation=Quaternion.Euler (0, -92f, -1);
		}
		if (CTO_2) {
			CAM.transform.position=new Vector3 (1644f, 43.6f, 2346.9f);
			CAM.transform.rotation=Quaternion.Euler (0, 221, 0);
		}
		if (CTO_3) {
			CAM.transform.position=new Vector3 (1193.2f, 8.2f, 211f);
			CAM.transform.rotation=Quaternion.Euler (0, -94, 0);
		}
		// Checked after the three service flags, so on the snow map this pose replaces any of
		// theirs.
		if (MAP_CHANGER.CURRENT_MAP_SNOW) {
			CAM.transform.position = new Vector3 (6410, 21, 2720);
			CAM.transform.rotation = Quaternion.Euler (0, -1, 0);
		}
		// Blur is off while the car is shown in close-up and comes back on in PODVES_CLOSE.
		// GAME.BLUR_UI is kept in step with the blur component.
		GAME.BLUR_UI = false;
		Camera.main.GetComponent<BlurOptimized> ().enabled = false;
		MAIN_UI_.SetActive (false);
		PODVES_UI_.SetActive (true);
	}
	/// <summary>
	/// Reverses PODVES_OPEN: shop camera pose, blur on, main list shown. BUY_ calls it even when
	/// the suspension view was never opened; since it only sets poses and flags, the result is the
	/// same either way.
	/// </summary>
	public void PODVES_CLOSE()
	{
		if (CTO_1) {
			CAM.transform.position=new Vector3 (2127f, 11f, 1551f);
			CAM.transform.rotation=Quaternion.Euler (6.53f, -147, 0);
		}
		if (CTO_2) {
			CAM.transform.position=new Vector3 (1634.5f, 45.6f, 2348.1f);
			CAM.transform.rotation=Quaternion.Euler (7.159f, -211, 0);
		}
		if (CTO_3) {
			CAM.transform.position=new Vector3 (1185.8f, 9.5f, 218f);
			CAM.transform.rotation=Quaternion.Euler (6.8f, -160.6f, 0);
		}
		if (MAP_CHANGER.CURRENT_MAP_SNOW) {
			CAM.transform.position = new Vector3 (6418.4f, 22.96f, 2724.23f);
			CAM.transform.rotation = Quaternion.Euler (12.2f, -52.12f, 0);
		}
		GAME.BLUR_UI = true;
		Camera.main.GetComponent<BlurOptimized> ().enabled = true;
		MAIN_UI_.SetActive (true);
		PODVES_UI_.SetActive (false);
	}
	/// <summary>
	/// Unity runs this when the component is enabled, and CANCEL_BUY and ACCEPT_BUY call it after
	/// every confirmation. It refreshes the service flags, clears the selection and recomputes
	/// costs and bars via INIT_UPGRADE. It also returns the description area to its placeholder and
	/// resyncs the tire cursor.
	/// </summary>
	void OnEnable()
	{
		CTO_1 = CTO_SERVICE.CTO_1_;
		CTO_2 = CTO_SERVICE.CTO_2_;
		CTO_3 = CTO_SERVICE.CTO_3_;
		MAIN_UI_.SetActive (true);
		PODVES_UI_.SetActive (false);
		// Both are cleared so no earlier price or ID can be confirmed without a new selection.
		TEMP_COST_ITEM = 0;
		UPGRADE_ID = 0;
		INIT_UPGRADE ();
		NO_DESCR.SetActive (true);
		DECR_IMAGE_.SetActive (false);
		// A padded dash stands in for the name and price while nothing is selected.
		NAME_.text = "                   -";
		COST_.text = "                   -";
		DECR_NAME.text = string.Empty;
		DECR_TEXT.text = string.Empty;
		CHECK_WHEELS ();
	}
	/// <summary>
	/// Shows the saved tire type and sets wheels and wheels_temp to it. Browsing therefore starts
	/// at the owned type, which cannot be bought again.
	/// </summary>
	void CHECK_WHEELS()
	{
		if (PlayerPrefs.GetInt ("WHEELS_TYPE") == 0)
		{
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Стандартные шины";
			} else {
				WHEELS_TEXT.text = "Standart tires";
			}
			wheels = 0;
			wheels_temp = 0;
		}
		if (PlayerPrefs.GetInt ("WHEELS_TYPE") == 1)
		{
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Шины Вездеход";
			} else {
				WHEELS_TEXT.text = "Off-Road Tires";
			}
			wheels = 1;
			wheels_temp = 1;
		}
		if (PlayerPrefs.GetInt ("WHEELS_TYPE") == 2)
		{
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Шины High-way";
			} else {
				WHEELS_TEXT.text = "High-way Tires";
			}
			wheels = 2;
			wheels_temp = 2;
		}
	}
	/// <summary>
	/// Advances the browsed tire type, wrapping from 2 back to 0. It shows that type's name,
	/// description and price (5000, 10000 or 15000) and sets UPGRADE_ID to 17, 18 or 19 for
	/// ACCEPT_BUY.
	/// </summary>
	public void NEXT_WHEELS()
	{
		wheels = wheels + 1;
		if (wheels > 2) {
			wheels = 0;
		}
		if (wheels == 0)
		{
			UPGRADE_ID=17;
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Стандартные шины";
				TEMP_COST_ITEM = 5000;
				NAME_.text = "Стандартные шины";
				COST_.text = TEMP_COST_ITEM+" Руб";
				DECR_NAME.text = "Стандартные шины";
				DECR_TEXT.text="Универсальные шины для асфальта и бездорожья, подходят для большинства задач!";
			} else {
				WHEELS_TEXT.text = "Standart tires";
				TEMP_COST_ITEM = 5000;
				NAME_.text = "Standart tires";
				COST_.text = TEMP_COST_ITEM+" Rub";
				DECR_NAME.text = "Standart tires";
				DECR_TEXT.text="Universal tires for asphalt and off-road, suitable for most tasks!";
			}
			DECR_IMAGE.sprite = WHEELS_SPR;
			NO_DESCR.SetActive (false);
			DECR_IMAGE_.SetActive (true);
		}
		if (wheels == 1)
		{
			UPGRADE_ID=18;
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Шины Вездеход";
				TEMP_COST_ITEM = 10000;
				NAME_.text = "Шины Вездеход";
				COST_.text = TEMP_COST_ITEM+" Руб";
				DECR_NAME.text = "Шины Вездеход";
				DECR_TEXT.text="Лучший выбор для езды по бездорожью, но на другом покрытии уступает в скорости!";
			} else {
				WHEELS_TEXT.text = "Off-Road Tires";
				TEMP_COST_ITEM = 10000;
				NAME_.text = "Off-Road Tires";
				COST_.text = TEMP_COST_ITEM+" Rub";
				DECR_NAME.text = "Off-Road Tires";
				DECR_TEXT.text="The best choice for off-road driving, but on the other side is inferior in speed!";
			}
			DECR_IMAGE.sprite = WHEELS_SPR;
			NO_DESCR.SetActive (false);
			DECR_IMAGE_.SetActive (true);
		}
		if (wheels == 2)
		{
			UPGRADE_ID=19;
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Шины High-way";
				TEMP_COST_ITEM = 15000;
				NAME_.text = "Шины High-way";
				COST_.text = TEMP_COST_ITEM+" Руб";
				DECR_NAME.text = "Шины High-way";
				DECR_TEXT.text="Безусловно лидер для езды по асфальту, но и самые худшие для бездорожья!";
			} else {
				WHEELS_TEXT.text = "High-way Tires";
				TEMP_COST_ITEM = 15000;
				NAME_.text = "High-way Tires";
				COST_.text = TEMP_COST_ITEM+" Rub";
				DECR_NAME.text = "High-way Tires";
				DECR_TEXT.text="Undoubtedly the leader for driving on asphalt, but also the worst for off-road!";
			}
			DECR_IMAGE.sprite = WHEELS_SPR;
			NO_DESCR.SetActive (false);
			DECR_IMAGE_.SetActive (true);
		}
		// Buying needs a type other than the saved one and enough money. Example: saved type 1 and
		// money 12000. Next gives type 2 at 15000, so BUY is off. Next again gives type 0 at 5000,
		// so BUY is on. One more returns to type 1, and BUY is off regardless of money.
		if (wheels != wheels_temp & GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
			BUY.interactable = true;
		} else
		{
			BUY.interactable = false;
		}
	}
	/// <summary>
	/// Same as NEXT_WHEELS but steps backwards, wrapping from 0 to 2.
	/// </summary>
	public void PREV_WHEELS()
	{
		wheels = wheels - 1;
		if (wheels < 0) {
			wheels = 2;
		}
		if (wheels == 0)
		{
			UPGRADE_ID=17;
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Стандартные шины";
				TEMP_COST_ITEM = 5000;
				NAME_.text = "Стандартные шины";
				COST_.text = TEMP_COST_ITEM+" Руб";
				DECR_NAME.text = "Стандартные шины";
				DECR_TEXT.text="Универсальные шины для асфальта и бездорожья, подходят для большинства задач!";
			} else {
				WHEELS_TEXT.text = "Standart tires";
				TEMP_COST_ITEM = 5000;
				NAME_.text = "Standart tires";
				COST_.text = TEMP_COST_ITEM+" Rub";
				DECR_NAME.text = "Standart tires";
				DECR_TEXT.text="Universal tires for asphalt and off-road, suitable for most tasks!";
			}
			DECR_IMAGE.sprite = WHEELS_SPR;
			NO_DESCR.SetActive (false);
			DECR_IMAGE_.SetActive (true);
		}
		if (wheels == 1)
		{
			UPGRADE_ID=18;
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Шины Вездеход";
				TEMP_COST_ITEM = 10000;
				NAME_.text = "Шины Вездеход";
				COST_.text = TEMP_COST_ITEM+" Руб";
				DECR_NAME.text = "Шины Вездеход";
				DECR_TEXT.text="Лучший выбор для езды по бездорожью, но на другом покрытии уступает в скорости!";
			} else {
				WHEELS_TEXT.text = "Off-Road Tires";
				TEMP_COST_ITEM = 10000;
				NAME_.text = "Off-Road Tires";
				COST_.text = TEMP_COST_ITEM+" Rub";
				DECR_NAME.text = "Off-Road Tires";
				DECR_TEXT.text="The best choice for off-road driving, but on the other side is inferior in speed!";
			}
			DECR_IMAGE.sprite = WHEELS_SPR;
			NO_DESCR.SetActive (false);
			DECR_IMAGE_.SetActive (true);
		}
		if (wheels == 2)
		{
			UPGRADE_ID=19;
			if (GAME.LANGUAGE == "RUSSIAN") {
				WHEELS_TEXT.text = "Шины High-way";
				TEMP_COST_ITEM = 15000;
				NAME_.text = "Шины High-way";
				COST_.text = TEMP_COST_ITEM+" Руб";
				DECR_NAME.text = "Шины High-way";
				DECR_TEXT.text="Безусловно лидер для езды по асфальту, но и самые худшие для бездорожья!";
			} else {
				WHEELS_TEXT.text = "High-way tires";
				TEMP_COST_ITEM = 15000;
				NAME_.text = "High-way tires";
				COST_.text = TEMP_COST_ITEM+" Rub";
				DECR_NAME.text = "High-way tires";
				DECR_TEXT.text="Undoubtedly the leader for driving on asphalt, but also the worst for off-road!";
			}
			DECR_IMAGE.sprite = WHEELS_SPR;
			NO_DESCR.SetActive (false);
			DECR_IMAGE_.SetActive (true);
		}
		// Same rule as NEXT_WHEELS: a type other than the saved one and enough money.
		if (wheels != wheels_temp & GAME.PLAYER_MONEY >= TEMP_COST_ITEM) {
			BUY.interactable = true;
		} else
		{
			BUY.interactable = false;
		}
	}
	/// <summary>
	/// Leaves the upgrade screen. It returns CAM to the shop pose for the active service point,
	/// applies the extra fuel tank if owned, hides UPGRADE_UI and shows MAIN_UI.
	/// </summary>
	public void EXIT()
	{
		if (CTO_1) {
			CAM.transform.position=new Vector3 (2127f, 11f, 1551f);
			CAM.transform.rotation=Quaternion.Euler (6.53f, -147, 0);
		}
		if (CTO_2) {
			CAM.transform.position=new Vector3 (1634.5f, 45.6f, 2348.1f);
			CAM.transform.rotation=Quaternion.Euler (7.159f, -211, 0);
		}
		if (CTO_3) {
			CAM.transform.position=new Vector3 (1185.8f, 9.5f, 218f);
			CAM.transform.rotation=Quaternion.Euler (6.8f, -160.6f, 0);
		}
		// With flag UPG_ITEM9 set (bought under ID 14), sets GAME.BENZIN_DOUBLEBAK to 1 and
		// GAME.BENZIN_ALL to 350 each time the screen is left.
		if (PlayerPrefs.GetInt ("UPG_ITEM9") == 1) {
			GAME.BENZIN_DOUBLEBAK = 1;
			GAME.BENZIN_ALL = 350;
		}
		UPGRADE_UI.SetActive(false);
		MAIN_UI.SetActive(true);
	}
	/// <summary>
	/// Rebuilds the five levelled upgrades from PlayerPrefs: level labels, next-level price and bar
	/// fill, with the max-level text and cost 0 at level 4. It then sets the eleven item toggles
	/// from their flags.
	/// </summary>
	void INIT_UPGRADE()
	{	
		if (GAME.LANGUAGE == "RUSSIAN") {
			ENG_LEVEL.text = "УР." + PlayerPrefs.GetInt ("ENGINE_LEVEL");
			TORMOZ_LEVEL.text = "УР." + PlayerPrefs.GetInt ("BRAKE_LEVEL");
			CONTROL_LEVEL.text = "УР." + PlayerPrefs.GetInt ("CONTROL_LEVEL");
			KPP_LEVEL.text = "УР." + PlayerPrefs.GetInt ("GEAR_LEVEL");
			AERO_LEVEL.text = "УР." + PlayerPrefs.GetInt ("AERO_LEVEL");
		} else {
			ENG_LEVEL.text = "LV." + PlayerPrefs.GetInt ("ENGINE_LEVEL");
			TORMOZ_LEVEL.text = "LV." + PlayerPrefs.GetInt ("BRAKE_LEVEL");
			CONTROL_LEVEL.text = "LV." + PlayerPrefs.GetInt ("CONTROL_LEVEL");
			KPP_LEVEL.text = "LV." + PlayerPrefs.GetInt ("GEAR_LEVEL");
			AERO_LEVEL.text = "LV." + PlayerPrefs.GetInt ("AERO_LEVEL");
		}
		// Engine price by current level: 0 gives 10000, 1 gives 30000, 2 gives 60000 and 3 gives
		// 90000, 190000 in all to reach level 4. A level outside 0 to 4 matches no branch, so
		// ENG_COST_ keeps its earlier value.
		if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 0) {
			ENG_COST_ = 10000;
			ENG_POLOSA.fillAmount = 0;
		}
		if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 1) {
			ENG_COST_ = 30000;
			ENG_POLOSA.fillAmount = 0.25f;
		}
		if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 2) {
			ENG_COST_ = 60000;
			ENG_POLOSA.fillAmount = 0.5f;
		}
		if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 3) {
			ENG_COST_ = 90000;
			ENG_POLOSA.fillAmount = 0.75f;
		}
		// The price label is written first and replaced at level 4, so these two steps must stay
		// in this order.
		if (GAME.LANGUAGE == "RUSSIAN") {
			ENG_COST.text = ENG_COST_ + " Руб";
			if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 4) {
				// Reports the engine achievement as complete each time this runs with level 4 and
				// a signed-in user. The callback ignores the result.
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_ENGINE_ID", 100.0f, (bool success) => {});
				}
				ENG_COST_ = 0;
				ENG_COST.text = "Макс. УР";
				ENG_POLOSA.fillAmount = 1;
			}
		} else {
			ENG_COST.text = ENG_COST_ + " Rub";
			if (PlayerPrefs.GetInt ("ENGINE_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_ENGINE_ID", 100.0f, (bool success) => {});
				}
				ENG_COST_ = 0;
				ENG_COST.text = "Max. LV";
				ENG_POLOSA.fillAmount = 1;
			}
		}
		// Brake prices for levels 0 to 3: 10000, 40000, 60000 and 80000.
		if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 0) {
			TORMOZ_COST_ = 10000;
			TORMOZ_POLOSA.fillAmount = 0;
		}
		if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 1) {
			TORMOZ_COST_ = 40000;
			TORMOZ_POLOSA.fillAmount = 0.25f;
		}
		if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 2) {
			TORMOZ_COST_ = 60000;
			TORMOZ_POLOSA.fillAmount = 0.5f;
		}
		if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 3) {
			TORMOZ_COST_ = 80000;
			TORMOZ_POLOSA.fillAmount = 0.75f;
		}
		if (GAME.LANGUAGE == "RUSSIAN") {
			TORMOZ_COST.text = TORMOZ_COST_ + " Руб";
			if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_BRAKE_ID", 100.0f, (bool success) => {});
				}
				TORMOZ_COST_ = 0;
				TORMOZ_COST.text = "Макс. УР";
				TORMOZ_POLOSA.fillAmount = 1;
			}
		} else {
			TORMOZ_COST.text = TORMOZ_COST_ + " Rub";
			if (PlayerPrefs.GetInt ("BRAKE_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_BRAKE_ID", 100.0f, (bool success) => {});
				}
				TORMOZ_COST_ = 0;
				TORMOZ_COST.text = "Max. LV";
				TORMOZ_POLOSA.fillAmount = 1;
			}
		}
		// Control prices for levels 0 to 3: 10000, 30000, 50000 and 80000.
		if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 0) {
			CONTROL_COST_ = 10000;
			CONTROL_POLOSA.fillAmount = 0;
		}
		if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 1) {
			CONTROL_COST_ = 30000;
			CONTROL_POLOSA.fillAmount = 0.25f;
		}
		if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 2) {
			CONTROL_COST_ = 50000;
			CONTROL_POLOSA.fillAmount = 0.5f;
		}
		if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 3) {
			CONTROL_COST_ = 80000;
			CONTROL_POLOSA.fillAmount = 0.75f;
		}
		if (GAME.LANGUAGE == "RUSSIAN") {
			CONTROL_COST.text = CONTROL_COST_ + " Руб";
			if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_CONTROL_ID", 100.0f, (bool success) => {});
				}
				CONTROL_COST_ = 0;
				CONTROL_COST.text = "Макс. УР";
				CONTROL_POLOSA.fillAmount = 1;
			}
		} else {
			CONTROL_COST.text = CONTROL_COST_ + " Rub";
			if (PlayerPrefs.GetInt ("CONTROL_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_CONTROL_ID", 100.0f, (bool success) => {});
				}
				CONTROL_COST_ = 0;
				CONTROL_COST.text = "Max. LV";
				CONTROL_POLOSA.fillAmount = 1;
			}
		}
		// Gearbox prices under the GEAR_LEVEL key: 10000, 30000, 50000 and 70000.
		if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 0) {
			KPP_COST_ = 10000;
			KPP_POLOSA.fillAmount = 0;
		}
		if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 1) {
			KPP_COST_ = 30000;
			KPP_POLOSA.fillAmount = 0.25f;
		}
		if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 2) {
			KPP_COST_ = 50000;
			KPP_POLOSA.fillAmount = 0.5f;
		}
		if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 3) {
			KPP_COST_ = 70000;
			KPP_POLOSA.fillAmount = 0.75f;
		}
		if (GAME.LANGUAGE == "RUSSIAN") {
			KPP_COST.text = KPP_COST_ + " Руб";
			if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_GEAR_ID", 100.0f, (bool success) => {});
				}
				KPP_COST_ = 0;
				KPP_COST.text = "Макс. УР";
				KPP_POLOSA.fillAmount = 1;
			}
		} else {
			KPP_COST.text = KPP_COST_ + " Rub";
			if (PlayerPrefs.GetInt ("GEAR_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_GEAR_ID", 100.0f, (bool success) => {});
				}
				KPP_COST_ = 0;
				KPP_COST.text = "Max. LV";
				KPP_POLOSA.fillAmount = 1;
			}
		}
		// Aero prices: 10000, 20000, 30000 and 50000, the cheapest path to level 4 at 110000 in
		// all.
		if (PlayerPrefs.GetInt ("AERO_LEVEL") == 0) {
			AERO_COST_ = 10000;
			AERO_POLOSA.fillAmount = 0;
		}
		if (PlayerPrefs.GetInt ("AERO_LEVEL") == 1) {
			AERO_COST_ = 20000;
			AERO_POLOSA.fillAmount = 0.25f;
		}
		if (PlayerPrefs.GetInt ("AERO_LEVEL") == 2) {
			AERO_COST_ = 30000;
			AERO_POLOSA.fillAmount = 0.5f;
		}
		if (PlayerPrefs.GetInt ("AERO_LEVEL") == 3) {
			AERO_COST_ = 50000;
			AERO_POLOSA.fillAmount = 0.75f;
		}
		if (GAME.LANGUAGE == "RUSSIAN") {
			AERO_COST.text = AERO_COST_ + " Руб";
			if (PlayerPrefs.GetInt ("AERO_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_AERO_ID", 100.0f, (bool success) => {});
				}
				AERO_COST_ = 0;
				AERO_COST.text = "Макс. УР";
				AERO_POLOSA.fillAmount = 1;
			}
		} else {
			AERO_COST.text = AERO_COST_ + " Rub";
			if (PlayerPrefs.GetInt ("AERO_LEVEL") == 4) {
				if (Social.localUser.authenticated) {
					Social.ReportProgress ("ACHIEVEMENT_AERO_ID", 100.0f, (bool success) => {});
				}
				AERO_COST_ = 0;
				AERO_COST.text = "Max. LV";
				AERO_POLOSA.fillAmount = 1;
			}
		}
		// A flag of 0 shows the toggle off and non-interactable. Any other value shows it on and
		// disables the Toggle component, so the player cannot flip it either way.
		if (PlayerPrefs.GetInt ("UPG_ITEM1") == 0) {
			UPG_ITEM1.isOn = false;
			UPG_ITEM1.interactable = false;
		} else {
			UPG_ITEM1.isOn = true;
			UPG_ITEM1.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM2") == 0) {
			UPG_ITEM2.isOn = false;
			UPG_ITEM2.interactable = false;
		} else {
			UPG_ITEM2.isOn = true;
			UPG_ITEM2.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM3") == 0) {
			UPG_ITEM3.isOn = false;
			UPG_ITEM3.interactable = false;
		} else {
			UPG_ITEM3.isOn = true;
			UPG_ITEM3.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM4") == 0) {
			UPG_ITEM4.isOn = false;
			UPG_ITEM4.interactable = false;
		} else {
			UPG_ITEM4.isOn = true;
			UPG_ITEM4.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM5") == 0) {
			UPG_ITEM5.isOn = false;
			UPG_ITEM5.interactable = false;
		} else {
			UPG_ITEM5.isOn = true;
			UPG_ITEM5.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM6") == 0) {
			UPG_ITEM6.isOn = false;
			UPG_ITEM6.interactable = false;
		} else {
			UPG_ITEM6.isOn = true;
			UPG_ITEM6.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM7") == 0) {
			UPG_ITEM7.isOn = false;
			UPG_ITEM7.interactable = false;
		} else {
			UPG_ITEM7.isOn = true;
			UPG_ITEM7.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM8") == 0) {
			UPG_ITEM8.isOn = false;
			UPG_ITEM8.interactable = false;
		} else {
			UPG_ITEM8.isOn = true;
			UPG_ITEM8.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM9") == 0) {
			UPG_ITEM9.isOn = false;
			UPG_ITEM9.interactable = false;
		} else {
			UPG_ITEM9.isOn = true;
			UPG_ITEM9.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM10") == 0) {
			UPG_ITEM10.isOn = false;
			UPG_ITEM10.interactable = false;
		} else {
			UPG_ITEM10.isOn = true;
			UPG_ITEM10.enabled = false;
		}
		if (PlayerPrefs.GetInt ("UPG_ITEM11") == 0) {
			UPG_ITEM11.isOn = false;
			UPG_ITEM11.interactable = false;
		} else {
			UPG_ITEM11.isOn = true;
			UPG_ITEM11.enabled = false;
		}
	}
}
