/*
 * Sets up one randomly generated cargo offer in a list of offers and hands its data to a shared
 * cargo state when the player picks it. Start picks a cargo type, an optional speed bonus and a
 * destination, then computes the pay and fills in the labels. GENERATE_DESTANATION sets the
 * distance and time limit through GENERATE_KM_TIME, so it must run before the pay is computed.
 * CLOSE_ITEM locks higher-tier offers behind a driving level. SELECT_ highlights this offer,
 * resets every other item tagged ITEM, and copies the offer into the static fields of CARGO_MODE
 * and CARGO_MANAGER.
 */
using UnityEngine;
using UnityEngine.UI;

public class ITEM_1 : MonoBehaviour
{
	/// <summary>
	/// Filled by SELECT_ with all active objects tagged ITEM, so their tint can be reset before
	/// this one is highlighted.
	/// </summary>
	GameObject[] GRUZ;  
    public AudioClip SELECT_SND;


	/// <summary>
	/// Bonus icons. Start dims all four to alpha 0.1, and only CARGO_SPEED_TIME is raised back to
	/// full opacity, when the speed bonus is rolled.
	/// </summary>
	public Image CARGO_HEIGHT, CARGO_DANGER, CARGO_SPEED_TIME, CARGO_XRUPK;


	/// <summary>
	/// One sprite per cargo type: type n in Start uses CARGO_TEX(n+1).
	/// </summary>
	public Sprite CARGO_TEX1, CARGO_TEX2, CARGO_TEX3, CARGO_TEX4, CARGO_TEX5, CARGO_TEX6,CARGO_TEX7,CARGO_TEX8;
	public Image CARGO_IMAGE;



	public Text CARGO_NAME, CARGO_MONEY, CARGO_MASSA, CARGO_XRUPKOST, CARGO_DESTANATION, CARGO_KM, CARGO_TIME;


	/// <summary>
	/// KM and TIME are written only through GENERATE_KM_TIME. CARGO_WEIGHT is the small weight
	/// multiplier that goes into both the pay and CARGO_MODE.MASSA; the kilogram label is computed
	/// separately from it.
	/// </summary>
	int  LEVEL_NEDEED, GENERATE_GRUZ ,CARGO_WEIGHT,CARGO_KRUPKOST,DESTANATION,KM,TIME, KUZOV_TYPE;
	/// <summary>
	/// MONEY_ holds the final pay for this offer once Start has run.
	/// </summary>
	public int MONEY_, CATEGORY;

    /// <summary>
    /// Set by CLOSE_ITEM to the level that is required when this offer is locked.
    /// </summary>
    public int need_level;
    /// <summary>
    /// Holds 1 when the halved time limit applies and 0 otherwise; the value is passed unchanged to
    /// CARGO_MODE.CARGO_BONUS_SPEED.
    /// </summary>
    int SPEED_BONUS_ACTIVE;

    /// <summary>
    /// Locks the offer when GAME.PLAYER_LEVEL is below LEVEL. It shows the CLOSED overlay with a
    /// message in the current language, disables the Button and moves the item to sibling index
    /// LEVEL + 1. For example, LEVEL 3 puts it at index 4, so locked offers sit lower in the list
    /// the higher their level. An offer that is unlocked is moved to the top instead. Only cargo
    /// types 4 to 7 call this method, with levels 1 to 4.
    /// </summary>
    public void CLOSE_ITEM(int LEVEL)
    {
        if (GAME.PLAYER_LEVEL < LEVEL)
        {
            need_level = LEVEL;

            CLOSED.SetActive(true);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!";
            }
            else
            {
                CLOSED_text.text = "Required " + LEVEL + " driving level!";
            }
            GetComponent<Button>().interactable = false;
            // Sibling order controls the position in a layout group. A higher required level
            // pushes the item further down among the other offers.
            transform.SetSiblingIndex(LEVEL + 1);
        }
        else
        {
            transform.SetAsFirstSibling();
        }
    }
    public GameObject  CLOSED;
    public Text CLOSED_text;
	/// <summary>
	/// Start runs once, when the item is created. Each item therefore rolls its own independent
	/// offer and keeps it until the item is destroyed.
	/// </summary>
	void Start ()
	{
		CARGO_HEIGHT.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.1f);
		CARGO_DANGER.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.1f);
		CARGO_SPEED_TIME.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.1f);
		CARGO_XRUPK.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.1f);
		// Same unselected grey tint that SELECT_ applies to every ITEM, so a fresh offer looks
		// unselected.
		GetComponent<Image> ().color = new Color (0.9f, 0.9f, 0.9f, 0.25f);

        // Hidden by default. Only CLOSE_ITEM turns the lock overlay back on, for a player whose
        // level is too low.
        CLOSED.SetActive(false);

		LEVEL_NEDEED = Random.Range (0, 3);
		// The integer overload of Random.Range excludes its upper bound, so this picks cargo type
		// 0 to 7, and exactly one of the eight blocks below runs.
		GENERATE_GRUZ = Random.Range (0, 8);

		// Rolls 0 to 5, and only 1 turns the bonus on, which gives a one-in-six chance. Every
		// other roll is normalised to 0.
		SPEED_BONUS_ACTIVE = Random.Range (0, 6);
		if (SPEED_BONUS_ACTIVE == 1)
		{
			CARGO_SPEED_TIME.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
			SPEED_BONUS_ACTIVE = 1;
		}
		else
		{
			SPEED_BONUS_ACTIVE = 0;
		}

		if (GENERATE_GRUZ == 0) {
			
			// Must come before the pay lines, because it sets the KM value that they add at 100
			// per unit.
			GENERATE_DESTANATION ();

			CARGO_WEIGHT = Random.Range (1, 3);
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX1;
			MONEY_ = 2400;
			// Pay is base + random jitter + CARGO_WEIGHT*200 + KM*100. For example, with 2400,
			// jitter 0, weight 2 and KM 9, the pay is 2400 + 400 + 900 = 3700.
			MONEY_ = MONEY_ + Random.Range (-300, 300);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;
			CARGO_KRUPKOST = 5;
			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_XRUPKOST.text = "5 %";
				CARGO_MONEY.text = MONEY_ + " Руб";
				// The displayed kilograms use a fresh random factor, so the label is 300 to 499 kg
				// per weight unit and is not stored anywhere.
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (300,500)+" кг";
				CARGO_KM.text = KM + " км";
				CARGO_NAME.text = "Капуста";
			} 
			else 
			{
				CARGO_XRUPKOST.text = "5 %";
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (300,500)+" kg";
				CARGO_KM.text = KM + " km";
				CARGO_NAME.text = "Cabbage";
			}

			// With the speed bonus the time limit is halved with integer division: TIME 9 is shown
			// as "4:00", and without the bonus as "9:00".
			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			// Every cargo type in this method sets the same body type, which SELECT_ copies to
			// CARGO_MODE.KUZOV.
			KUZOV_TYPE = 1;
		}

		if (GENERATE_GRUZ == 1) {
			
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX2;
			CARGO_WEIGHT = Random.Range (1, 2);
			MONEY_ = 2800;
			MONEY_ = MONEY_ + Random.Range (-300, 300);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;
			CARGO_KRUPKOST = 12;

			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "12 %";
				CARGO_NAME.text = "Хлеб";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (300,400)+" кг";
				CARGO_KM.text = KM + " км";
			} 
			else 
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "12 %";
				CARGO_NAME.text = "Bread";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (300,400)+" kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 1;
		}

		if (GENERATE_GRUZ == 2) {
			
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX3;
			CARGO_WEIGHT = Random.Range (1, 3);
			MONEY_ = 3200;
			MONEY_ = MONEY_ + Random.Range (-400, 400);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;

			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			CARGO_KRUPKOST = 8;
			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "8 %";
				CARGO_NAME.text = "Яблоки";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" кг";
				CARGO_KM.text = KM + " км";
			} 
			else 
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "8 %";
				CARGO_NAME.text = "Apple";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 1;
		}

		if (GENERATE_GRUZ == 3) {
			
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX4;
			CARGO_WEIGHT = Random.Range (2, 3);
			MONEY_ = 4100;
			MONEY_ = MONEY_ + Random.Range (-500, 500);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;
			CARGO_KRUPKOST = 25;


			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "25 %";
				CARGO_NAME.text = "Тыква";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" кг";
				CARGO_KM.text = KM + " км";
			} 
			else 
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "25 %";
				CARGO_NAME.text = "Pumpkin";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 1;
		}


		if (GENERATE_GRUZ == 4) {
			
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX5;
			CARGO_WEIGHT = Random.Range (2, 4);
			MONEY_ = 5000;
			MONEY_ = MONEY_ + Random.Range (-600, 600);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;
			CARGO_KRUPKOST = 30;

			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "30 %";
				CARGO_NAME.text = "Арбузы";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" кг";
				CARGO_KM.text = KM + " км";
			} 
			else 
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "30 %";
				CARGO_NAME.text = "Watermelon";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 1;
			// Cargo types 4 to 7 are the higher-paying tiers, and each of them is gated behind a
			// driving level from 1 to 4 by CLOSE_ITEM.
			CLOSE_ITEM(1);
		}

		if (GENERATE_GRUZ == 5) {
			
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX6;
			CARGO_WEIGHT = Random.Range (1, 3);
			MONEY_ = 5700;
			MONEY_ = MONEY_ + Random.Range (-700, 700);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;
			CARGO_KRUPKOST = 15;


			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "15 %";
				CARGO_NAME.text = "Кукуруза";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (300,500)+" кг";
				CARGO_KM.text = KM + " км";
			} 
			else 
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "15 %";
				CARGO_NAME.text = "Corn";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (300,500)+" kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 1;
			CLOSE_ITEM(2);
		}

		if (GENERATE_GRUZ == 6) {
			
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX7;
			CARGO_WEIGHT = Random.Range (2, 4);
			MONEY_ = 6000;
			MONEY_ = MONEY_ + Random.Range (-800, 800);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;
			CARGO_KRUPKOST = 50;


			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "50 %";
				CARGO_NAME.text = "Молоко";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" кг";
				CARGO_KM.text = KM + " км";
			} 
			else 
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "50 %";
				CARGO_NAME.text = "Milk";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (400,600)+" kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 1;
			CLOSE_ITEM(3);
		}


		if (GENERATE_GRUZ == 7) {
			
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image> ().sprite=CARGO_TEX8;
			CARGO_WEIGHT = Random.Range (1, 3);
			MONEY_ = 6400;
			MONEY_ = MONEY_ + Random.Range (-900, 900);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200;
			MONEY_ = MONEY_ + KM * 100;
			CARGO_KRUPKOST = 12;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2 + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN") 
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "12 %";
				CARGO_NAME.text = "Сыр";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (200,400)+" кг";
				CARGO_KM.text = KM + " км";
			} 
			else 
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "12 %";
				CARGO_NAME.text = "Cheese";
				CARGO_MASSA.text = CARGO_WEIGHT*Random.Range (200,400)+" kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 1;
			CLOSE_ITEM(4);
		}

	}




	/// <summary>
	/// Applies a distance only when the player's current place equals CUR_PLACE. A destination
	/// block calls this method once for each possible origin, and only the matching call sets KM.
	/// The time limit is KM plus a random offset from -2 to +2, so KM 18 gives TIME 16 to 20. If no
	/// call matches, KM and TIME keep their earlier values.
	/// </summary>
	public void GENERATE_KM_TIME(int CUR_PLACE , int KM_)
	{
		if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
		{
			KM = KM_;
			TIME = KM_ + Random.Range (-2,3);
		}
	}






	/// <summary>
	/// Picks a destination, writes its localized name into CARGO_DESTANATION and sets KM and TIME
	/// for the current place. The regular map and the snow map use separate destination sets.
	/// </summary>
	public void GENERATE_DESTANATION ()
	{

		// Regular map destinations are 1 to 12, because the upper bound is exclusive.
		DESTANATION = Random.Range (1, 13);




		if (DESTANATION == BASE_SERVICE.CURRENT_PLACE)
		{
			
			GENERATE_DESTANATION ();
			Destroy (gameObject);
		}

        // Regular map: each block is a row of a distance table, keyed by destination, with one
        // GENERATE_KM_TIME call for each origin place.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
        {
            // The bitwise & on bools evaluates both sides. The second check leaves the label and
            // distance untouched when the destination is the current place.
            if (DESTANATION == 1 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "с.Нижнегорское";
                }
                else
                {
                    CARGO_DESTANATION.text = "v. Nizhnegorskoye";
                }
                GENERATE_KM_TIME(2, 18);
                GENERATE_KM_TIME(3, 9);
                GENERATE_KM_TIME(4, 14);
                GENERATE_KM_TIME(5, 16);
                GENERATE_KM_TIME(6, 6);
                GENERATE_KM_TIME(9, 21);
                GENERATE_KM_TIME(10, 12);
            }


            if (DESTANATION == 2 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "г. Южный";
                }
                else
                {
                    CARGO_DESTANATION.text = "South city";
                }
                GENERATE_KM_TIME(1, 18);
                GENERATE_KM_TIME(3, 9);
                GENERATE_KM_TIME(4, 12);
                GENERATE_KM_TIME(5, 25);
                GENERATE_KM_TIME(6, 22);
                GENERATE_KM_TIME(9, 8);
                GENERATE_KM_TIME(10, 15);
            }


            if (DESTANATION == 3 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "г. Озерск";
                }
                else
                {
                    CARGO_DESTANATION.text = "Ozersk city";
                }
                GENERATE_KM_TIME(1, 8);
                GENERATE_KM_TIME(2, 10);
                GENERATE_KM_TIME(4, 10);
                GENERATE_KM_TIME(5, 19);
                GENERATE_KM_TIME(6, 13);
                GENERATE_KM_TIME(9, 14);
                GENERATE_KM_TIME(10, 10);
            }


            if (DESTANATION == 4 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Месторождение \"Северное\"";
                }
                else
                {
                    CARGO_DESTANATION.text = "North oilfield";
                }
                GENERATE_KM_TIME(1, 14);
                GENERATE_KM_TIME(2, 13);
                GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(5, 28);
                GENERATE_KM_TIME(6, 14);
                GENERATE_KM_TIME(9, 20);
                GENERATE_KM_TIME(10, 20);
            }


            if (DESTANATION == 5 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Морской порт";
                }
                else
                {
                    CARGO_DESTANATION.text = "Sea port";
                }
                GENERATE_KM_TIME(1, 16);
                GENERATE_KM_TIME(2, 25);
                GENERATE_KM_TIME(3, 18);
                GENERATE_KM_TIME(4, 28);
                GENERATE_KM_TIME(6, 21);
                GENERATE_KM_TIME(9, 24);
                GENERATE_KM_TIME(10, 11);
                // Only the sea port destination lists origin place 12.
                GENERATE_KM_TIME(12, 24);
            }



            if (DESTANATION == 6 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Медвежья гора";
                }
                else
                {
                    CARGO_DESTANATION.text = "Bear mountain";
                }
                GENERATE_KM_TIME(1, 7);
                GENERATE_KM_TIME(2, 22);
                GENERATE_KM_TIME(3, 13);
                GENERATE_KM_TIME(4, 14);
                GENERATE_KM_TIME(5, 21);
                GENERATE_KM_TIME(9, 27);
                GENERATE_KM_TIME(10, 19);
            }

            if (DESTANATION == 7 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Военная база \"Заря\"";
                }
                else
                {
                    CARGO_DESTANATION.text = "Military base";
                }
                GENERATE_KM_TIME(1, 20);
                GENERATE_KM_TIME(2, 14);
                GENERATE_KM_TIME(3, 15);
                GENERATE_KM_TIME(4, 6);
                GENERATE_KM_TIME(5, 34);
                GENERATE_KM_TIME(6, 20);
                GENERATE_KM_TIME(9, 22);
                GENERATE_KM_TIME(10, 25);
            }


            if (DESTANATION == 8 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "д. Лесная роща";
                }
                else
                {
                    CARGO_DESTANATION.text = "v. Forest grove";
                }
                GENERATE_KM_TIME(1, 8);
                GENERATE_KM_TIME(2, 16);
                GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(4, 7);
                GENERATE_KM_TIME(5, 24);
                GENERATE_KM_TIME(6, 7);
                GENERATE_KM_TIME(9, 23);
                GENERATE_KM_TIME(10, 18);
            }

            if (DESTANATION == 9 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Карьер \"Дружба\"";
                }
                else
                {
                    CARGO_DESTANATION.text = "Career";
                }
                GENERATE_KM_TIME(1, 7);
                GENERATE_KM_TIME(2, 9);
                GENERATE_KM_TIME(3, 14);
                GENERATE_KM_TIME(4, 20);
                GENERATE_KM_TIME(5, 24);
                GENERATE_KM_TIME(6, 27);
                GENERATE_KM_TIME(10, 13);
            }

            if (DESTANATION == 10 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "с. Каменное";
                }
                else
                {
                    CARGO_DESTANATION.text = "v. Stone";
                }
                GENERATE_KM_TIME(1, 12);
                GENERATE_KM_TIME(2, 14);
                GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(4, 20);
                GENERATE_KM_TIME(5, 11);
                GENERATE_KM_TIME(6, 19);
                GENERATE_KM_TIME(9, 13);
            }

            if (DESTANATION == 11 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Леспромхоз \"Южный\"";
                }
                else
                {
                    CARGO_DESTANATION.text = "South Sawmill";
                }
                GENERATE_KM_TIME(1, 12);
                GENERATE_KM_TIME(2, 9);
                GENERATE_KM_TIME(3, 6);
                GENERATE_KM_TIME(4, 4);
                GENERATE_KM_TIME(5, 14);
                GENERATE_KM_TIME(6, 14);
                GENERATE_KM_TIME(9, 16);
                GENERATE_KM_TIME(10, 16);
            }

            if (DESTANATION == 12 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Леспромхоз \"Восточный\"";
                }
                else
                {
                    CARGO_DESTANATION.text = "East Sawmill";
                }
                GENERATE_KM_TIME(1, 10);
                GENERATE_KM_TIME(2, 11);
                GENERATE_KM_TIME(3, 6);
                GENERATE_KM_TIME(4, 16);
                GENERATE_KM_TIME(5, 24);
                GENERATE_KM_TIME(6, 16);
                GENERATE_KM_TIME(9, 12);
                GENERATE_KM_TIME(10, 4);
            }

        }



        // Snow map: the destination is rerolled from 0 to 5. Each destination has a single
        // distance, keyed to place 99, so KM is set only when BASE_SERVICE.CURRENT_PLACE is 99.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
        {
            // This replaces the earlier roll of 1 to 12, so the snow destinations do not depend on
            // it.
            DESTANATION = Random.Range(0, 6);

            if (DESTANATION == 0)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "с. Приморское";
                }
                else
                {
                    CARGO_DESTANATION.text = "Seaside village";
                }
                GENERATE_KM_TIME(99, 12);
            }
            if (DESTANATION == 1)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Морской порт";
                }
                else
                {
                    CARGO_DESTANATION.text = "Seaport";
                }
                GENERATE_KM_TIME(99, 14);
            }
            if (DESTANATION == 2)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "с. Северное";
                }
                else
                {
                    CARGO_DESTANATION.text = "Northern village";
                }
                GENERATE_KM_TIME(99, 11);
            }
            if (DESTANATION == 3)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Месторождение \"Русское\"";
                }
                else
                {
                    CARGO_DESTANATION.text = "OilField \" Russian\"";
                }
                GENERATE_KM_TIME(99, 9);
            }
            if (DESTANATION == 4)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Метеостанция";
                }
                else
                {
                    CARGO_DESTANATION.text = "Weather station";
                }
                GENERATE_KM_TIME(99, 11);
            }
            if (DESTANATION == 5)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "Фабрика";
                }
                else
                {
                    CARGO_DESTANATION.text = "Factory";
                }
                GENERATE_KM_TIME(99, 8);
            }
        }


    }

    /// <summary>
    /// Called when the offer is picked. It plays the select sound at the main camera, dims every
    /// active ITEM back to the unselected tint and then highlights this one in green. Dimming
    /// before highlighting leaves only one highlighted offer at a time. Every object tagged ITEM
    /// needs an Image component, or GetComponent returns null.
    /// </summary>
    public void SELECT_()
    {
        AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
        GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach (GameObject gru in GRUZ)
        {
            gru.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        }

        // Marks that a cargo has been chosen. The flag is static, so it is shared by all offers.
        CARGO_MANAGER.SELECT_GRUZ = 1;
        GetComponent<Image>().color = new Color(0f, 1f, 0f, 1f);

        // Copies the offer into the static fields of CARGO_MODE. A later selection overwrites
        // these values.
        CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
        CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
        // The countdown starts full: TIME and MAX_TIME are equal, and both hold the value before
        // any halving. The halving from the bonus is passed only through the CARGO_BONUS_SPEED
        // flag below.
        CARGO_MODE.TIME = TIME;
        CARGO_MODE.MAX_TIME = TIME;


        CARGO_MODE.MASSA = CARGO_WEIGHT;
        CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
        CARGO_MODE.MONEY = MONEY_;
        // The fragility and height bonuses are always 0 for this kind of offer, and the category
        // is fixed at 2 whatever is in the public CATEGORY field.
        CARGO_MODE.CARGO_BONUS_XRUPK = 0;
        CARGO_MODE.KUZOV = KUZOV_TYPE;
        CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
        CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
        CARGO_MODE.CARGO_CATERGORY = 2;
        CARGO_MODE.CARGO_BONUS_HEIGHT = 0;

    }
}
