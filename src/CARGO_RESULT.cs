/*
 * Builds the end-of-delivery report when its panel is enabled. It reads the finished trip from the
 * static CARGO_MODE fields, shows route, distance, time, fuel and cargo condition, and turns them
 * into a base payment, per-feature bonuses and a lateness penalty. The money and XP totals are
 * added to the GAME player state, written to PlayerPrefs and read back. SET_RATING runs before any
 * amount is computed and picks the star count and label from the cargo percentage; it may also
 * flag a new license. On the snow map the delivery also increments a per-destination, per-category
 * counter in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class CARGO_RESULT : MonoBehaviour
{

    /// <summary>
    /// Played once at the main camera position each time the report opens.
    /// </summary>
    public  AudioClip RATE_SND;
    public  Text INFO_REYS;
    public	 Text RATING_TEXT;
	/// <summary>
	/// Star objects set by SET_RATING. It addresses indexes 1 to 4 directly, so the array needs at
	/// least five entries.
	/// </summary>
	public 	 GameObject[] RATING;
	public 	 Text PROBEG;
	public 	 Text TIME_ON_ROAD;
   	public 	 Text FUEL_ON_ROAD;
	public 	 Text CARGO_PERCENT;
	public 	 Text MAIN_PART_MONEY;
	/// <summary>
	/// Each public Text below is paired with a private int holding the same amount, so the totals
	/// are summed from these ints rather than parsed back from the labels.
	/// </summary>
	int MAIN_PART_MONEY_;
	public 	 Text MAIN_PART_XP;
	int MAIN_PART_XP_;
	public 	 Text BONUS_SPEED;
	int BONUS_SPEED_;
	public 	 Text BONUS_SPEED_XP;
	int BONUS_SPEED_XP_;
	public     Text BONUS_SPEED_RUSH;
	int BONUS_SPEED_RUSH_;
	public 	 Text BONUS_SPEED_RUSH_XP;
	int BONUS_SPEED_RUSH_XP_;
	public 	 Text BONUS_KM;
	int BONUS_KM_;
	public 	 Text BONUS_KM_XP;
	int BONUS_KM_XP_;
	public 	 Text BONUS_DANGER;
	int BONUS_DANGER_;
	public 	 Text BONUS_DANGER_XP;
	int BONUS_DANGER_XP_;
	public 	 Text BONUS_XRUPK;
	int BONUS_XRUPK_;
	public 	 Text BONUS_XRUPK_XP;
	int BONUS_XRUPK_XP_;
	public 	 Text ALL_MONEY;
	int ALL_MONEY_;
	public 	 Text ALL_XP;
	int ALL_XP_;
	/// <summary>
	/// Row holding the late penalty; it is shown only when CARGO_MODE.TIME is negative.
	/// </summary>
	public 	 GameObject SHTRAF_TIME_OBJ;
	public 	 Text SHTRAF_TIME;
	int SHTRAF_TIME_;

   	/// <summary>
   	/// Runs every time the panel is enabled, so the whole report is recomputed from CARGO_MODE on
   	/// each showing; the player is credited again on each enable.
   	/// </summary>
   	void OnEnable ()
	{	

        // Slows the game clock to one hundredth of normal speed while the report is shown.
        Time.timeScale = 0.01f;

        // The reset matters because mafia cargo skips the mileage, rush, danger and fragile
        // blocks, yet the totals below still add those fields; without it an earlier report's
        // values would be paid again.
        BONUS_DANGER_ =  0;
		BONUS_DANGER_XP_ =  0;
		BONUS_SPEED_RUSH_ =  0;
		BONUS_SPEED_RUSH_XP_ =  0;
		BONUS_XRUPK_ =  0;
		BONUS_XRUPK_XP_ =  0;
		SHTRAF_TIME_ =  0;
		ALL_MONEY_ =  0;
		ALL_XP_ =  0;
		BONUS_KM_ =  0;
		BONUS_KM_XP_ =  0;
		BONUS_SPEED_ =  0;
		BONUS_SPEED_XP_ =  0;
		MAIN_PART_MONEY_ =  0;
		MAIN_PART_XP_ =  0;

        GAME.BLUR_UI = true;
		SHTRAF_TIME_ = 0;

        // The rating depends only on CARGO_MODE.CARGO_PERCENT, not on any amount computed below.
        SET_RATING();
        AudioSource.PlayClipAtPoint(RATE_SND, Camera.main.transform.position);

        // Cargo and place names are inserted exactly as CARGO_MODE stores them; only the sentence
        // around them changes with the language.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            INFO_REYS.text = "Груз \"" + CARGO_MODE.GRUZ_NAME + "\" успешно доставлен из " + CARGO_MODE.GRUZ_OTKUDA + " в " + CARGO_MODE.GRUZ_KUDA ;
        }
        else INFO_REYS.text = "Cargo \"" + CARGO_MODE.GRUZ_NAME + "\" successfully delivered from " + CARGO_MODE.GRUZ_OTKUDA + " in " + CARGO_MODE.GRUZ_KUDA;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            PROBEG.text = CARGO_MODE.PROBEG + " км";
        }
        else PROBEG.text = CARGO_MODE.PROBEG + " km";
		TIME_ON_ROAD.text = CARGO_MODE.TIME_ROAD +":00";

        // Fuel is shown only when ARCADE_MODE is 0; any other value shows dashes.
        if (GAME.ARCADE_MODE == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                FUEL_ON_ROAD.text = CARGO_MODE.ROAD_FUEL + " л";
            }
            else FUEL_ON_ROAD.text = CARGO_MODE.ROAD_FUEL + " L";
        }
        else FUEL_ON_ROAD.text = "---";

        CARGO_PERCENT.text = CARGO_MODE.CARGO_PERCENT +" %";

		// Integer division happens before the multiply, so the pay is first cut to whole hundreds:
		// MONEY 12345 at 80 percent gives 12345 / 100 = 123, times 80 = 9840, not 9876.
		MAIN_PART_MONEY_ = ( CARGO_MODE.MONEY / 100 ) * CARGO_MODE.CARGO_PERCENT;
		
		// Mafia cargo earns XP of one hundredth of the pay. Other cargo earns a fortieth of the
		// pay plus the player level plus 20: MONEY 12000 at level 5 gives 300 + 5 + 20 = 325. In
		// both cases the XP ignores cargo condition.
		if(CARGO_MODE.MAFIA_CARGO_)
			MAIN_PART_XP_ = ( CARGO_MODE.MONEY / 100 );
		else
		{
			MAIN_PART_XP_ = ( CARGO_MODE.MONEY / 40 ) + GAME.PLAYER_LEVEL + 20;
		}
		
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MAIN_PART_MONEY.text = "+ " + MAIN_PART_MONEY_ + " руб";
            MAIN_PART_XP.text = "+ " + MAIN_PART_XP_ + " xp";
        }
        else
        {
            MAIN_PART_MONEY.text = "+ " + MAIN_PART_MONEY_ + " Rub";
            MAIN_PART_XP.text = "+ " + MAIN_PART_XP_ + " xp";
        }

		///////////////////////////////// ШТРАФНОЕ ВРЕМЯ ////////////////////////////////

		if(CARGO_MODE.TIME < 0)
		{
			// Negative remaining time means late delivery. The penalty is that negative time times
			// 500 for urgent cargo or times 100 otherwise, so it stays negative. TIME -3 gives
			// -1500 or -300, and that value is later added to the money total as a deduction.
			SHTRAF_TIME_OBJ.SetActive(true);
			if(CARGO_MODE.CARGO_BONUS_SPEED == 1) // срочный
			{
				SHTRAF_TIME_ = (CARGO_MODE.TIME * 500);
			}
			else
			{
				SHTRAF_TIME_ = (CARGO_MODE.TIME * 100);
			}
			
			if (GAME.LANGUAGE == "RUSSIAN")
            {
                SHTRAF_TIME.text = SHTRAF_TIME_ + " руб";
            }
            else
            {
                SHTRAF_TIME.text = SHTRAF_TIME_ + " Rub";
            }		
		}
		else
		{
			// On time, the penalty is zero and its row is hidden, though its text is still set to
			// 0 first.
			SHTRAF_TIME_ = 0;
			if (GAME.LANGUAGE == "RUSSIAN")
            {
                SHTRAF_TIME.text = SHTRAF_TIME_ + " руб";
            }
            else
            {
                SHTRAF_TIME.text = SHTRAF_TIME_ + " Rub";
            }		
			 SHTRAF_TIME_OBJ.SetActive(false);
		}

		//////////////////////////////чистое время ///////////////////////////
		if (CARGO_MODE.TIME >= CARGO_MODE.MAX_TIME/2) 
		{
			// The clean-time bonus needs at least half the allowed time left and applies only to
			// non-urgent cargo; urgent cargo is handled by the rush bonus further down.
			if(CARGO_MODE.CARGO_BONUS_SPEED == 0)
			{
				//////////Бонус за чистое время
				BONUS_SPEED_ = CARGO_MODE.TIME - (CARGO_MODE.TIME_ROAD  / CARGO_MODE.MONEY);
				BONUS_SPEED_ = BONUS_SPEED_ * 70;
				BONUS_SPEED_XP_ = BONUS_SPEED_/20;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					BONUS_SPEED.text = "+ " + BONUS_SPEED_+" руб";
					BONUS_SPEED_XP.text = "+ " + BONUS_SPEED_XP_ +" xp";
				}
				else
				{
					BONUS_SPEED.text = "+ " + BONUS_SPEED_+" Rub";
					BONUS_SPEED_XP.text = "+ " + BONUS_SPEED_XP_ +" xp";
				}
			}
			else
			{
				// Urgent cargo gets no clean-time bonus, so dashes replace both amounts.
				BONUS_SPEED_ = 0;
				BONUS_SPEED_XP_ = 0;
				BONUS_SPEED.text = "-";
				BONUS_SPEED_XP.text = "-";
			}
		}
		else
		{
			// With less than half the allowed time left there is no clean-time bonus.
			BONUS_SPEED_ = 0;
			BONUS_SPEED_XP_ = 0;
			BONUS_SPEED.text = "-";
			BONUS_SPEED_XP.text = "-";
		}

		// Mafia cargo skips all four feature bonuses below, so their fields keep the zero set at
		// the start of OnEnable.
		if( !CARGO_MODE.MAFIA_CARGO_ )
		{
			//////////Бонус за пробег
			if(CARGO_MODE.CARGO_BONUS_HEIGHT == 1)
			{
				// The mileage bonus pays 100 per distance unit, with a thirtieth of that as
				// integer XP: PROBEG 40 gives 4000 and 133 xp.
				BONUS_KM_ = CARGO_MODE.PROBEG * 100;
				BONUS_KM_XP_ = BONUS_KM_/30;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					BONUS_KM.text = "+ " + BONUS_KM_+" руб";
					BONUS_KM_XP.text = "+ " + BONUS_KM_XP_ +" xp";
				}
				else
				{
					BONUS_KM.text = "+ " + BONUS_KM_+" Rub";
					BONUS_KM_XP.text = "+ " + BONUS_KM_XP_ +" xp";
				}
			}
			else
			{
				BONUS_KM_ = 0;
				BONUS_KM_XP_ = 0;
				BONUS_KM.text = "-";
				BONUS_KM_XP.text = "-";
			}

			//////////Бонус СРОЧНО
			if(CARGO_MODE.CARGO_BONUS_SPEED == 1)
			{
				// The rush bonus is paid only when the road time is under twice the remaining
				// time. It uses the same base as the clean-time bonus, but multiplies by 100 and
				// takes a fortieth as XP: TIME 10, TIME_ROAD 15 and MONEY 12000 give 1000 and 25
				// xp.
				if(CARGO_MODE.TIME_ROAD < CARGO_MODE.TIME * 2)
				{
					BONUS_SPEED_RUSH_ = CARGO_MODE.TIME - (CARGO_MODE.TIME_ROAD  / CARGO_MODE.MONEY);
					BONUS_SPEED_RUSH_ = BONUS_SPEED_RUSH_ * 100;
					BONUS_SPEED_RUSH_XP_ = BONUS_SPEED_RUSH_/40;
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						BONUS_SPEED_RUSH.text = "+ " + BONUS_SPEED_RUSH_ +" руб";
						BONUS_SPEED_RUSH_XP.text = "+ " + BONUS_SPEED_RUSH_XP_ +" xp";
					}
					else
					{
						BONUS_SPEED_RUSH.text = "+ " + BONUS_SPEED_RUSH_ +" Rub";
						BONUS_SPEED_RUSH_XP.text = "+ " + BONUS_SPEED_RUSH_XP_ +" xp";
					}
				}
				else
				{
					BONUS_SPEED_RUSH_ = 0;
					BONUS_SPEED_RUSH_XP_ = 0;
					BONUS_SPEED_RUSH.text = "-";
					BONUS_SPEED_RUSH_XP.text = "-";
				}
			}
			else
			{
				BONUS_SPEED_RUSH_ = 0;
				BONUS_SPEED_RUSH_XP_ = 0;
				BONUS_SPEED_RUSH.text = "-";
				BONUS_SPEED_RUSH_XP.text = "-";
			}

			//////////Бонус Опасный
			if(CARGO_MODE.CARGO_BONUS_DANGER == 1)
			{
				// The danger bonus pays 250 per distance unit: PROBEG 40 gives 10000 and 333 xp.
				BONUS_DANGER_ = CARGO_MODE.PROBEG * 250;
				BONUS_DANGER_XP_ = BONUS_DANGER_/30;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					BONUS_DANGER.text = "+ " + BONUS_DANGER_ +" руб";
					BONUS_DANGER_XP.text = "+ " + BONUS_DANGER_XP_ +" xp";
				}
				else
				{
					BONUS_DANGER.text = "+ " + BONUS_DANGER_ +" Rub";
					BONUS_DANGER_XP.text = "+ " + BONUS_DANGER_XP_ +" xp";
				}
			}
			else
			{
				BONUS_DANGER_ = 0;
				BONUS_DANGER_XP_ = 0;
				BONUS_DANGER.text = "-";
				BONUS_DANGER_XP.text = "-";
			}
				
			//////////Бонус Хрупкий
			if(CARGO_MODE.CARGO_BONUS_XRUPK == 1)
			{
				// The fragile bonus pays 150 per distance unit: PROBEG 40 gives 6000 and 200 xp.
				BONUS_XRUPK_ = CARGO_MODE.PROBEG * 150;
				BONUS_XRUPK_XP_ = BONUS_XRUPK_/30;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					BONUS_XRUPK.text = "+ " + BONUS_XRUPK_ +" руб";
					BONUS_XRUPK_XP.text = "+ " + BONUS_XRUPK_XP_ + " xp";
				}
				else
				{
					BONUS_XRUPK.text = "+ " + BONUS_XRUPK_ +" Rub";
					BONUS_XRUPK_XP.text = "+ " + BONUS_XRUPK_XP_ + " xp";
				}
			}
			else
			{
				BONUS_XRUPK_ = 0;
				BONUS_XRUPK_XP_ = 0;
				BONUS_XRUPK.text = "-";
				BONUS_XRUPK_XP.text = "-";
			}
		}
				

		// The penalty is the only term that can be negative, so adding it subtracts the late fee.
		// The total goes below zero when the fee is larger than all earnings.
		ALL_MONEY_ = ALL_MONEY_ + MAIN_PART_MONEY_;   
		ALL_MONEY_ = ALL_MONEY_ + BONUS_SPEED_RUSH_;
		ALL_MONEY_ = ALL_MONEY_ + BONUS_SPEED_;
		ALL_MONEY_ = ALL_MONEY_ + BONUS_KM_;
		ALL_MONEY_ = ALL_MONEY_ + BONUS_DANGER_;  
		ALL_MONEY_ = ALL_MONEY_ + BONUS_XRUPK_;  
		ALL_MONEY_ = ALL_MONEY_ + SHTRAF_TIME_;
		
		// The penalty is not applied to XP, so a late delivery still earns its full XP.
		ALL_XP_ = ALL_XP_ + MAIN_PART_XP_; 
		ALL_XP_ = ALL_XP_ + BONUS_SPEED_RUSH_XP_;
		ALL_XP_ = ALL_XP_ + BONUS_SPEED_XP_;
		ALL_XP_ = ALL_XP_ + BONUS_KM_XP_;
		ALL_XP_ = ALL_XP_ + BONUS_DANGER_XP_;
		ALL_XP_ = ALL_XP_ + BONUS_XRUPK_XP_;

        if (GAME.LANGUAGE == "RUSSIAN")
		{
			ALL_MONEY.text = ALL_MONEY_+" руб";
			ALL_XP.text = ALL_XP_ +" xp";
		}
		else
		{
			ALL_MONEY.text = ALL_MONEY_+" Rub";
			ALL_XP.text = ALL_XP_ +" xp";
		}

		// XP is stored as a fraction: every 1500 report points add 1.0 to PLAYER_XP, so 750 adds
		// 0.5. The float cast keeps that fraction, which integer division would drop.
		GAME.PLAYER_MONEY += ALL_MONEY_;
	    GAME.PLAYER_XP += (float)ALL_XP_ / 1500;

        // The values are saved at once and then read back, so the GAME fields hold what
        // PlayerPrefs now contains.
        PlayerPrefs.SetFloat("PLAYER_XP", GAME.PLAYER_XP);
        PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
		PlayerPrefs.Save();
	

		GAME.PLAYER_XP = PlayerPrefs.GetFloat("PLAYER_XP");
        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");

		BONUS_XRUPK_XP_ = 0;
        BONUS_DANGER_XP_ = 0;
        BONUS_KM_XP_ = 0;
		BONUS_SPEED_RUSH_XP_ = 0;
		// On the snow map only, each destination, matched by its Russian or English name, has one
		// counter per cargo category. The key is REGION_<destination>_<category + 1>, so category
		// 3 delivered to the seaport increments REGION_3_4. GetInt returns 0 for a missing key, so
		// the first delivery stores 1. A category with no line for that destination is not
		// counted.
		if (MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            if (CARGO_MODE.GRUZ_KUDA == "с. Приморское" || CARGO_MODE.GRUZ_KUDA == "Seaside village")
            {
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 1) PlayerPrefs.SetInt("REGION_0_2", PlayerPrefs.GetInt("REGION_0_2") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 2) PlayerPrefs.SetInt("REGION_0_3", PlayerPrefs.GetInt("REGION_0_3") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 3) PlayerPrefs.SetInt("REGION_0_4", PlayerPrefs.GetInt("REGION_0_4") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 6) PlayerPrefs.SetInt("REGION_0_7", PlayerPrefs.GetInt("REGION_0_7") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 7) PlayerPrefs.SetInt("REGION_0_8", PlayerPrefs.GetInt("REGION_0_8") + 1);
            }
            if (CARGO_MODE.GRUZ_KUDA == "с. Северное" || CARGO_MODE.GRUZ_KUDA == "Northern village")
            {
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 1) PlayerPrefs.SetInt("REGION_1_2", PlayerPrefs.GetInt("REGION_1_2") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 2) PlayerPrefs.SetInt("REGION_1_3", PlayerPrefs.GetInt("REGION_1_3") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 3) PlayerPrefs.SetInt("REGION_1_4", PlayerPrefs.GetInt("REGION_1_4") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 6) PlayerPrefs.SetInt("REGION_1_7", PlayerPrefs.GetInt("REGION_1_7") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 7) PlayerPrefs.SetInt("REGION_1_8", PlayerPrefs.GetInt("REGION_1_8") + 1);
            }
            if (CARGO_MODE.GRUZ_KUDA == "Месторождение \"Русское\"" || CARGO_MODE.GRUZ_KUDA == "OilField \" Russian\"")
            {
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 1) PlayerPrefs.SetInt("REGION_2_2", PlayerPrefs.GetInt("REGION_2_2") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 3) PlayerPrefs.SetInt("REGION_2_4", PlayerPrefs.GetInt("REGION_2_4") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 5) PlayerPrefs.SetInt("REGION_2_6", PlayerPrefs.GetInt("REGION_2_6") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 6) PlayerPrefs.SetInt("REGION_2_7", PlayerPrefs.GetInt("REGION_2_7") + 1);
            }
            if (CARGO_MODE.GRUZ_KUDA == "Морской порт" || CARGO_MODE.GRUZ_KUDA == "Seaport")
            {
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 0) PlayerPrefs.SetInt("REGION_3_1", PlayerPrefs.GetInt("REGION_3_1") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 1) PlayerPrefs.SetInt("REGION_3_2", PlayerPrefs.GetInt("REGION_3_2") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 2) PlayerPrefs.SetInt("REGION_3_3", PlayerPrefs.GetInt("REGION_3_3") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 3) PlayerPrefs.SetInt("REGION_3_4", PlayerPrefs.GetInt("REGION_3_4") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 4) PlayerPrefs.SetInt("REGION_3_5", PlayerPrefs.GetInt("REGION_3_5") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 5) PlayerPrefs.SetInt("REGION_3_6", PlayerPrefs.GetInt("REGION_3_6") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 6) PlayerPrefs.SetInt("REGION_3_7", PlayerPrefs.GetInt("REGION_3_7") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 7) PlayerPrefs.SetInt("REGION_3_8", PlayerPrefs.GetInt("REGION_3_8") + 1);
            }
            if (CARGO_MODE.GRUZ_KUDA == "Метеостанция" || CARGO_MODE.GRUZ_KUDA == "Weather station")
            {
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 1) PlayerPrefs.SetInt("REGION_4_2", PlayerPrefs.GetInt("REGION_4_2") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 3) PlayerPrefs.SetInt("REGION_4_4", PlayerPrefs.GetInt("REGION_4_4") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 6) PlayerPrefs.SetInt("REGION_4_7", PlayerPrefs.GetInt("REGION_4_7") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 7) PlayerPrefs.SetInt("REGION_4_8", PlayerPrefs.GetInt("REGION_4_8") + 1);
            }
            if (CARGO_MODE.GRUZ_KUDA == "Фабрика" || CARGO_MODE.GRUZ_KUDA == "Factory")
            {
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 0) PlayerPrefs.SetInt("REGION_5_1", PlayerPrefs.GetInt("REGION_5_1") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 1) PlayerPrefs.SetInt("REGION_5_2", PlayerPrefs.GetInt("REGION_5_2") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 2) PlayerPrefs.SetInt("REGION_5_3", PlayerPrefs.GetInt("REGION_5_3") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 3) PlayerPrefs.SetInt("REGION_5_4", PlayerPrefs.GetInt("REGION_5_4") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 4) PlayerPrefs.SetInt("REGION_5_5", PlayerPrefs.GetInt("REGION_5_5") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 5) PlayerPrefs.SetInt("REGION_5_6", PlayerPrefs.GetInt("REGION_5_6") + 1);
                if (CARGO_MODE.CURRENT_CATEGORY_SELECT == 6) PlayerPrefs.SetInt("REGION_5_7", PlayerPrefs.GetInt("REGION_5_7") + 1);
            }
        }

    }

	/// <summary>
	/// Picks the star count and label from the cargo percentage: below 20 gives none, below 40 one,
	/// below 60 two, below 80 three, below 100 four, and anything else five. The bands are tested
	/// from the lowest up and each one returns, so only the first matching band applies.
	/// </summary>
	public void SET_RATING()
	{
		// Applies when the license is below 5, the cargo is above 89 percent and MY_COMPANY is 1.
		// Random.Range with ints excludes its upper bound and returns 0, 1 or 2, so the new
		// license is flagged with a one in three chance.
		if (GAME.PLAYER_LICENSE < 5 & CARGO_MODE.CARGO_PERCENT > 89 && GAME.MY_COMPANY == 1)
        {
            int L = Random.Range(0, 3);
            if (L == 1) BASE_SERVICE.NEW_LICENSE = true;
        }

		// All stars are switched on first, so each band below only has to turn off the stars above
		// its count.
		for(int I=0; I<RATING.Length; I++)
		{
			RATING[I].SetActive(true);
		}
		
		if (CARGO_MODE.CARGO_PERCENT < 20)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                RATING_TEXT.text = "УЖАСНО";
            }
            else RATING_TEXT.text = "HORRIBLE";

            for (int I = 0; I < RATING.Length; I++)
            {
                RATING[I].SetActive(false);
            }
            return;
        }

        if (CARGO_MODE.CARGO_PERCENT < 40)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                RATING_TEXT.text = "ПЛОХО";
            }
            else RATING_TEXT.text = "BADLY";

            // Only RATING[0] stays lit.
            RATING[4].SetActive(false);
            RATING[3].SetActive(false);
            RATING[2].SetActive(false);
            RATING[1].SetActive(false);
            return;
        }

        if (CARGO_MODE.CARGO_PERCENT < 60)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                RATING_TEXT.text = "УДОВЛЕТВОРИТЕЛЬНО";
            }
            else RATING_TEXT.text = "SATISFACTORILY";

            // RATING[0] and RATING[1] stay lit.
            RATING[4].SetActive(false);
            RATING[3].SetActive(false);
            RATING[2].SetActive(false);
            return;
        }

        if (CARGO_MODE.CARGO_PERCENT < 80)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                RATING_TEXT.text = "НОРМАЛЬНО";
            }
            else RATING_TEXT.text = "NORMAL";

            // Three stars stay lit, indexes 0 to 2.
            RATING[4].SetActive(false);
            RATING[3].SetActive(false);
            return;
        }

        if (CARGO_MODE.CARGO_PERCENT < 100)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                RATING_TEXT.text = "ОТЛИЧНО";
            }
            else RATING_TEXT.text = "NICE";

            RATING[4].SetActive(false);
            return;
        }

        // Reached only at 100 percent or more, so this test holds for an integer percentage. The
        // loop repeats the switch-on done at the top of the method.
        if (CARGO_MODE.CARGO_PERCENT > 99)
        {
            for (int I = 0; I < RATING.Length; I++)
            {
                RATING[I].SetActive(true);
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                RATING_TEXT.text = "ПРЕВОСХОДНО";
            }
            else RATING_TEXT.text = "EXCELLENT";
            return;
        }
    }
}
