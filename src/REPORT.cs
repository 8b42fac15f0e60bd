/*
 * Runs one payout round each time the panel is enabled: it reads the five driver slot flags and
 * their XP from PlayerPrefs, rolls a cargo count and revenue, splits revenue between the player
 * and the drivers, and shows every figure in Russian when GAME.LANGUAGE is RUSSIAN and English
 * otherwise. The player's share minus 500 goes to GAME.PLAYER_MONEY, each filled slot's money key
 * gets a cut, and the lifetime company totals grow, so every re-enable pays again. Update and
 * CLOSE hide the panel and set GAME.SAVE_GAME.
 */
using UnityEngine;
using UnityEngine.UI;

public class REPORT : MonoBehaviour
{
	public Text HEADER;
	public Text PERSONAL;
	public Text GRUZZ;
	public Text ALL_ITOG;
	public Text DRIVER_ITOG;
	public Text YOU_ITOG;
	public Text ARENDA;
	private int ALL_MONEY;
	private int driver_int;
	private int driver_1;
	private int driver_2;
	private int driver_3;
	private int driver_4;
	private int driver_5;
	private int gruzz_all;
	private int money_all;
	private int driver_itog_;
	private int you_itog_;
	private int ARENDA_;
	private int gruz_all_company;
	private int money_all_company;
	private int XP_;

	//----------------------------------------------------------------//

	private void OnEnable ()
	{
		ARENDA_ = 500;

		if (GAME.LANGUAGE == "RUSSIAN") {
			HEADER.text = "ТК \"" + PlayerPrefs.GetString ("MY_COMPANY_NAME") + "\"";
		} else {
			HEADER.text = "TC \"" + PlayerPrefs.GetString ("MY_COMPANY_NAME") + "\"";
		}

		driver_int = 0;
		XP_ = 0;

		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5");

		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;

		if (driver_1 == 1) {
			XP_ = XP_ + PlayerPrefs.GetInt ("DRIVER_1_XP");
		}

		if (driver_2 == 1) {
			XP_ = XP_ + PlayerPrefs.GetInt ("DRIVER_2_XP");
		}

		if (driver_3 == 1) {
			XP_ = XP_ + PlayerPrefs.GetInt ("DRIVER_3_XP");
		}

		if (driver_4 == 1) {
			XP_ = XP_ + PlayerPrefs.GetInt ("DRIVER_4_XP");
		}

		if (driver_5 == 1) {
			XP_ = XP_ + PlayerPrefs.GetInt ("DRIVER_5_XP");
		}

		// Integer division means one driver contributes 0 from the first term, and Random.Range(1,
		// 4) yields 1 to 3; for example 3 drivers with 8 total XP and a roll of 2 give 1 * 2 + 8 /
		// 4 = 4 cargos.
		gruzz_all = (driver_int / 2 * Random.Range (1, 4)) + (XP_ / 4);

		if (gruzz_all == 0) {
			gruzz_all = 1;
		}
		
		// Revenue per cargo is 2000 to 3999 because the integer Random.Range excludes its top,
		// plus 20 per XP point; 4 cargos at 3000 with 8 XP give 12160.
		money_all = Random.Range (2000, 4000) * 1 * gruzz_all + (XP_ * 20);

		// The player keeps 40% plus 10% per leadership level and drivers split the rest; integer
		// division truncates, so 6200 at leadership 0 gives 2480 to the player and 3720 to drivers.
		you_itog_ = (money_all * (40 + GAME.PLAYER_XP_LIDER * 10)) / 100;

		driver_itog_ = money_all - you_itog_;

		if (GAME.LANGUAGE == "RUSSIAN") {
			ALL_ITOG.text = money_all + " Руб";
			PERSONAL.text = driver_int + " / 5";
			GRUZZ.text = gruzz_all + " грузов";
			DRIVER_ITOG.text = driver_itog_ + " Руб";
			YOU_ITOG.text = you_itog_ + " Руб";
			ARENDA.text = ARENDA_ + " Руб";
		} else {
			ALL_ITOG.text = money_all + " Rub";
			PERSONAL.text = driver_int + " / 5";
			GRUZZ.text = gruzz_all + " cargos";
			DRIVER_ITOG.text = driver_itog_ + " Rub";
			YOU_ITOG.text = you_itog_ + " Rub";
			ARENDA.text = ARENDA_ + " Rub";
		}

		// The 500 here is a literal and is not read from ARENDA_, so changing ARENDA_ alone
		// changes only the displayed figure.
		ALL_MONEY = you_itog_ - 500;
		GAME.PLAYER_MONEY = GAME.PLAYER_MONEY + ALL_MONEY;

		if (driver_1 == 1) {
			// Each filled slot gets the driver pool split evenly by integer division plus -1000 to
			// 999 of noise, so the total actually paid can differ from the DRIVER_ITOG figure.
			PlayerPrefs.SetInt ("DRIVER_1_MONEY", PlayerPrefs.GetInt ("DRIVER_1_MONEY") + (driver_itog_ / driver_int) + Random.Range(-1000, 1000));
		}

		if (driver_2 == 1) {
			PlayerPrefs.SetInt ("DRIVER_2_MONEY", PlayerPrefs.GetInt ("DRIVER_2_MONEY") + (driver_itog_ / driver_int) + Random.Range(-1000, 1000));
		}

		if (driver_3 == 1) {
			PlayerPrefs.SetInt ("DRIVER_3_MONEY", PlayerPrefs.GetInt ("DRIVER_3_MONEY") + (driver_itog_ / driver_int) + Random.Range(-1000, 1000));
		}

		if (driver_4 == 1) {
			PlayerPrefs.SetInt ("DRIVER_4_MONEY", PlayerPrefs.GetInt ("DRIVER_4_MONEY") + (driver_itog_ / driver_int) + Random.Range(-1000, 1000));
		}

		if (driver_5 == 1) {
			PlayerPrefs.SetInt ("DRIVER_5_MONEY", PlayerPrefs.GetInt ("DRIVER_5_MONEY") + (driver_itog_ / driver_int) + Random.Range(-1000, 1000));
		}

		// This key is overwritten with the latest round's revenue, while the two totals below
		// accumulate across rounds.
		PlayerPrefs.SetInt ("COMPANY_MONEY24", money_all);

		// company all money & cargo ever add

		gruz_all_company = PlayerPrefs.GetInt ("COMPANY_GRUZ_ALL");
		gruz_all_company = gruz_all_company + gruzz_all;
		PlayerPrefs.SetInt ("COMPANY_GRUZ_ALL", gruz_all_company);

		money_all_company = PlayerPrefs.GetInt ("COMPANY_MONEY_ALL");
		money_all_company = money_all_company + money_all;
		PlayerPrefs.SetInt ("COMPANY_MONEY_ALL", money_all_company);


	}

	//----------------------------------------------------------------//

	void Update ()
	{
		if (GAME.BLUR_UI) {
			gameObject.SetActive (false);
			GAME.SAVE_GAME = true;
		}
	}

	//----------------------------------------------------------------//

	public void CLOSE ()
	{
		gameObject.SetActive (false);
		GAME.SAVE_GAME = true;
	}
}
