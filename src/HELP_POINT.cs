/*
 * Runs a help point: while the player's car sits in this trigger almost stopped, it offers a
 * stop-engine prompt, and accepting it opens a panel showing per-category progress counts for one
 * region, read from PlayerPrefs. OnTriggerStay copies the inspector ID into ID_ and shows
 * UI_STOP_ENGINE. The public STOP_ENGINE then freezes the car, fills eight NEED_CAT labels for
 * region ID_, and pays a one-time reward when every required count is full. QUIT_ closes the
 * panels and releases the handbrake. OnTriggerExit clears the static V_HELP flag that STOP_ENGINE
 * sets, so the prompt only returns after the car leaves and re-enters.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HELP_POINT : MonoBehaviour {

	/// <summary>
	/// Shared by every help point. STOP_ENGINE sets it to 1 and OnTriggerExit sets it back to 0.
	/// While it is nonzero, OnTriggerStay never shows the stop-engine prompt, so the panel cannot
	/// be reopened without leaving a trigger.
	/// </summary>
	public static int V_HELP;
	public GameObject HELP_NAZVANIE_REGION;
	public GameObject UI_STOP_ENGINE;
	public GameObject UI_CANVAS;
	public GameObject UI_CANVAS2;
	public Image BRAKE_BUTTON;
	public GameObject ENGINE_RUN;
	/// <summary>
	/// HELP_UI is the panel STOP_ENGINE shows. FINISH appears on the call that completes a region,
	/// NORMAL on later visits to a completed one, and NEED while the region is still unfinished.
	/// </summary>
	public GameObject HELP_UI,HELP_UI_NEED,HELP_UI_NORMAL,HELP_UI_FINISH;

	/// <summary>
	/// Three extra sprites tinted together with this object's own SpriteRenderer to mark whether
	/// the player is inside the zone.
	/// </summary>
	public GameObject SPR1,SPR2,SPR3;

	/// <summary>
	/// Must carry an RCC_CarControllerV3. Its speed gates the prompt, and STOP_ENGINE and QUIT_
	/// drive its engine and handbrake.
	/// </summary>
	public GameObject player;

	/// <summary>
	/// Eight labels, one per category index 0 to 7. Label k maps to the PlayerPrefs key
	/// REGION_&lt;region&gt;_&lt;k+1&gt;, and it reads "-" when that region does not require the
	/// category.
	/// </summary>
	public GameObject NEED_CAT0,NEED_CAT1,NEED_CAT2,NEED_CAT3,NEED_CAT4,NEED_CAT5,NEED_CAT6,NEED_CAT7;

	/// <summary>
	/// Region index of this point, set in the inspector. It also picks the REGION_&lt;ID&gt;
	/// completion key checked at the end of STOP_ENGINE.
	/// </summary>
	public int ID;

	/// <summary>
	/// Copy of ID taken in OnTriggerStay when the prompt is offered. STOP_ENGINE branches on it, so
	/// it stays 0 until the car has been offered the prompt here once.
	/// </summary>
	int ID_;

	/// <summary>
	/// Called when the player accepts the stop-engine prompt. It locks the UI and the car first,
	/// then runs the region block for ID_, then chooses the panel. An ID_ outside 0 to 5 sets no
	/// labels and grants nothing, but still opens HELP_UI.
	/// </summary>
	public void STOP_ENGINE()
	{

		// Locks the car in place and sets V_HELP, so OnTriggerStay stops re-offering the prompt
		// while the car remains in the trigger.
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive (false);
		BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
		UI_CANVAS.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1;
		V_HELP = 1;

		// Each region block has the same shape. A counter shows as "n / cap" and is accepted while
		// n is below cap + 1; anything larger is written back as cap. Example for REGION_0_2 with
		// cap 4: stored 3 shows "3 / 4", stored 4 shows "4 / 4", and stored 7 is saved as 4 and
		// shows "4 / 4". A missing key reads as 0. Region 0 requires categories 2, 3, 4, 7 and 8
		// with caps 4, 2, 3, 2 and 1.
		if (ID_ == 0) {
			if (GAME.LANGUAGE == "RUSSIAN") {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Помощь региону ( с. Приморское )";
			} else {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Help for the region ( Seaside village )";
			}
			NEED_CAT0.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_0_2") < 5) {
				NEED_CAT1.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_0_2") + " / 4";
			} else {
				PlayerPrefs.SetInt ("REGION_0_2", 4);
				NEED_CAT1.GetComponent<Text> ().text = "4 / 4";
			}
			if (PlayerPrefs.GetInt ("REGION_0_3") < 3) {
				NEED_CAT2.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_0_3") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_0_3", 2);
				NEED_CAT2.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_0_4") < 4) {
				NEED_CAT3.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_0_4") + " / 3";
			} else {
				PlayerPrefs.SetInt ("REGION_0_4", 3);
				NEED_CAT3.GetComponent<Text> ().text = "3 / 3";
			}
			NEED_CAT4.GetComponent<Text> ().text = "-";
			NEED_CAT5.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_0_7") < 3) {
				NEED_CAT6.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_0_7") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_0_7", 2);
				NEED_CAT6.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_0_8") < 2) {
				NEED_CAT7.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_0_8") + " / 1";
			} else {
				PlayerPrefs.SetInt ("REGION_0_8", 1);
				NEED_CAT7.GetComponent<Text> ().text = "1 / 1";
			}

			// Pays 25000 only when the region is not yet marked done and every required counter
			// equals its cap. REGION_0 is set to 1 first, so later visits never pay again.
			// Categories shown as "-" are not part of the test.
			if (PlayerPrefs.GetInt ("REGION_0") == 0 && PlayerPrefs.GetInt ("REGION_0_8") == 1 && PlayerPrefs.GetInt ("REGION_0_7") == 2 && PlayerPrefs.GetInt ("REGION_0_4") == 3 && PlayerPrefs.GetInt ("REGION_0_3") == 2 && PlayerPrefs.GetInt ("REGION_0_2") == 4) {
				PlayerPrefs.SetInt ("REGION_0", 1);
				HELP_UI_FINISH.SetActive (true);
				GAME.PLAYER_MONEY += 25000;
			}
		}


		// Same scheme as region 0, with caps 5, 3, 2, 1 and 3 on categories 2, 3, 4, 7 and 8.
		if (ID_ == 1) {
			if (GAME.LANGUAGE == "RUSSIAN") {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Помощь региону ( с. Северное )";
			} else {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Help for the region ( Northern village )";
			}
			NEED_CAT0.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_1_2") < 6) {
				NEED_CAT1.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_1_2") + " / 5";
			} else {
				PlayerPrefs.SetInt ("REGION_1_2", 5);
				NEED_CAT1.GetComponent<Text> ().text = "5 / 5";
			}
			if (PlayerPrefs.GetInt ("REGION_1_3") < 4) {
				NEED_CAT2.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_1_3") + " / 3";
			} else {
				PlayerPrefs.SetInt ("REGION_1_3", 3);
				NEED_CAT2.GetComponent<Text> ().text = "3 / 3";
			}
			if (PlayerPrefs.GetInt ("REGION_1_4") < 3) {
				NEED_CAT3.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_1_4") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_1_4", 2);
				NEED_CAT3.GetComponent<Text> ().text = "2 / 2";
			}
			NEED_CAT4.GetComponent<Text> ().text = "-";
			NEED_CAT5.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_1_7") < 2) {
				NEED_CAT6.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_1_7") + " / 1";
			} else {
				PlayerPrefs.SetInt ("REGION_1_7", 1);
				NEED_CAT6.GetComponent<Text> ().text = "1 / 1";
			}
			if (PlayerPrefs.GetInt ("REGION_1_8") < 4) {
				NEED_CAT7.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_1_8") + " / 3";
			} else {
				PlayerPrefs.SetInt ("REGION_1_8", 3);
				NEED_CAT7.GetComponent<Text> ().text = "3 / 3";
			}

			if (PlayerPrefs.GetInt ("REGION_1") == 0 && PlayerPrefs.GetInt ("REGION_1_8") == 3 && PlayerPrefs.GetInt ("REGION_1_7") == 1 && PlayerPrefs.GetInt ("REGION_1_4") == 2 && PlayerPrefs.GetInt ("REGION_1_3") == 3 && PlayerPrefs.GetInt ("REGION_1_2") == 5) {
				PlayerPrefs.SetInt ("REGION_1", 1);
				HELP_UI_FINISH.SetActive (true);
				GAME.PLAYER_MONEY += 25000;
			}
		}

		// Region 2 requires categories 2, 4, 6 and 7 with caps 3, 4, 1 and 3; the other categories
		// show "-".
		if (ID_ == 2) {
			if (GAME.LANGUAGE == "RUSSIAN") {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Помощь региону ( Месторождение \"Русское\" )";
			} else {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Help for the region ( Oilfield \"Russian\" )";
			}
			
			NEED_CAT0.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_2_2") < 4) {
				NEED_CAT1.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_2_2") + " / 3";
			} else {
				PlayerPrefs.SetInt ("REGION_2_2", 3);
				NEED_CAT1.GetComponent<Text> ().text = "3 / 3";
			}
			NEED_CAT2.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_2_4") < 5) {
				NEED_CAT3.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_2_4") + " / 4";
			} else {
				PlayerPrefs.SetInt ("REGION_2_4", 4);
				NEED_CAT3.GetComponent<Text> ().text = "4 / 4";
			}
			NEED_CAT4.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_2_6") < 2) {
				NEED_CAT5.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_2_6") + " / 1";
			} else {
				PlayerPrefs.SetInt ("REGION_2_6", 1);
				NEED_CAT5.GetComponent<Text> ().text = "1 / 1";
			}
			if (PlayerPrefs.GetInt ("REGION_2_7") < 4) {
				NEED_CAT6.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_2_7") + " / 3";
			} else {
				PlayerPrefs.SetInt ("REGION_2_7", 3);
				NEED_CAT6.GetComponent<Text> ().text = "3 / 3";
			}
			NEED_CAT7.GetComponent<Text> ().text = "-";

			if (PlayerPrefs.GetInt ("REGION_2") == 0 && PlayerPrefs.GetInt ("REGION_2_7") == 3 && PlayerPrefs.GetInt ("REGION_2_6") == 1 && PlayerPrefs.GetInt ("REGION_2_4") == 4 && PlayerPrefs.GetInt ("REGION_2_2") == 3) {
				PlayerPrefs.SetInt ("REGION_2", 1);
				HELP_UI_FINISH.SetActive (true);
				GAME.PLAYER_MONEY += 25000;
			}
		}
		// Region 3 requires all eight categories at 2 each, so its completion test checks nine
		// keys, including REGION_3 itself. The title is set after the reward check here, which
		// makes no difference because neither step reads the other.
		if (ID_ == 3) {
			if (PlayerPrefs.GetInt ("REGION_3_1") < 3) {
				NEED_CAT0.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_1") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_1", 2);
				NEED_CAT0.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_3_2") < 3) {
				NEED_CAT1.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_2") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_2", 2);
				NEED_CAT1.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_3_3") < 3) {
				NEED_CAT2.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_3") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_3", 2);
				NEED_CAT2.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_3_4") < 3) {
				NEED_CAT3.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_4") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_4", 2);
				NEED_CAT3.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_3_5") < 3) {
				NEED_CAT4.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_5") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_5", 2);
				NEED_CAT4.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_3_6") < 3) {
				NEED_CAT5.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_6") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_6", 2);
				NEED_CAT5.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_3_7") < 3) {
				NEED_CAT6.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_7") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_7", 2);
				NEED_CAT6.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_3_8") < 3) {
				NEED_CAT7.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_3_8") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_3_8", 2);
				NEED_CAT7.GetComponent<Text> ().text = "2 / 2";
			}
			
			if (PlayerPrefs.GetInt ("REGION_3") == 0 && PlayerPrefs.GetInt ("REGION_3_8") == 2 && PlayerPrefs.GetInt ("REGION_3_7") == 2 && PlayerPrefs.GetInt ("REGION_3_6") == 2 && PlayerPrefs.GetInt ("REGION_3_5") == 2 && PlayerPrefs.GetInt ("REGION_3_4") == 2 && PlayerPrefs.GetInt ("REGION_3_3") == 2 && PlayerPrefs.GetInt ("REGION_3_2") == 2 && PlayerPrefs.GetInt ("REGION_3_1") == 2) {
				PlayerPrefs.SetInt ("REGION_3", 1);
				HELP_UI_FINISH.SetActive (true);
				GAME.PLAYER_MONEY += 25000;
			}

			if (GAME.LANGUAGE == "RUSSIAN") {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Помощь региону ( Морской порт )";
			} else {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Help for the region ( Sea port )";
			}
		}
		// Region 4 requires categories 2, 4 and 7 with caps 4, 5 and 4.
		if (ID_ == 4) {
			if (GAME.LANGUAGE == "RUSSIAN") {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Помощь региону ( Метео станция )";
			} else {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Help for the region ( Meteo station )";	
			}

			NEED_CAT0.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_4_2") < 5) {
				NEED_CAT1.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_4_2") + " / 4";
			} else {
				PlayerPrefs.SetInt ("REGION_4_2", 4);
				NEED_CAT1.GetComponent<Text> ().text = "4 / 4";
			}
			NEED_CAT2.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_4_4") < 6) {
				NEED_CAT3.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_4_4") + " / 5";
			} else {
				PlayerPrefs.SetInt ("REGION_4_4", 5);
				NEED_CAT3.GetComponent<Text> ().text = "5 / 5";
			}
			NEED_CAT4.GetComponent<Text> ().text = "-";
			NEED_CAT5.GetComponent<Text> ().text = "-";
			if (PlayerPrefs.GetInt ("REGION_4_7") < 5) {
				NEED_CAT6.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_4_7") + " / 4";
			} else {
				PlayerPrefs.SetInt ("REGION_4_7", 4);
				NEED_CAT6.GetComponent<Text> ().text = "4 / 4";
			}
			NEED_CAT7.GetComponent<Text> ().text = "-";

			if (PlayerPrefs.GetInt ("REGION_4") == 0 && PlayerPrefs.GetInt ("REGION_4_7") == 4 && PlayerPrefs.GetInt ("REGION_4_4") == 5 && PlayerPrefs.GetInt ("REGION_4_2") == 4) {
				PlayerPrefs.SetInt ("REGION_4", 1);
				HELP_UI_FINISH.SetActive (true);
				GAME.PLAYER_MONEY += 25000;
			}
		}
		// Region 5 requires categories 1 to 7 with caps 2, 2, 3, 1, 2, 1 and 3; category 8 shows
		// "-".
		if (ID_ == 5) {
			if (GAME.LANGUAGE == "RUSSIAN") {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Помощь региону ( Фабрика )";
			} else {
				HELP_NAZVANIE_REGION.GetComponent<Text> ().text = "Help for the region ( Fabric )";	
			}

			if (PlayerPrefs.GetInt ("REGION_5_1") < 3) {
				NEED_CAT0.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_5_1") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_5_1", 2);
				NEED_CAT0.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_5_2") < 3) {
				NEED_CAT1.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_5_2") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_5_2", 2);
				NEED_CAT1.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_5_3") < 4) {
				NEED_CAT2.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_5_3") + " / 3";
			} else {
				PlayerPrefs.SetInt ("REGION_5_3", 3);
				NEED_CAT2.GetComponent<Text> ().text = "3 / 3";
			}
			if (PlayerPrefs.GetInt ("REGION_5_4") < 2) {
				NEED_CAT3.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_5_4") + " / 1";
			} else {
				PlayerPrefs.SetInt ("REGION_5_4", 1);
				NEED_CAT3.GetComponent<Text> ().text = "1 / 1";
			}
			if (PlayerPrefs.GetInt ("REGION_5_5") < 3) {
				NEED_CAT4.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_5_5") + " / 2";
			} else {
				PlayerPrefs.SetInt ("REGION_5_5", 2);
				NEED_CAT4.GetComponent<Text> ().text = "2 / 2";
			}
			if (PlayerPrefs.GetInt ("REGION_5_6") < 2) {
				NEED_CAT5.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_5_6") + " / 1";
			} else {
				PlayerPrefs.SetInt ("REGION_5_6", 1);
				NEED_CAT5.GetComponent<Text> ().text = "1 / 1";
			}
			if (PlayerPrefs.GetInt ("REGION_5_7") < 4) {
				NEED_CAT6.GetComponent<Text> ().text = PlayerPrefs.GetInt ("REGION_5_7") + " / 3";
			} else {
				PlayerPrefs.SetInt ("REGION_5_7", 3);
				NEED_CAT6.GetComponent<Text> ().text = "3 / 3";
			}
			NEED_CAT7.GetComponent<Text> ().text = "-";

			if (PlayerPrefs.GetInt ("REGION_5") == 0 && PlayerPrefs.GetInt ("REGION_5_7") == 3 && PlayerPrefs.GetInt ("REGION_5_6") == 1 && PlayerPrefs.GetInt ("REGION_5_5") == 2 && PlayerPrefs.GetInt ("REGION_5_4") == 1 && PlayerPrefs.GetInt ("REGION_5_3") == 3 && PlayerPrefs.GetInt ("REGION_5_2") == 2 && PlayerPrefs.GetInt ("REGION_5_1") == 2) {
				PlayerPrefs.SetInt ("REGION_5", 1);
				HELP_UI_FINISH.SetActive (true);
				GAME.PLAYER_MONEY += 25000;
			}
		}

		// Shown before the finish check below, since activeInHierarchy also depends on the
		// object's parents being active.
		HELP_UI.SetActive (true);

		// Reads the completion flag for ID rather than ID_. On the call that just completed the
		// region, FINISH is already active, so NORMAL stays hidden and only the reward panel
		// shows. Otherwise a completed region shows NORMAL and an unfinished one shows NEED.
		if (PlayerPrefs.GetInt ("REGION_"+ID) == 1) 
		{
			if (!HELP_UI_FINISH.activeInHierarchy) {
				HELP_UI_NORMAL.SetActive (true);
			}
		} else {
			HELP_UI_NEED.SetActive (true);
		}
	}

	/// <summary>
	/// Closes the panel STOP_ENGINE opened: it hides all three sub-panels, releases the handbrake,
	/// clears the blur and raises the GAME.SAVE_GAME flag. V_HELP is left at 1, so the prompt stays
	/// hidden until the car exits the trigger.
	/// </summary>
	public void QUIT_()
	{
		HELP_UI_FINISH.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		HELP_UI.SetActive (false);
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive (true);
		HELP_UI_NORMAL.SetActive (false);
		HELP_UI_NEED.SetActive (false);
	}

	/// <summary>
	/// Runs every physics step while a collider stays inside, and only handles the object tagged
	/// Player. Both branches of the chase test set the same green tint at alpha 0.6.
	/// </summary>
	void OnTriggerStay(Collider car)
	{
		if (car.gameObject.tag == "Player") 
		{

			if (DPS_PATRUL.CHASE) {
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
			} else {
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
			}

			// The prompt is offered only when the car is almost stopped (speed under 1), no help
			// session is open, no chase is running and no passenger pickup is in progress. In any
			// other step it is hidden again, so driving off removes it at once.
			if (player.GetComponent<RCC_CarControllerV3> ().speed < 1 && V_HELP == 0 && !DPS_PATRUL.CHASE && !PASSENGER_SERVICE.PASSENGER_PICKUP) {
				RCC_Camera.CHANGE_CAM = 1;
				ID_ = ID;
				UI_STOP_ENGINE.SetActive (true);
			} else {
				UI_STOP_ENGINE.SetActive (false);
			}
		}
	}

	/// <summary>
	/// V_HELP is cleared for any exiting collider, before the Player tag is checked. Only the
	/// Player restores the sprites' idle tint at alpha 0.9 and hides the prompt.
	/// </summary>
	void OnTriggerExit(Collider car)
	{
		V_HELP = 0;
		if (car.gameObject.tag == "Player") 
		{
			SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			UI_STOP_ENGINE.SetActive (false);
		}
	}



}
