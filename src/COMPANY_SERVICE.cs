/*
 * Runs the player's transport company depot. A trigger zone offers a stop prompt when the car
 * halts inside it, and stopping the engine opens either the purchase panel or the company panel,
 * which leads on to a five-slot driver roster. Company state is kept in PlayerPrefs under keys
 * such as DRIVER_n, DRIVER_n_NAME, DRIVER_n_XP and MY_COMPANY_NAME; the private driver counters
 * are cached copies that are reread at set points. Static flags coordinate with other code:
 * V_COMPANY hides the stop prompt, NEW_DAY triggers a driver report from Update, and GAME.BLUR_UI
 * marks an open menu. The expected order is STOP_ENGINE, then BUY_COMPANY and END_NAME for a new
 * company or ENTER_TO_COMPANY for an owned one, then QUIT_.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using AppodealAds.Unity.Api;

public class COMPANY_SERVICE : MonoBehaviour {

	/// <summary>
	/// SPR1 to SPR3, together with this object's own SpriteRenderer, are tinted green while the
	/// player is inside the zone and recoloured on exit.
	/// </summary>
	public GameObject SPR1;
	public GameObject SPR2;
	public GameObject SPR3;

	public GameObject player;
	/// <summary>
	/// Set to 1 by STOP_ENGINE and back to 0 by OnTriggerExit. While it is 1 the stop prompt stays
	/// hidden, so after QUIT_ the prompt cannot reappear until a collider leaves the zone.
	/// </summary>
	public static int V_COMPANY;
	public GameObject UI_STOP_ENGINE;
	public GameObject UI_CANVAS;

	public Image BRAKE_BUTTON;
	public GameObject ENGINE_RUN;
	public GameObject NAME_FIELD;
	public GameObject NAME;
	public GameObject SET_NAME_UI;
	public GameObject MYCOMP_BUY_UI;
	public GameObject MYCOMP_UI;
	public GameObject DRIVERS_UI;

	public GameObject BUY_BUTTON;

	public Text welcome_text;
	public Text welcome_text2;
	public Text lider_text;
	public Text Drivers_text;
	public Text Money_24;
	public Text Money_all;
	public Text GRUZ_all;
	public Text LICENSE;
	/// <summary>
	/// Number of occupied slots, the sum of the five 0/1 flags below. For example, slots 1 and 4
	/// hired give 1+0+0+1+0 = 2, shown as "2 / 5". Update uses it to decide whether a report can be
	/// shown.
	/// </summary>
	int driver_int;
	/// <summary>
	/// Cached DRIVER_n flags: 1 when the slot holds a driver, 0 when it is empty. A missing key
	/// reads as 0, so a fresh save starts with every slot empty.
	/// </summary>
	int driver_1;
	int driver_2;
	int driver_3;
	int driver_4;
	int driver_5;

	/// <summary>
	/// This class clears the flag only after showing a report or when a company is first created;
	/// it never sets it.
	/// </summary>
	public static bool NEW_DAY;

	/// <summary>
	/// Per-slot activity rolled by Update: 0 means resting and 1 means on the road. They start at
	/// 0, so the roster shows every driver resting until the first report roll.
	/// </summary>
	int STATUS_DR1;
	int STATUS_DR2;
	int STATUS_DR3;
	int STATUS_DR4;
	int STATUS_DR5;

	/// <summary>
	/// For each slot, OBJ holds the driver details, EMPTY the placeholder, BACK the tinted
	/// background and DELETE the dismiss button; each slot's four are always switched together.
	/// </summary>
	public GameObject DR1_OBJ;
	public GameObject DR2_OBJ;
	public GameObject DR3_OBJ;
	public GameObject DR4_OBJ;
	public GameObject DR5_OBJ;


	public GameObject DR1_BACK;
	public GameObject DR2_BACK;
	public GameObject DR3_BACK;
	public GameObject DR4_BACK;
	public GameObject DR5_BACK;

	public GameObject DR1_EMPTY;
	public GameObject DR2_EMPTY;
	public GameObject DR3_EMPTY;
	public GameObject DR4_EMPTY;
	public GameObject DR5_EMPTY;

	public GameObject DR1_DELETE;
	public GameObject DR2_DELETE;
	public GameObject DR3_DELETE;
	public GameObject DR4_DELETE;
	public GameObject DR5_DELETE;

	public GameObject REPORT_UI;

	private static System.Action<bool> tm;
	/// <summary>
	/// Seeds the cached flags and count before the first Update, so the report check works even if
	/// the company panel is never opened this session.
	/// </summary>
	private void Awake()
	{
		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5");
		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
    }
	private void Update()
	{
		// The check runs only on every 300th frame; at 60 frames per second that is once every
		// five seconds, so a report can lag a new day by that long.
		if (Time.frameCount % 300 == 0) {
			// The non-short-circuit & evaluates all three operands, which is harmless for plain
			// fields. The report waits while any menu has BLUR_UI set and requires an owned
			// company.
			if (NEW_DAY & !GAME.BLUR_UI & GAME.MY_COMPANY == 1) {
				// With no drivers, NEW_DAY stays set. The report then fires on the first check
				// after a driver is hired and driver_int is recounted by DRIVERS_CLOSE or
				// ENTER_TO_COMPANY.
				if (driver_int > 0) {
					REPORT_UI.SetActive(true);
					// Range with int arguments excludes the upper bound, so each roll is 0 or 1
					// with even odds. Empty slots are rolled too, but only occupied slots display
					// their roll.
					STATUS_DR1 = UnityEngine.Random.Range(0, 2);
					STATUS_DR2 = UnityEngine.Random.Range(0, 2);
					STATUS_DR3 = UnityEngine.Random.Range(0, 2);
					STATUS_DR4 = UnityEngine.Random.Range(0, 2);
					STATUS_DR5 = UnityEngine.Random.Range(0, 2);
					NEW_DAY = false;
				}
			}


        }
    }
    /// <summary>
    /// Redraws all five roster slots from PlayerPrefs and is also called by DRIVER_HIRE after it
    /// writes a driver. Slot n uses index n-1 in DRIVER_NAME, DRIVER_XP, DRIVER_MONEY and
    /// DRIVER_STATUS, so each array needs at least five entries.
    /// </summary>
    public void DRIVERS_OPEN()
    {
        MYCOMP_UI.SetActive(false);
        DRIVERS_UI.SetActive(true);

        // An empty slot gets a half-transparent black background, a disabled dismiss button and
        // the placeholder, the same four settings DRIVERn_DELETE applies.
        if (driver_1 == 0)
        {
			DR1_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
			DR1_DELETE.GetComponent<Button>().interactable = false;
            DR1_OBJ.SetActive(false);
            DR1_EMPTY.SetActive(true);
        }
        else
        {

			DRIVER_NAME [0].GetComponent<Text>().text = PlayerPrefs.GetString ("DRIVER_1_NAME");
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                // Below 5 the singular-style word is used, otherwise the plural: XP 3 shows "3
                // Year" and XP 7 shows "7 Years".
                if (PlayerPrefs.GetInt("DRIVER_1_XP") < 5)
                {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Год";
                }
                else
                {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Лет";
                }
				DRIVER_MONEY [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_MONEY") + " Руб";
                // Status text comes from the last Update roll, not from PlayerPrefs, so it returns
                // to resting whenever the component is recreated.
                if (STATUS_DR1 == 0)
                {
					DRIVER_STATUS [0].GetComponent<Text> ().text = "Отдых";
                }
                else
                {
					DRIVER_STATUS [0].GetComponent<Text> ().text = "В рейсе";
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("DRIVER_1_XP") < 5)
                {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Year";
                }
                else
                {
					DRIVER_XP [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_XP") + " Years";
                }
				DRIVER_MONEY [0].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_1_MONEY") + " Rub";
                if (STATUS_DR1 == 0)
                {
					DRIVER_STATUS [0].GetComponent<Text> ().text = "Rest";
                }
                else
                {
					DRIVER_STATUS [0].GetComponent<Text> ().text = "In road";
                }
            }

		// An occupied slot gets a half-transparent green background and an enabled dismiss button.
		DR1_BACK.GetComponent<Image>().color = new Color(0,1,0,0.5f);
			DR1_DELETE.GetComponent<Button>().interactable = true;
            DR1_OBJ.SetActive(true);
            DR1_EMPTY.SetActive(false);
        }
        // Slots 2 to 5 repeat slot 1's logic with their own keys, status roll and array index.
        if (driver_2 == 0)
        {
			DR2_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
			DR2_DELETE.GetComponent<Button>().interactable = false;
            DR2_OBJ.SetActive(false);
            DR2_EMPTY.SetActive(true);
        }
        else
        {
			DRIVER_NAME [1].GetComponent<Text>().text = PlayerPrefs.GetString ("DRIVER_2_NAME");
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                if (PlayerPrefs.GetInt("DRIVER_2_XP") < 5)
                {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Год";
                }
                else
                {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Лет";
                }
				DRIVER_MONEY [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_MONEY") + " Руб";
                if (STATUS_DR2 == 0)
                {
					DRIVER_STATUS [1].GetComponent<Text> ().text = "Отдых";
                }
                else
                {
					DRIVER_STATUS [1].GetComponent<Text> ().text = "В рейсе";
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("DRIVER_2_XP") < 5)
                {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Year";
                }
                else
                {
					DRIVER_XP [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_XP") + " Years";
                }
				DRIVER_MONEY [1].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_2_MONEY") + " Rub";
                if (STATUS_DR2 == 0)
                {
					DRIVER_STATUS [1].GetComponent<Text> ().text = "Rest";
                }
                else
                {
					DRIVER_STATUS [1].GetComponent<Text> ().text = "In Road";
                }
            }

			DR2_BACK.GetComponent<Image>().color = new Color(0,1,0,0.5f);
			DR2_DELETE.GetComponent<Button>().interactable = true;
            DR2_OBJ.SetActive(true);
            DR2_EMPTY.SetActive(false);
        }
        if (driver_3 == 0)
        {
			DR3_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
			DR3_DELETE.GetComponent<Button>().interactable = false;
            DR3_OBJ.SetActive(false);
            DR3_EMPTY.SetActive(true);
        }
        else
        {
			DRIVER_NAME [2].GetComponent<Text>().text = PlayerPrefs.GetString ("DRIVER_3_NAME");
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                if (PlayerPrefs.GetInt("DRIVER_3_XP") < 5)
                {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Год";
                }
                else
                {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Лет";
                }
				DRIVER_MONEY [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_MONEY") + " Руб";
                if (STATUS_DR3 == 0)
                {
					DRIVER_STATUS [2].GetComponent<Text> ().text = "Отдых";
                }
                else
                {
					DRIVER_STATUS [2].GetComponent<Text> ().text = "В рейсе";
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("DRIVER_3_XP") < 5)
                {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Year";
                }
                else
                {
					DRIVER_XP [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_XP") + " Years";
                }
				DRIVER_MONEY [2].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_3_MONEY") + " Rub";
                if (STATUS_DR3 == 0)
                {
					DRIVER_STATUS [2].GetComponent<Text> ().text = "Rest";
                }
                else
                {
					DRIVER_STATUS [2].GetComponent<Text> ().text = "In road";
                }
            }

			DR3_BACK.GetComponent<Image>().color = new Color(0,1,0,0.5f);
			DR3_DELETE.GetComponent<Button>().interactable = true;
            DR3_OBJ.SetActive(true);
            DR3_EMPTY.SetActive(false);
        }
        if (driver_4 == 0)
        {
			DR4_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
			DR4_DELETE.GetComponent<Button>().interactable = false;
            DR4_OBJ.SetActive(false);
            DR4_EMPTY.SetActive(true);
        }
        else
        {
			DRIVER_NAME [3].GetComponent<Text>().text = PlayerPrefs.GetString ("DRIVER_4_NAME");
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                if (PlayerPrefs.GetInt("DRIVER_4_XP") < 5)
                {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Год";
                }
                else
                {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Лет";
                }
				DRIVER_MONEY [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_MONEY") + " Руб";
                if (STATUS_DR4 == 0)
                {
					DRIVER_STATUS [3].GetComponent<Text> ().text = "Отдых";
                }
                else
                {
					DRIVER_STATUS [3].GetComponent<Text> ().text = "В рейсе";
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("DRIVER_4_XP") < 5)
                {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Year";
                }
                else
                {
					DRIVER_XP [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_XP") + " Years";
                }
				DRIVER_MONEY [3].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_4_MONEY") + " Rub";
                if (STATUS_DR4 == 0)
                {
					DRIVER_STATUS [3].GetComponent<Text> ().text = "Rest";
                }
                else
                {
					DRIVER_STATUS [3].GetComponent<Text> ().text = "In Road";
                }
            }

			DR4_BACK.GetComponent<Image>().color = new Color(0,1,0,0.5f);
			DR4_DELETE.GetComponent<Button>().interactable = true;
            DR4_OBJ.SetActive(true);
            DR4_EMPTY.SetActive(false);
        }
        if (driver_5 == 0)
        {
			DR5_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
			DR5_DELETE.GetComponent<Button>().interactable = false;
            DR5_OBJ.SetActive(false);
            DR5_EMPTY.SetActive(true);
        }
        else
        {
			DRIVER_NAME [4].GetComponent<Text>().text = PlayerPrefs.GetString ("DRIVER_5_NAME");
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                if (PlayerPrefs.GetInt("DRIVER_5_XP") < 5)
                {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Год";
                }
                else
                {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Лет";
                }
				DRIVER_MONEY [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_MONEY") + " Руб";
                if (STATUS_DR5 == 0)
                {
					DRIVER_STATUS [4].GetComponent<Text> ().text = "Отдых";
                }
                else
                {
					DRIVER_STATUS [4].GetComponent<Text> ().text = "В рейсе";
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("DRIVER_5_XP") < 5)
                {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Year";
                }
                else
                {
					DRIVER_XP [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_XP") + " Years";
                }
				DRIVER_MONEY [4].GetComponent<Text> ().text = "" + PlayerPrefs.GetInt ("DRIVER_5_MONEY") + " Rub";
                if (STATUS_DR5 == 0)
                {
					DRIVER_STATUS [4].GetComponent<Text> ().text = "Rest";
                }
                else
                {
					DRIVER_STATUS [4].GetComponent<Text> ().text = "In road";
                }
            }

			DR5_BACK.GetComponent<Image>().color = new Color(0,1,0,0.5f);
			DR5_DELETE.GetComponent<Button>().interactable = true;
            DR5_OBJ.SetActive(true);
            DR5_EMPTY.SetActive(false);
        }
	}
	
	/// <summary>
	/// Counts are reread from storage here because the hire and delete handlers update only their
	/// own slot, leaving driver_int stale until the panel closes.
	/// </summary>
	public void DRIVERS_CLOSE()
	{
		MYCOMP_UI.SetActive (true);
		DRIVERS_UI.SetActive (false);
		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5");
		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
		Drivers_text.text = "" + driver_int + " / 5";
	}

	/// <summary>
	/// Reopens name entry for an existing company. END_NAME then takes its second branch, saving
	/// the name without touching MY_COMPANY or NEW_DAY.
	/// </summary>
	public void CHANGE_NAME_AGAIN()
	{
		SET_NAME_UI.SetActive (true);
		MYCOMP_UI.SetActive (false);
	}
	/// <summary>
	/// Mirrors the input field into the NAME label on each edit. END_NAME stores the label's text,
	/// not the field's, so the typed name is saved only if this handler runs.
	/// </summary>
	public void CHANGE_NAME()
	{
		NAME.GetComponent<Text> ().text = NAME_FIELD.GetComponent<InputField> ().text;
	}

	public void END_NAME()
	{
		// Empty input leaves the panel open and saves nothing. This first branch runs only while
		// no company is owned, that is, right after purchase.
		if (NAME_FIELD.GetComponent<InputField> ().text.Length > 0 & GAME.MY_COMPANY == 0) {
			GAME.MY_COMPANY_NAME = NAME.GetComponent<Text> ().text;
			PlayerPrefs.SetString ("MY_COMPANY_NAME", GAME.MY_COMPANY_NAME);
				PlayerPrefs.Save ();
				SET_NAME_UI.SetActive (false);


				ENTER_TO_COMPANY ();
				// Clearing NEW_DAY makes the first report wait until the flag is set again.
				// MY_COMPANY switches to 1 after ENTER_TO_COMPANY, which does not read it.
				NEW_DAY = false;
				GAME.MY_COMPANY = 1;
				// The COMPANY key persists ownership across sessions; SAVE_GAME is a flag raised
				// for other code to act on.
				PlayerPrefs.SetInt ("COMPANY", 1);
				GAME.SAVE_GAME = true;
		} else {
			if (NAME_FIELD.GetComponent<InputField> ().text.Length > 0) {
				GAME.MY_COMPANY_NAME = NAME.GetComponent<Text> ().text;
				PlayerPrefs.SetString ("MY_COMPANY_NAME", GAME.MY_COMPANY_NAME);
				PlayerPrefs.Save ();
				SET_NAME_UI.SetActive (false);
				ENTER_TO_COMPANY ();
				GAME.SAVE_GAME = true;
			}
		}
	}
	/// <summary>
	/// Fills the company panel from PlayerPrefs and recounts the drivers. Money, cargo and license
	/// figures read 0 for keys that were never written.
	/// </summary>
	void ENTER_TO_COMPANY()
	{
		MYCOMP_UI.SetActive (true);
            Money_24.text = "" + PlayerPrefs.GetInt("COMPANY_MONEY24") + " Руб";
            Money_all.text = "" + PlayerPrefs.GetInt("COMPANY_MONEY_ALL") + " Руб";
            GRUZ_all.text = "" + PlayerPrefs.GetInt("COMPANY_GRUZ_ALL");
            LICENSE.text = "" + PlayerPrefs.GetInt("LICENSE") + " / 5";

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            welcome_text2.text = "Транспортная компания \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\"";
            welcome_text.text = "Здравствуйте директор! Ваша трансортная компания \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\" в вашем распоряжении!";
        }
        else
        {
            welcome_text2.text = "Transport company\n \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\"";
            welcome_text.text = "Hello Director! Your transport company \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\" at your disposal!";
        }
        // Leader levels 0 to 3 map to a bonus in ten-percent steps, so level 2 shows "+20 %". Any
        // other value leaves the label's previous text.
        if (GAME.PLAYER_XP_LIDER == 0)
        {
			lider_text.text = "+0 %";
		}
		if (GAME.PLAYER_XP_LIDER == 1)
		{
			lider_text.text = "+10 %";
		}
		if (GAME.PLAYER_XP_LIDER == 2)
		{
			lider_text.text = "+20 %";
		}
		if (GAME.PLAYER_XP_LIDER == 3)
		{
			lider_text.text = "+30 %";
		}
		driver_int = 0;
		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5");
		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
		Drivers_text.text = "" + driver_int + " / 5";
	}

/// <summary>
/// Deducts the 300000 price without a check here; the guard is STOP_ENGINE enabling BUY_BUTTON. For
/// example, level 5 with exactly 300000 can buy and is left with 0. Ownership is recorded only
/// later, in END_NAME.
/// </summary>
public void BUY_COMPANY()
	{
		// The achievement is reported only for a signed-in user, and the callback ignores whether
		// the report succeeded.
		if (Social.localUser.authenticated)
		{
			Social.ReportProgress("ACHIEVEMENT_ID", 100F, (bool success) => { });
		}
		GAME.PLAYER_MONEY -= 300000;

		MYCOMP_BUY_UI.SetActive (false);
		SET_NAME_UI.SetActive (true);

		// Non-premium players get an ad after buying. If the ad type passed to canShow is not
		// ready, an interstitial is requested instead.
		if (!MENU_MANAGER.PREMIUM_VERSION)
		{
			if (Appodeal.canShow(128))
			{
				Appodeal.show(128);
			}
			else
			{
				Appodeal.show(Appodeal.INTERSTITIAL);
			}
		}
	}

	/// <summary>
	/// Stops the car and hides driving UI. V_COMPANY keeps the prompt hidden while panels are open,
	/// and BLUR_UI also holds back the report check in Update.
	/// </summary>
	public void STOP_ENGINE()
	{
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive (false);
		BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
		UI_CANVAS.SetActive (false);
		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
		V_COMPANY = 1;
		RCC_Camera.CHANGE_CAM = 1;
		if (GAME.MY_COMPANY == 0) {

			MYCOMP_BUY_UI.SetActive (true);


			// Both conditions are required: level 4 with 500000 still gets the red, disabled
			// button, and level 6 needs at least 300000.
			if (GAME.PLAYER_LEVEL > 4 & GAME.PLAYER_MONEY >= 300000) {
				BUY_BUTTON.GetComponent<Button> ().interactable = true;
				BUY_BUTTON.GetComponent<Image> ().color = new Color (0.75f, 0.75f, 0.75f, 1);
			} else {
				BUY_BUTTON.GetComponent<Image> ().color = new Color (1, 0, 0, 1);
				BUY_BUTTON.GetComponent<Button> ().interactable = false;
			}


		} else {
			ENTER_TO_COMPANY ();

		}
	}
	/// <summary>
	/// Releases the handbrake and clears BLUR_UI but leaves engineRunning false and V_COMPANY at 1,
	/// so the stop prompt stays hidden until the car leaves the zone.
	/// </summary>
	public void QUIT_()
	{
		MYCOMP_UI.SetActive (false);
		MYCOMP_BUY_UI.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive (true);
	}

	/// <summary>
	/// Per-slot labels, indexed 0 to 4 for slots 1 to 5 and read by DRIVERS_OPEN.
	/// </summary>
	public GameObject[] DRIVER_NAME;
	public GameObject[] DRIVER_XP;
	public GameObject[] DRIVER_MONEY;
	public GameObject[] DRIVER_STATUS;
	/// <summary>
	/// Clears every key of slot 1 and saves at once, then shows the slot as empty the same way
	/// DRIVERS_OPEN does; other slots are untouched.
	/// </summary>
	public void DRIVER1_DELETE()
	{
		driver_1 = 0;
		PlayerPrefs.SetInt("DRIVER_1", driver_1);
		PlayerPrefs.SetString ("DRIVER_1_NAME", "");
		PlayerPrefs.SetInt ("DRIVER_1_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_1_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_1_MONEY", 0);
		DR1_DELETE.GetComponent<Button> ().interactable = false;
		DR1_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
		DR1_OBJ.SetActive(false);
		DR1_EMPTY.SetActive(true);
		PlayerPrefs.Save ();
	}
	/// <summary>
	/// Same as DRIVER1_DELETE, for slot 2; slots 3 to 5 follow the same pattern.
	/// </summary>
	public void DRIVER2_DELETE()
	{
		driver_2 = 0;
		PlayerPrefs.SetInt("DRIVER_2", driver_2);
		PlayerPrefs.SetString ("DRIVER_2_NAME", "");
		PlayerPrefs.SetInt ("DRIVER_2_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_2_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_2_MONEY", 0);
		DR2_DELETE.GetComponent<Button> ().interactable = false;
		DR2_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
		DR2_OBJ.SetActive(false);
		DR2_EMPTY.SetActive(true);
		PlayerPrefs.Save ();
	}
	public void DRIVER3_DELETE()
	{
		driver_3 = 0;
		PlayerPrefs.SetInt("DRIVER_3", driver_3);
		PlayerPrefs.SetString ("DRIVER_3_NAME", "");
		PlayerPrefs.SetInt ("DRIVER_3_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_3_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_3_MONEY", 0);
		DR3_DELETE.GetComponent<Button> ().interactable = false;
		DR3_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
		DR3_OBJ.SetActive(false);
		DR3_EMPTY.SetActive(true);
		PlayerPrefs.Save ();
	}
	public void DRIVER4_DELETE()
	{
		driver_4 = 0;
		PlayerPrefs.SetInt("DRIVER_4", driver_4);
		PlayerPrefs.SetString ("DRIVER_4_NAME", "");
		PlayerPrefs.SetInt ("DRIVER_4_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_4_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_4_MONEY", 0);
		DR4_DELETE.GetComponent<Button> ().interactable = false;
		DR4_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
		DR4_OBJ.SetActive(false);
		DR4_EMPTY.SetActive(true);
		PlayerPrefs.Save ();
	}
	public void DRIVER5_DELETE()
	{
		driver_5 = 0;
		PlayerPrefs.SetInt("DRIVER_5", driver_5);
		PlayerPrefs.SetString ("DRIVER_5_NAME", "");
		PlayerPrefs.SetInt ("DRIVER_5_AGE", 0);
		PlayerPrefs.SetInt ("DRIVER_5_XP", 0);
		PlayerPrefs.SetInt ("DRIVER_5_MONEY", 0);
		DR5_DELETE.GetComponent<Button> ().interactable = false;
		DR5_BACK.GetComponent<Image>().color = new Color(0,0,0,0.5f);
		DR5_OBJ.SetActive(false);
		DR5_EMPTY.SetActive(true);
		PlayerPrefs.Save ();
	}
	/// <summary>
	/// Hiring fills an empty slot, the mirror of dismissing: the slot's keys are written and saved
	/// and the slots are shown again. driver_int is not updated here; DRIVERS_CLOSE recounts.
	/// </summary>
	public void DRIVER1_HIRE()
	{
		// The cached flag is set before DRIVER_HIRE, because its redraw through DRIVERS_OPEN reads
		// driver_1 and would otherwise still show the slot as empty.
		driver_1 = 1;
		DRIVER_HIRE (1);
	}
	public void DRIVER2_HIRE()
	{
		driver_2 = 1;
		DRIVER_HIRE (2);
	}
	public void DRIVER3_HIRE()
	{
		driver_3 = 1;
		DRIVER_HIRE (3);
	}
	public void DRIVER4_HIRE()
	{
		driver_4 = 1;
		DRIVER_HIRE (4);
	}
	public void DRIVER5_HIRE()
	{
		driver_5 = 1;
		DRIVER_HIRE (5);
	}
	/// <summary>
	/// n must be 1 to 5 to match the keys DRIVERS_OPEN reads. Range(21, 61) gives an age of 21 to
	/// 60 and Range(1, 11) gives XP 1 to 10; XP 4, for instance, displays as "4 Year". Money starts
	/// at 0, and the default name uses the language active at hire time.
	/// </summary>
	void DRIVER_HIRE(int n)
	{
		PlayerPrefs.SetInt("DRIVER_" + n, 1);
		if (GAME.LANGUAGE == "RUSSIAN") {
			PlayerPrefs.SetString ("DRIVER_" + n + "_NAME", "Водитель " + n);
		} else {
			PlayerPrefs.SetString ("DRIVER_" + n + "_NAME", "Driver " + n);
		}
		PlayerPrefs.SetInt ("DRIVER_" + n + "_AGE", UnityEngine.Random.Range(21, 61));
		PlayerPrefs.SetInt ("DRIVER_" + n + "_XP", UnityEngine.Random.Range(1, 11));
		PlayerPrefs.SetInt ("DRIVER_" + n + "_MONEY", 0);
		PlayerPrefs.Save ();
		// The new driver shows with whatever status the slot's last Update roll left, 0 (resting)
		// if none has run.
		DRIVERS_OPEN ();
	}

	/// <summary>
	/// Called on every physics step while a collider stays inside; only the collider tagged Player
	/// has an effect. Both chase branches apply the same green tint.
	/// </summary>
	void OnTriggerStay(Collider car)
	{
		if (car.gameObject.tag == "Player") {

			if (DPS_PATRUL.CHASE == true) {
				SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
			} else {
				SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
			}

			// The prompt needs speed below 1, V_COMPANY at 0 and no chase; a car crawling at 0.5
			// during a chase keeps the prompt hidden.
			if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & V_COMPANY == 0 & DPS_PATRUL.CHASE == false) {
				UI_STOP_ENGINE.SetActive (true);
			} else {
				UI_STOP_ENGINE.SetActive (false);
			}
		}
	}
	/// <summary>
	/// V_COMPANY is cleared for any collider leaving, before the tag check; sprite colours and the
	/// prompt are reset only when the player leaves.
	/// </summary>
	void OnTriggerExit(Collider car)
	{
		V_COMPANY = 0;
		if (car.gameObject.tag == "Player") {
			SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			UI_STOP_ENGINE.SetActive (false);
		}
	}
}
