/*
 * Builds one randomly generated cargo offer in a list. Start picks one of eight cargo kinds, then
 * gets a destination, distance and time from GENERATE_DESTANATION and GENERATE_KM_TIME. It then
 * works out pay, rolls an optional speed bonus and fills the UI labels in Russian or English
 * according to GAME.LANGUAGE. CLOSE_ITEM then either moves the entry to the top of its parent or
 * locks it behind a driving-level overlay. SELECT_ re-dims every ITEM-tagged entry, highlights
 * this one and copies its figures into static CARGO_MODE fields. KM and TIME are shared as fields,
 * so the destination must be generated before pay and time text are computed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ITEM_5 : MonoBehaviour
{
	/// <summary>
	/// Filled on each SELECT_ call with every object tagged ITEM, so all entries can be reset to
	/// the unselected tint.
	/// </summary>
	private GameObject[] GRUZ;
	public AudioClip SELECT_SND;
	public Image CARGO_HEIGHT;
	public Image CARGO_DANGER;
	public Image CARGO_SPEED_TIME;
	public Image CARGO_XRUPK;
	public Sprite CARGO_TEX1;
	public Sprite CARGO_TEX2;
	public Sprite CARGO_TEX3;
	public Sprite CARGO_TEX4;
	public Sprite CARGO_TEX5;
	public Sprite CARGO_TEX6;
	public Sprite CARGO_TEX7;
	public Sprite CARGO_TEX8;
	public Image CARGO_IMAGE;
	public Text CARGO_NAME;
	public Text CARGO_MONEY;
	public Text CARGO_MASSA;
	public Text CARGO_XRUPKOST;
	public Text CARGO_DESTANATION;
	public Text CARGO_KM;
	public Text CARGO_TIME;
	/// <summary>
	/// Set to 1 only by the excavator and combine branches, which also light the height icon.
	/// </summary>
	private int HEIGHT_BONUS_ACTIVE;
	private int DANGER_BONUS_ACTIVE;
	public GameObject CLOSED;
	public Text CLOSED_text;
	private int LEVEL_NEDEED;
	/// <summary>
	/// Cargo kind 0..7 chosen in Start; it selects the branch that runs and is passed on as
	/// CARGO_MODE.CARGO_ID.
	/// </summary>
	private int GENERATE_GRUZ;
	/// <summary>
	/// Pay is a per-kind base, plus a random offset, plus 200 per tonne, plus 100 per km of KM.
	/// </summary>
	public int MONEY_;
	/// <summary>
	/// Feeds 200 per unit into pay and decides the height bonus in SELECT_.
	/// </summary>
	private int CARGO_WEIGHT;
	private int CARGO_KRUPKOST;
	private int DESTANATION;
	private int KM;
	/// <summary>
	/// Derived from KM in GENERATE_KM_TIME and shown as TIME + ":00", halved in the label when the
	/// speed bonus is active.
	/// </summary>
	private int TIME;
	public int CATEGORY;
	/// <summary>
	/// Passed to CARGO_MODE.KUZOV; every branch in Start sets it to 4.
	/// </summary>
	private int KUZOV_TYPE;
	/// <summary>
	/// Recorded by CLOSE_ITEM only when the entry gets locked.
	/// </summary>
	public int need_level;
	/// <summary>
	/// Ends up as 1 when the speed bonus rolled and 0 otherwise; Start folds the raw roll into
	/// these two values.
	/// </summary>
	private int SPEED_BONUS_ACTIVE;

	/// <summary>
	/// Unlocked entries move to index 0 of their parent, so each later unlocked entry lands above
	/// earlier ones. Locked entries show the CLOSED overlay with a localised message and lose
	/// Button interactivity. They are also placed at sibling index LEVEL + 1, e.g. level 5 goes to
	/// index 6, which keeps locked entries roughly ordered by requirement.
	/// </summary>
	public void CLOSE_ITEM(int LEVEL)
	{
		if (GAME.PLAYER_LEVEL >= LEVEL)
		{
			base.gameObject.transform.SetAsFirstSibling();
			return;
		}
		need_level = LEVEL;
		CLOSED.SetActive(value: true);
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!";
		}
		else
		{
			CLOSED_text.text = "Required " + LEVEL + " driving level!";
		}
		base.gameObject.GetComponent<Button>().interactable = false;
		base.gameObject.transform.SetSiblingIndex(LEVEL + 1);
	}

	/// <summary>
	/// Runs once per entry and executes exactly one of the eight cargo branches. Each branch
	/// resolves the destination first, because the pay formula and the time label read KM and TIME.
	/// </summary>
	private void Start()
	{
		// All four bonus icons start faint; only the bonuses rolled below are raised to full
		// alpha.
		CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
		CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
		CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
		CARGO_XRUPK.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
		// Same faint grey that SELECT_ applies to unselected entries, so a fresh entry starts
		// looking unselected.
		base.gameObject.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
		CLOSED.SetActive(value: false);
		LEVEL_NEDEED = UnityEngine.Random.Range(0, 3);
		// Integer Range excludes the upper bound, so this yields 0..7, each kind with chance 1 in
		// 8.
		GENERATE_GRUZ = UnityEngine.Random.Range(0, 8);
		// Yields 0..5; only 1 grants the bonus, a 1 in 6 chance, and every other value is folded
		// to 0 below.
		SPEED_BONUS_ACTIVE = UnityEngine.Random.Range(0, 6);
		if (SPEED_BONUS_ACTIVE == 1)
		{
			CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			SPEED_BONUS_ACTIVE = 1;
		}
		else
		{
			SPEED_BONUS_ACTIVE = 0;
		}
		// Scrap metal: weight 2 or 3, base 4300 with an offset of -500..499. Example: weight 3,
		// offset 100, KM 10 gives 4300 + 100 + 600 + 1000 = 6000.
		if (GENERATE_GRUZ == 0)
		{
			GENERATE_DESTANATION();
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;
			CARGO_WEIGHT = UnityEngine.Random.Range(2, 4);
			MONEY_ = 4300 + UnityEngine.Random.Range(-500, 500);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
			CARGO_KRUPKOST = 20;
			// Integer division: a TIME of 15 shows as 7:00 when the speed bonus is on.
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
				CARGO_XRUPKOST.text = "20 %";
				CARGO_NAME.text = "Металлолом";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_KM.text = KM + " км";
			}
			else
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "20 %";
				CARGO_NAME.text = "Scrap metal";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			// Called after all labels are set; required levels per kind 0..7 are 3, 3, 4, 5, 6, 7,
			// 8 and 10.
			CLOSE_ITEM(3);
		}
		if (GENERATE_GRUZ == 1)
		{
			GENERATE_DESTANATION();
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;
			CARGO_WEIGHT = UnityEngine.Random.Range(2, 4);
			MONEY_ = 5400 + UnityEngine.Random.Range(-600, 600);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
			CARGO_KRUPKOST = 35;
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
				CARGO_XRUPKOST.text = "35 %";
				CARGO_NAME.text = "Погрузчики";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_KM.text = KM + " км";
			}
			else
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "35 %";
				CARGO_NAME.text = "Loaders";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM(3);
		}
		if (GENERATE_GRUZ == 2)
		{
			GENERATE_DESTANATION();
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;
			// Yields 4 or 5.
			CARGO_WEIGHT = UnityEngine.Random.Range(4, 6);
			MONEY_ = 6000 + UnityEngine.Random.Range(-700, 700);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			CARGO_KRUPKOST = 40;
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "40 %";
				CARGO_NAME.text = "Погрузчик";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_KM.text = KM + " км";
			}
			else
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "40 %";
				CARGO_NAME.text = "Loader";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM(4);
		}
		if (GENERATE_GRUZ == 3)
		{
			GENERATE_DESTANATION();
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;
			// Range(8, 9) can only return 8, so the excavator always weighs 8, which is above the
			// 6 used for the height bonus in SELECT_.
			CARGO_WEIGHT = UnityEngine.Random.Range(8, 9);
			HEIGHT_BONUS_ACTIVE = 1;
			// Writes the shared static during generation, before any selection; SELECT_ later
			// overwrites it from the chosen cargo's weight.
			CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
			CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			MONEY_ = 7200 + UnityEngine.Random.Range(-800, 800);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
			CARGO_KRUPKOST = 40;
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
				CARGO_XRUPKOST.text = "40 %";
				CARGO_NAME.text = "Экскаватор";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_KM.text = KM + " км";
			}
			else
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "40 %";
				CARGO_NAME.text = "Excavator";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM(5);
		}
		if (GENERATE_GRUZ == 4)
		{
			GENERATE_DESTANATION();
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;
			// Range(1, 2) always returns 1.
			CARGO_WEIGHT = UnityEngine.Random.Range(1, 2);
			MONEY_ = 8000 + UnityEngine.Random.Range(-900, 900);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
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
				CARGO_NAME.text = "Трактор";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_KM.text = KM + " км";
			}
			else
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "50 %";
				CARGO_NAME.text = "Tractor";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM(6);
		}
		if (GENERATE_GRUZ == 5)
		{
			GENERATE_DESTANATION();
			// Car weight is fixed at 1, so pay is 9000 plus an offset of -1000..999, plus 200,
			// plus 100 times KM.
			CARGO_WEIGHT = 1;
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;
			MONEY_ = 9000 + UnityEngine.Random.Range(-1000, 1000);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
			CARGO_KRUPKOST = 25;
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_XRUPKOST.text = "25 %";
				CARGO_NAME.text = "Автомобиль";
				CARGO_KM.text = KM + " км";
			}
			else
			{
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_XRUPKOST.text = "25 %";
				CARGO_NAME.text = "Car";
				CARGO_KM.text = KM + " km";
			}
			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM(7);
		}
		if (GENERATE_GRUZ == 6)
		{
			GENERATE_DESTANATION();
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;
			// Weight 10 is the heaviest here and exceeds the threshold SELECT_ uses for the height
			// bonus.
			CARGO_WEIGHT = 10;
			HEIGHT_BONUS_ACTIVE = 1;
			CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
			CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			MONEY_ = 10000 + UnityEngine.Random.Range(-1100, 1100);
			MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
			CARGO_KRUPKOST = 60;
			if (SPEED_BONUS_ACTIVE == 1)
			{
				CARGO_TIME.text = TIME / 2 + ":00";
			}
			else
			{
				CARGO_TIME.text = TIME + ":00";
			}
			KUZOV_TYPE = 4;
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "60 %";
				CARGO_NAME.text = "Комбайн";
				CARGO_KM.text = KM + " км";
			}
			else
			{
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "60 %";
				CARGO_NAME.text = "Combine harvester";
				CARGO_KM.text = KM + " km";
			}
			CLOSE_ITEM(8);
		}
		// Only kind 7 continues past this point; every other kind has finished inside its own
		// branch.
		if (GENERATE_GRUZ != 7)
		{
			return;
		}
		// The sports car does not call GENERATE_DESTANATION, so DESTANATION is not set here. Its
		// destination is the sea port, and the distance comes from the same origin table used for
		// destination 5.
		CARGO_DESTANATION.text = "Морской порт";
		// If the current place is not 1, 2, 3, 4, 6, 9, 10 or 12, none of these calls match and KM
		// and TIME keep their earlier values.
		GENERATE_KM_TIME(1, 16);
		GENERATE_KM_TIME(2, 25);
		GENERATE_KM_TIME(3, 18);
		GENERATE_KM_TIME(4, 28);
		GENERATE_KM_TIME(6, 21);
		GENERATE_KM_TIME(9, 24);
		GENERATE_KM_TIME(10, 11);
		GENERATE_KM_TIME(12, 24);
		CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;
		// Destroy is deferred to the end of the frame, so the rest of Start still runs on a snow
		// map before the entry disappears.
		if (MAP_CHANGER.CURRENT_MAP_SNOW)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		MONEY_ = 11000 + UnityEngine.Random.Range(-1200, 1200);
		MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + 100 * KM;
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			CARGO_NAME.text = "Спорткар";
			CARGO_MONEY.text = MONEY_ + " Руб";
			CARGO_XRUPKOST.text = "35 %";
			CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
			CARGO_KM.text = KM + " км";
		}
		else
		{
			CARGO_NAME.text = "Sport car";
			CARGO_MONEY.text = MONEY_ + " Rub";
			CARGO_XRUPKOST.text = "35 %";
			CARGO_MASSA.text = CARGO_WEIGHT + " tons";
			CARGO_KM.text = KM + " km";
		}
		CARGO_KRUPKOST = 35;
		if (SPEED_BONUS_ACTIVE == 1)
		{
			CARGO_TIME.text = TIME / 2 + ":00";
		}
		else
		{
			CARGO_TIME.text = TIME + ":00";
		}
		KUZOV_TYPE = 4;
		// Level 10 is the highest requirement among the eight kinds.
		CLOSE_ITEM(10);
	}

	/// <summary>
	/// Sets KM and TIME only when the player's current place equals CUR_PLACE. Callers issue one
	/// call per possible origin with distinct values, so at most one matches. TIME varies by -2..2
	/// around the distance, e.g. KM_ 18 gives a TIME of 16 to 20.
	/// </summary>
	public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
	{
		if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
		{
			KM = KM_;
			TIME = KM_ + UnityEngine.Random.Range(-2, 3);
		}
	}

	/// <summary>
	/// Writes a localised destination name and, through GENERATE_KM_TIME, the distance and time
	/// from the current place. The non-snow map draws from 12 destinations, each with its own
	/// origin table. The snow map draws from six places whose distances apply only from
	/// CURRENT_PLACE 99.
	/// </summary>
	public void GENERATE_DESTANATION()
	{
		// Yields 1..12; this roll is compared with the current place even when the snow map later
		// replaces it.
		DESTANATION = UnityEngine.Random.Range(1, 13);
		// On a match it recurses for a fresh roll and schedules this entry for destruction. Back
		// in this call, the matched value fails every CURRENT_PLACE != DESTANATION test below, so
		// the name and distance from the inner call stay.
		if (DESTANATION == BASE_SERVICE.CURRENT_PLACE)
		{
			GENERATE_DESTANATION();
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (!MAP_CHANGER.CURRENT_MAP_SNOW)
		{
			// Each destination block writes its name, then tries every origin in its table.
			// Origins absent from a table, such as 7, 8 or 11, leave KM and TIME unchanged.
			if (DESTANATION == 1 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 2 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 3 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 4 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 5 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					CARGO_DESTANATION.text = "Морской порт";
				}
				else
				{
					CARGO_DESTANATION.text = "Sea port";
				}
				// Same distances the sports car branch in Start uses for its fixed sea-port
				// destination.
				GENERATE_KM_TIME(1, 16);
				GENERATE_KM_TIME(2, 25);
				GENERATE_KM_TIME(3, 18);
				GENERATE_KM_TIME(4, 28);
				GENERATE_KM_TIME(6, 21);
				GENERATE_KM_TIME(9, 24);
				GENERATE_KM_TIME(10, 11);
				GENERATE_KM_TIME(12, 24);
			}
			if (DESTANATION == 6 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 7 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 8 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 9 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 10 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 11 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
			if (DESTANATION == 12 && BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
		// From here on the code runs only on the snow map.
		if (!MAP_CHANGER.CURRENT_MAP_SNOW)
		{
			return;
		}
		// Replaces the 1..12 value drawn above with a 0..5 roll choosing among the six snow-map
		// places.
		DESTANATION = UnityEngine.Random.Range(0, 6);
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
			// Origin 99 is the only key tried on this map, so distances apply only when
			// CURRENT_PLACE equals 99.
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

	/// <summary>
	/// Plays SELECT_SND at the main camera position. It then tints this entry green and publishes
	/// its data through CARGO_MANAGER.SELECT_GRUZ and the CARGO_MODE statics.
	/// </summary>
	public void SELECT_()
	{
		AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
		// Re-queried on every call, so entries added or destroyed since the last selection are
		// covered; each must carry an Image component.
		GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
		GameObject[] gRUZ = GRUZ;
		foreach (GameObject obj in gRUZ)
		{
			obj.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
		}
		CARGO_MANAGER.SELECT_GRUZ = 1;
		base.gameObject.GetComponent<Image>().color = new Color(0f, 1f, 0f, 1f);
		// Copies the label texts, so the destination and cargo names travel in whichever language
		// was displayed.
		CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
		CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
		// Both the remaining and maximum time start at TIME itself. The halved figure shown with
		// the speed bonus appears only in the label, and the bonus flag is passed separately
		// below.
		CARGO_MODE.TIME = TIME;
		CARGO_MODE.MAX_TIME = TIME;
		CARGO_MODE.MASSA = CARGO_WEIGHT;
		CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
		CARGO_MODE.MONEY = MONEY_;
		CARGO_MODE.KUZOV = KUZOV_TYPE;
		// The cargo kind 0..7 doubles as the cargo ID.
		CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
		CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
		CARGO_MODE.CARGO_CATERGORY = 6;
		CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
		CARGO_MODE.CARGO_BONUS_XRUPK = 0;
		// The height bonus is derived from weight here, not from HEIGHT_BONUS_ACTIVE. Only the
		// excavator (8) and combine (10) exceed 6 and get 1; all other kinds weigh at most 5 and
		// get 0, overwriting what Start wrote.
		if (CARGO_WEIGHT > 6)
		{
			CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
		}
		else
		{
			CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
		}
	}
}
