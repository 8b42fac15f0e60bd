/*
 * Shows the fine screen after the player is caught. When the object is enabled, it stops the
 * player's car and hides the driving UI. It then writes each fine from the static counters that
 * other scripts fill, sums them and subtracts the total from GAME.PLAYER_MONEY. CLOSE_ reverses
 * this: it zeroes the counters, restores the UI and time scale, and removes every object tagged
 * DPS_. DPS_PATRUL activates this object when a chase is lost, so the player reference cached in
 * OnEnable is set before CLOSE_ can use it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DPS_FALIED : MonoBehaviour
{
	public GameObject ENGINE_RUN;
    public GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;

	public Text OBJ_CARGO;
	public Text OBJ_ANIMAL;
	public Text OBJ_SPEED;
	public Text OBJ_STRAF;
	public Text DPS_CHASE;
	public Text RED_LIGHT;
	public Text DTP;

	/// <summary>
	/// Fine amounts in rubles that other scripts add up. They are read once per OnEnable and zeroed
	/// in CLOSE_.
	/// </summary>
	public static int CARGO_;
	public static int ANIMAL_;
	public static int SPEED_UP_;
	public static int OBJ_STRAF_;
	public static int DPS_CHASE_;
	public static int RED_LIGHT_;
	public static int DTP_;

	public Text MY_MONEY;
	public Text ITOG;
	/// <summary>
	/// Cached in OnEnable and used again in CLOSE_, so CLOSE_ depends on an earlier enable.
	/// </summary>
	private GameObject player;

	private int ALL_;
	
	private void OnEnable()
	{
		player = GAME.PLAYER;

		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
		GAME.BLUR_UI = true;
		
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			OBJ_SPEED.text = SPEED_UP_ + " Руб";
			OBJ_STRAF.text = OBJ_STRAF_ + " Руб";
			DPS_CHASE.text = DPS_CHASE_ + " Руб";
			RED_LIGHT.text = RED_LIGHT_ + " Руб";
			OBJ_ANIMAL.text = ANIMAL_ + " Руб";
			OBJ_CARGO.text = CARGO_ + " Руб";
			DTP.text = DTP_ + " Руб";
		}

		else
        {
			OBJ_SPEED.text = SPEED_UP_ + " Rub";
			OBJ_STRAF.text = OBJ_STRAF_ + " Rub";
			DPS_CHASE.text = DPS_CHASE_ + " Rub";
			RED_LIGHT.text = RED_LIGHT_ + " Rub";
			OBJ_ANIMAL.text = ANIMAL_ + " Rub";
			OBJ_CARGO.text = CARGO_ + " Rub";
			DTP.text = DTP_ + " Rub";
		}

		// The colour and the balance text use the balance before this screen's deduction. For
		// example, with 5000 and fines of 1800, it shows 5000 in white even though 3200 remains.
		if (GAME.PLAYER_MONEY < 0)
		{
			MY_MONEY.GetComponent<Text>().color = new UnityEngine.Color(1, 0, 0);
		}
		else
		{
			MY_MONEY.GetComponent<Text>().color = new UnityEngine.Color(1, 1, 1);
		}

		if (GAME.LANGUAGE == "RUSSIAN")
		{
			MY_MONEY.text = GAME.PLAYER_MONEY + " Руб";
		}

		else
        {
            MY_MONEY.text = GAME.PLAYER_MONEY + " Rub";
        }
		
			

        // Worked example: DPS_CHASE_ 1500 plus SPEED_UP_ 300 and the rest zero gives 1800, shown
        // as "-1800".
        ALL_ = SPEED_UP_ + OBJ_STRAF_ + DPS_CHASE_ + RED_LIGHT_ + DTP_ + ANIMAL_ + CARGO_;

		if (GAME.LANGUAGE == "RUSSIAN")
        {
			ITOG.text = "-" + ALL_ + " Руб";
		}

		else
        {
			ITOG.text = "-" + ALL_ + " Rub";
		}
		

		// No floor is applied, so the balance can go negative. The red colour above then appears
		// on the next showing.
		GAME.PLAYER_MONEY -= ALL_;
	
		// DPS_PATRUL starts a chase when this is positive and a patrol is within 80 units. CLOSE_
		// sets it back to 0.
		DPS_SERVICE_.DPS_SEARCH_TIME = 0.05f;
	
	}
	public void CLOSE_()
	{
		Camera.main.GetComponent<CC_HueSaturationValue>().enabled = false;
		// Undoes the slow-motion and near-frozen time scales that DPS_PATRUL sets before enabling
		// this screen.
		Time.timeScale = 1.1f;
		ANIMAL_ = 0;
		SPEED_UP_ = 0;
		OBJ_STRAF_ = 0;
		DPS_CHASE_ = 0;
		RED_LIGHT_ = 0;
		DTP_ = 0;
		CARGO_ = 0;
		RCC_Camera.POLICE_SIREN = false;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		BRAKE_BUTTON.GetComponent<Image>().enabled = true;
		UI_CANVAS.SetActive(true);
		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		ENGINE_RUN.SetActive(true);

		// Removes all remaining patrol objects so no chase carries on after the fine is paid.
		GameObject[] dps_ = GameObject.FindGameObjectsWithTag("DPS_");
		foreach (GameObject dps in dps_)
		{
			Destroy(dps);
		}

		// The single & evaluates both sides. Cargo progress is cleared only in cargo mode 1 with
		// mafia cargo.
		if (GAME.CARGO_MODE == 1 & CARGO_MODE.MAFIA_CARGO_)
		{
			CARGO_MODE.CARGO_PERCENT = 0;
		}

		DPS_SERVICE_.DPS_SEARCH_TIME = 0;
		this.gameObject.SetActive(false);
	}
}
