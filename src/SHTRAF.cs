/*
 * Shows a fine panel and charges GAME.PLAYER_MONEY when it is enabled. With is_dps_shtraf off it
 * shows the car's speed and the radar speed and takes a flat 1000; with it on it charges every
 * positive static fine amount, which must be set before the panel is enabled. Update, when the UI
 * is blurred, and CLOSE clear those statics and hide the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SHTRAF : MonoBehaviour {

	public Text YOU_SPEED;
	public Text DANGER_SPEED;
	public Text SHTRAF_NAME;
	public Text SHTRAF_TEXT;
	public Text SHTRAF_COST;
	public Text SHTRAF_COST2;

	/// <summary>
	/// The fine amounts are static and shared by every instance; a value above 0 means that fine
	/// applies.
	/// </summary>
	public static int ANIMAL_;
	public static int OBJ_STRAF_;
	public static int RED_LIGHT_;
	public static int DTP_;
	public bool is_dps_shtraf;
	public static int NAEZD_;

	private void OnEnable(){

		if (!is_dps_shtraf) {
			if (GAME.LANGUAGE == "RUSSIAN") {
				YOU_SPEED.text = RCC_CarControllerV3.CAR_SPEED + " Км/ч";
				DANGER_SPEED.text = GAME.RADAR_SPEED + " Км/ч";
			} else {
				YOU_SPEED.text = RCC_CarControllerV3.CAR_SPEED + " Km/h";
				DANGER_SPEED.text = GAME.RADAR_SPEED + " Km/h";
			}
			
			// The 1000 is taken on every enable, however far over the limit the car was.
			GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - 1000;
		}


		if (is_dps_shtraf) {

			if (GAME.LANGUAGE == "RUSSIAN") {

				// Every positive fine is deducted, but each block overwrites the labels, so only
				// the last applicable one in this order is shown; for example property 300 plus
				// crash 500 charges 800 and shows only the crash.
				if (OBJ_STRAF_ > 0) {
					SHTRAF_NAME.text = "Ущерб имущества";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + OBJ_STRAF_ + " Руб";
					SHTRAF_COST.text = OBJ_STRAF_ + " Руб";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - OBJ_STRAF_;
				}

				if (ANIMAL_ > 0) {
					SHTRAF_NAME.text = "Наезд на животного";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + ANIMAL_ + " Руб";
					SHTRAF_COST.text = ANIMAL_ + " Руб";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - ANIMAL_;
				}

				if (RED_LIGHT_ > 0) {
					SHTRAF_NAME.text = "Проезд на красный";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + RED_LIGHT_ + " Руб";
					SHTRAF_COST.text = RED_LIGHT_ + " Руб";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - RED_LIGHT_;
				}

				if (DTP_ > 0) {
					SHTRAF_NAME.text = "ДТП";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + DTP_ + " Руб";
					SHTRAF_COST.text = DTP_ + " Руб";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - DTP_;
				}

				if (NAEZD_ > 0) {
					SHTRAF_NAME.text = "Наезд на человека";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + NAEZD_ + " Руб";
					SHTRAF_COST.text = NAEZD_ + " Руб";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - NAEZD_;
				}

			} else {
				
				// The English branch checks the person-hit fine first instead of last, so with
				// several fines the one shown can differ from the Russian panel's.
				if (NAEZD_ > 0) {
					SHTRAF_NAME.text = "Human hit";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + NAEZD_ + " Rub";
					SHTRAF_COST.text = NAEZD_ + " Rub";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - NAEZD_;
				}

				if (OBJ_STRAF_ > 0) {
					SHTRAF_NAME.text = "Damage of property";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + OBJ_STRAF_ + " Rub";
					SHTRAF_COST.text = OBJ_STRAF_ + " Rub";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - OBJ_STRAF_;
				}
				
				if (ANIMAL_ > 0) {
					SHTRAF_NAME.text = "Animal hit";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + ANIMAL_ + " Rub";
					SHTRAF_COST.text = ANIMAL_ + " Rub";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - ANIMAL_;
				}
				
				if (RED_LIGHT_ > 0) {
					SHTRAF_NAME.text = "Drive by red";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + RED_LIGHT_ + " Rub";
					SHTRAF_COST.text = RED_LIGHT_ + " Rub";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - RED_LIGHT_;
				}
				
				if (DTP_ > 0) {
					SHTRAF_NAME.text = "Car crash";
					SHTRAF_TEXT.text = SHTRAF_NAME.text;
					SHTRAF_COST2.text = "- " + DTP_ + " Rub";
					SHTRAF_COST.text = DTP_ + " Rub";
					GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - DTP_;
				}

			}
		}

	} // enable

	private void Update(){
		if (GAME.BLUR_UI) {
			
			ANIMAL_ = 0;
			NAEZD_ = 0;
			OBJ_STRAF_ = 0;
			RED_LIGHT_ = 0;
			DTP_ = 0;

			GAME.RADAR_SPEED = 0;

			gameObject.SetActive (false);
			GAME.SAVE_GAME = true;
		}
	}

	public void CLOSE()
	{
	// Only the speeding panel clears RADAR_SPEED here, and unlike Update this path does not set
	// GAME.SAVE_GAME.
	if (!is_dps_shtraf) {
			GAME.RADAR_SPEED = 0;
		}

		ANIMAL_ = 0;
		NAEZD_ = 0;
		OBJ_STRAF_ = 0;
		RED_LIGHT_ = 0;
		DTP_ = 0;

		gameObject.SetActive (false);
	}

}
