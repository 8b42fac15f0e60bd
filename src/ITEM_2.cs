/*
 * Builds one randomly generated cargo offer for a list of selectable entries, and hands it to
 * shared static state when the entry is chosen. On Start the component rolls a cargo type from 0
 * to 7 and a one-in-six speed bonus. It then calls GENERATE_DESTANATION, which picks a destination
 * and, through GENERATE_KM_TIME, sets KM and TIME from a per-place distance table. The load is
 * priced only after that, because the payout depends on the distance. Cargo types 3 to 7 call
 * CLOSE_ITEM to lock and reorder the entry when the player's level is too low. SELECT_ greys every
 * object tagged ITEM, highlights this one and copies the offer's values into CARGO_MODE's static
 * fields.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One cargo offer card. Its values are fixed once in Start, and SELECT_ reads those same fields,
/// so they must be filled before the card can be selected.
/// </summary>
public class ITEM_2 : MonoBehaviour
{
    /// <summary>
    /// Filled on each SELECT_ call with every object tagged ITEM, so that all cards can be reset to
    /// the unselected colour.
    /// </summary>
    GameObject[] GRUZ;
    public AudioClip SELECT_SND;
    /// <summary>
    /// The four bonus indicator icons. Start dims them to alpha 0.1, and a bonus that applies to
    /// this offer is shown by raising its icon to full alpha.
    /// </summary>
    public Image CARGO_HEIGHT;
    public Image CARGO_DANGER;
    public Image CARGO_SPEED_TIME;
    public Image CARGO_XRUPK;
    /// <summary>
    /// One sprite per cargo type. CARGO_TEX1 belongs to cargo type 0, and so on up to CARGO_TEX8
    /// for type 7.
    /// </summary>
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
    /// Set to 1 when the load is heavier than 6, the same rule SELECT_ uses when it sends the
    /// height bonus to CARGO_MODE.
    /// </summary>
    int HEIGHT_BONUS_ACTIVE = 0;
    public GameObject CLOSED;
    public Text CLOSED_text;
    int LEVEL_NEDEED;
    /// <summary>
    /// Cargo type index from 0 to 7. It picks the Start branch and is also passed on as
    /// CARGO_MODE.CARGO_ID.
    /// </summary>
    int GENERATE_GRUZ;
    /// <summary>
    /// Payout in roubles, worked out in Start after KM is known.
    /// </summary>
    public int MONEY_ = 0;
    /// <summary>
    /// Load size as an integer. Cargo types 0 to 2 show kilograms on the card, and types 3 to 7
    /// show this value directly in tonnes.
    /// </summary>
    int CARGO_WEIGHT = 0;
    int CARGO_KRUPKOST = 0;
    int DESTANATION;
    /// <summary>
    /// Distance for the offer. It stays 0 when GENERATE_KM_TIME finds no entry for the current
    /// place.
    /// </summary>
    int KM = 0;
    /// <summary>
    /// Allowed hours, derived from KM. It keeps its default of 0 in the same no-entry case as KM.
    /// </summary>
    int TIME = 0;
    public int CATEGORY=0;
    /// <summary>
    /// Body type sent to CARGO_MODE.KUZOV. Cargo types 0 and 2 use 1, and all others use 2.
    /// </summary>
    int KUZOV_TYPE = 0;
    /// <summary>
    /// The level this card asks for. It is set only when CLOSE_ITEM locks the card.
    /// </summary>
    public int need_level = 0;
    /// <summary>
    /// Normalised to 0 or 1 in Start, then passed to CARGO_MODE.CARGO_BONUS_SPEED.
    /// </summary>
    int SPEED_BONUS_ACTIVE = 0;

    /// <summary>
    /// Locks the card when GAME.PLAYER_LEVEL is below LEVEL, and otherwise moves it to the top of
    /// its parent. Locked cards get a localised level message, a disabled Button and a sibling
    /// index of LEVEL + 1. Cards with a higher requirement therefore sit further down, so a level-5
    /// card lands at index 6 and a level-1 card at index 2.
    /// </summary>
    public void CLOSE_ITEM(int LEVEL)
    {
        if (GAME.PLAYER_LEVEL < LEVEL)
        {
            need_level = LEVEL;
            CLOSED.SetActive(true);
            if(GAME.LANGUAGE == "RUSSIAN")
            {
                CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!";
            }
            else
            {
                CLOSED_text.text = "Required " + LEVEL + " driving level!";
            }
          
            // Disabling the Button stops a locked card from reaching SELECT_ through a click.
            gameObject.GetComponent<Button>().interactable = false;
            // The sibling index grows with the required level, which keeps locked cards roughly
            // sorted by requirement below the unlocked ones.
            gameObject.transform.SetSiblingIndex(LEVEL + 1);
        }
        else
        {
            // An unlocked card of types 3 to 7 is moved first among its siblings. Cargo types 0 to
            // 2 never call CLOSE_ITEM, so their position is left unchanged.
            gameObject.transform.SetAsFirstSibling();
        }
    }
    /// <summary>
    /// Rolls and fills the whole offer. Every cargo branch follows the same order: destination
    /// first, so that KM and TIME exist, then weight, then money, then the on-screen text.
    /// </summary>
    void Start()
    {
        // Dims all bonus icons to start with. Branches that grant a bonus raise the matching icon
        // back to full alpha.
        CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        CARGO_XRUPK.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        // Grey translucent background, the unselected look that SELECT_ also gives every card.
        gameObject.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        CLOSED.SetActive(false);

        LEVEL_NEDEED = Random.Range(0,3);
        // The integer Random.Range excludes its upper bound, so this yields 0 to 7, one value for
        // each branch below.
        GENERATE_GRUZ = Random.Range(0, 8);

        // Values 0 to 5 are possible, so only a roll of 1 grants the bonus, a one-in-six chance.
        // The result is then reduced to 0 or 1.
        SPEED_BONUS_ACTIVE = Random.Range(0, 6);
        if (SPEED_BONUS_ACTIVE == 1)
        {
            CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            SPEED_BONUS_ACTIVE = 1;
        }
        else
        {
            SPEED_BONUS_ACTIVE = 0;
        }


        // At most one of the following branches matches, because GENERATE_GRUZ is fixed for the
        // card.
        if (GENERATE_GRUZ == 0)
        {
            // This call must come before the money line, because it sets the KM that the payout
            // adds.
            GENERATE_DESTANATION();
            CARGO_WEIGHT = 1;
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;
            // Payout is base plus a random offset plus 200 per weight unit plus 100 per KM. For
            // example, an offset of 0 and KM 10 give 2500 + 200 + 1000 = 3700.
            MONEY_ = 2500 + Random.Range(-300, 300);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 2;


            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                // The displayed mass is a separate random value from 100 to 199 kg. CARGO_WEIGHT
                // stays 1 and is what SELECT_ sends on.
                CARGO_MASSA.text = CARGO_WEIGHT * Random.Range(100, 200)  + " кг";
                CARGO_XRUPKOST.text = "2 %";
                CARGO_KM.text = KM + " км";
                CARGO_NAME.text = "Опилки";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_MASSA.text = CARGO_WEIGHT * Random.Range(100, 200)  + " kg";
                CARGO_XRUPKOST.text = "2 %";
                CARGO_KM.text = KM + " km";
                CARGO_NAME.text = "Sawdust";
            }
            // With the speed bonus the card shows half the time, using integer division, so TIME
            // 11 is shown as 5:00. TIME itself is not changed.
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2  + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            KUZOV_TYPE = 1;
        }

        if (GENERATE_GRUZ == 1)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;
            // The integer Random.Range excludes its maximum, so the bounds 2 and 3 give a weight
            // of 2.
            CARGO_WEIGHT = Random.Range(2,3);
            MONEY_ = 3000;
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 8;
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
                CARGO_XRUPKOST.text = "8 %";
                CARGO_NAME.text = "Поддоны";
                CARGO_MASSA.text = CARGO_WEIGHT * Random.Range(300, 400)  + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "8 %";
                CARGO_NAME.text = "Pallets";
                CARGO_MASSA.text = CARGO_WEIGHT * Random.Range(300, 400)  + " kg";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 2;
        }

        if (GENERATE_GRUZ == 2)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;
            // The bounds 1 and 2 give a weight of 1 here.
            CARGO_WEIGHT = Random.Range(1, 2);
            MONEY_ = 3600 + Random.Range(-400, 400);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2 + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            CARGO_KRUPKOST = 10;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "10 %";
                CARGO_NAME.text = "Дрова";
                CARGO_MASSA.text = CARGO_WEIGHT * Random.Range(300, 400)  + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "10 %";
                CARGO_NAME.text = "Firewood";
                CARGO_MASSA.text = CARGO_WEIGHT * Random.Range(300, 400)  + " kg";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 1;
        }

        if (GENERATE_GRUZ == 3)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;
            // Weight is 3 to 5 tonnes. For example, weight 4, KM 14 and an offset of 0 pay 4200 +
            // 800 + 1400 = 6400.
            CARGO_WEIGHT = Random.Range(3, 6);
            MONEY_ = 4200 + Random.Range(-500, 500);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 25;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2  + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME  + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_NAME.text = "Деревья";
                CARGO_MASSA.text = CARGO_WEIGHT  + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_NAME.text = "Trees";
                CARGO_MASSA.text = CARGO_WEIGHT  + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 2;
            // From this cargo type on, each branch requires a higher driving level, from 1 up to 5
            // for type 7.
            CLOSE_ITEM(1);
        }

        if (GENERATE_GRUZ == 4)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;
            // Weight is 4 to 8. Only 7 or 8 pass the check below and turn on the height bonus.
            CARGO_WEIGHT = Random.Range(4, 9);
            if(CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                // This writes to a shared static while cards are still being generated. SELECT_
                // recomputes the flag from the chosen card's weight, so the value set here does
                // not last.
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            MONEY_ = 5400 + Random.Range(600, 600);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 30;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2  + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME  + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "30 %";
                CARGO_NAME.text = "Бревна";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "30 %";
                CARGO_NAME.text = "Logs";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 2;
            CLOSE_ITEM(2);
        }

        if (GENERATE_GRUZ == 5)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;
            CARGO_WEIGHT = Random.Range(2, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            MONEY_ = 6000 + Random.Range(-700, 700);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 15;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2  + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "15 %";
                CARGO_NAME.text = "Доски";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "15 %";
                CARGO_NAME.text = "Boards";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 2;
            CLOSE_ITEM(3);
        }

        if (GENERATE_GRUZ == 6)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;
            CARGO_WEIGHT = Random.Range(2, 6);
            MONEY_ = 6700 + Random.Range(-800, 800);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 12;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2  + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME  + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "12 %";
                CARGO_NAME.text = "Контейнеры";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "12 %";
                CARGO_NAME.text = "Containers";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 2;
            CLOSE_ITEM(4);
        }

        if (GENERATE_GRUZ == 7)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;
            // Weight is 6 to 8, and this type always gets the height bonus regardless of weight.
            CARGO_WEIGHT = Random.Range(6, 9);
            HEIGHT_BONUS_ACTIVE = 1;
            CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
            CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            MONEY_ = 7500 + Random.Range(-900, 900);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 50;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = TIME / 2 + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME  + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "50 %";
                CARGO_NAME.text = "Бревно";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "50 %";
                CARGO_NAME.text = "Log";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 2;
            CLOSE_ITEM(5);
        }
    }

    /// <summary>
    /// Sets KM and TIME only when CUR_PLACE equals BASE_SERVICE.CURRENT_PLACE. Each destination
    /// branch calls it once per starting place, so at most one call in that list takes effect. TIME
    /// is KM plus a random offset from -2 to 2, so KM 9 gives a TIME of 7 to 11.
    /// </summary>
    public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
    {
        if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
        {
            KM = KM_;
            TIME = KM_ + Random.Range(-2, 3);
        }
    }

    /// <summary>
    /// Picks a destination, writes its localised name to CARGO_DESTANATION and sets the trip's KM
    /// and TIME. On the regular map it picks from places 1 to 12, and on the snow map from entries
    /// 0 to 5. The other Start steps depend on the values this leaves behind.
    /// </summary>
    public void GENERATE_DESTANATION()
    {
        // The integer Random.Range gives 1 to 12.
        DESTANATION = Random.Range(1, 13);

        // When the roll equals the current place, the method rolls again through a recursive call
        // and then calls Destroy on this card. Unity carries out Destroy at the end of the frame,
        // so the rest of Start still runs first.
        if (DESTANATION == BASE_SERVICE.CURRENT_PLACE)
        {
            GENERATE_DESTANATION();
            Destroy(this.gameObject);
        }

        if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
        {
            // Each branch also checks that the destination is not the current place. This keeps a
            // rolled destination equal to the current place from filling the card.
            if (DESTANATION == 1 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "с.Нижнегорское";
                }
                else
                {
                    CARGO_DESTANATION.text = "v. Nizhnegorskoye";
                }
                // Distance table for this destination, as pairs of starting place and km. Starting
                // places with no entry leave KM and TIME as they were.
                GENERATE_KM_TIME(2, 18);
                GENERATE_KM_TIME(3, 9);
                GENERATE_KM_TIME(4, 14);
                GENERATE_KM_TIME(5, 16);
                GENERATE_KM_TIME(6, 6);
                GENERATE_KM_TIME(9, 21);
                GENERATE_KM_TIME(10, 12);
            }

            if (DESTANATION == 2 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 3 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 4 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 5 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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
                // This destination is the only one that also lists starting place 12.
                GENERATE_KM_TIME(12, 24);
            }

            if (DESTANATION == 6 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 7 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 8 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 9 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 10 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 11 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

            if (DESTANATION == 12 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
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

        // The snow map uses its own set of six destinations and replaces the roll made above.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
        {

            // The roll gives 0 to 5, with no check against the current place.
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
                // Every snow destination is keyed to place 99, so KM and TIME are set only when
                // BASE_SERVICE.CURRENT_PLACE is 99.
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
     /// Marks this card as the chosen offer and publishes its values through CARGO_MODE's statics.
     /// The last card to be selected overwrites the values left by any earlier one.
     /// </summary>
     public void SELECT_()
     {
        AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
        // Every card is looked up again on each call, so cards created or destroyed since the last
        // call are also handled.
        GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach (var aObject in GRUZ)
        {
            // Resets every card, this one included, to the unselected grey before this one is
            // highlighted green.
            aObject.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        }
        CARGO_MANAGER.SELECT_GRUZ = 1;
        gameObject.GetComponent<Image>().color = new Color(0f, 1f, 0f, 1f);
        // The destination and name are copied as the localised texts shown on the card.
        CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
        CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
        // TIME and MAX_TIME both receive the unhalved TIME, and the speed bonus travels separately
        // as CARGO_BONUS_SPEED.
        CARGO_MODE.TIME = TIME;
        CARGO_MODE.MAX_TIME = TIME;
        CARGO_MODE.MASSA = CARGO_WEIGHT;
        CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
        CARGO_MODE.MONEY = MONEY_;
        CARGO_MODE.KUZOV = KUZOV_TYPE;
        CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
        CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
        // The category sent on is always 3, whatever value the CATEGORY field holds.
        CARGO_MODE.CARGO_CATERGORY=3;

        // The fragility bonus is always cleared for this card type.
        CARGO_MODE.CARGO_BONUS_XRUPK = 0;
        // The height flag is worked out again from the weight, using the same limit of more than 6
        // as Start. This replaces any value other cards wrote to the shared static while they were
        // being generated.
        if (CARGO_WEIGHT >6)
        {
            CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
        }
        else
        {
            CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
        }
    }
}
