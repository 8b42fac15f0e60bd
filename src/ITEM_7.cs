/*
 * Builds one randomly generated cargo offer in a list of offers and, when the player picks it,
 * copies its terms into the static fields of CARGO_MODE. Start rolls a cargo kind from 0 to 7, a
 * one-in-six speed bonus and a destination. It then fills the offer's texts in Russian or English
 * according to GAME.LANGUAGE, and prices the offer from a base for each kind plus a random spread,
 * weight and distance. GENERATE_DESTANATION chooses the target from the current map and
 * BASE_SERVICE.CURRENT_PLACE and sets KM and TIME through GENERATE_KM_TIME, so it must run before
 * the lines that read them. CLOSE_ITEM locks the offer behind a driving level and reorders it
 * among its siblings, and SELECT_ highlights this offer and publishes its values.
 */
using UnityEngine;
using UnityEngine.UI;

public class ITEM_7 : MonoBehaviour
{
    /// <summary>
    /// Refilled on each SELECT_ call with every object tagged ITEM, so that all of them can be
    /// reset to the unselected colour.
    /// </summary>
    GameObject[] GRUZ;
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
    /// Nothing in this class assigns these two, so they keep 0, and SELECT_ sends 0 as the danger
    /// bonus.
    /// </summary>
    int HEIGHT_BONUS_ACTIVE;
    int DANGER_BONUS_ACTIVE;


    public GameObject CLOSED;
    public Text CLOSED_text;
    int LEVEL_NEDEED;


    /// <summary>
    /// Cargo kind, 0 to 7. It decides the sprite, base price, fragility and required level, and
    /// SELECT_ passes it on as CARGO_ID.
    /// </summary>
    int GENERATE_GRUZ;

    public int MONEY_;
    /// <summary>
    /// Weight factor used in the price (200 per unit) and sent as MASSA. It is not the mass shown
    /// in CARGO_MASSA.
    /// </summary>
    int CARGO_WEIGHT;
    /// <summary>
    /// Fragility percentage. The matching "NN %" text is written separately in each case, so a
    /// change must be made in both places.
    /// </summary>
    int CARGO_KRUPKOST;

    

    /// <summary>
    /// Destination index. It runs 1 to 12 on the normal map and 0 to 5 on the snow map.
    /// </summary>
    int DESTANATION;
    /// <summary>
    /// KM and TIME are written only by GENERATE_KM_TIME and only on a place match. If no entry
    /// matches, they keep their previous values, which are 0 on a fresh component.
    /// </summary>
    int KM;
    int TIME;
    public int CATEGORY;

    /// <summary>
    /// Body type sent to CARGO_MODE.KUZOV. Every cargo kind in Start sets it to 2.
    /// </summary>
    int KUZOV_TYPE;
    /// <summary>
    /// Set only when the offer is locked, and it then holds the required level.
    /// </summary>
    public int need_level;

    /// <summary>
    /// Normalised to 0 or 1 in Start. When it is 1, the displayed time is halved and the speed icon
    /// is shown at full opacity.
    /// </summary>
    int SPEED_BONUS_ACTIVE;
    /// <summary>
    /// Locks the offer when GAME.PLAYER_LEVEL is below LEVEL. Locking shows the CLOSED overlay with
    /// the required level in the current language and disables clicks. Either way the offer is
    /// moved in the sibling order of its parent.
    /// </summary>
    public void CLOSE_ITEM(int LEVEL)
    {
        if (GAME.PLAYER_LEVEL < LEVEL)
        {
            need_level = LEVEL;
            CLOSED.SetActive(true);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CLOSED_text.text = "Необходим " + (LEVEL) + " уровень вождения!";
            }
            else
            {
                CLOSED_text.text = "Required " + (LEVEL )+ " driving level!";
            }
            // Turns off the Button on this object, so the locked offer no longer reacts to clicks.
            this.gameObject.GetComponent<Button>().interactable = false;
            // Places locked offers by their required level. For example, level 6 goes to index 7
            // and level 12 to index 13, so offers needing higher levels sit further down.
            this.gameObject.transform.SetSiblingIndex(LEVEL + 1);
        }
        else
        {
            // Unlocked offers jump to the top. Offers unlocked later in the frame therefore end up
            // above those unlocked earlier.
            this.gameObject.transform.SetAsFirstSibling();
        }
    }

    /// <summary>
    /// Generates the whole offer once, when the object starts. Each of the eight kind blocks
    /// repeats the same steps with its own constants: destination, sprite, weight, price,
    /// fragility, time text, localized texts, body type and level lock.
    /// </summary>
    void Start()
    {
        // Dims all four bonus icons to 10% alpha. Only the speed icon is raised to full opacity,
        // and only when that bonus is rolled.
        CARGO_HEIGHT.GetComponent<Image>().color = new Color(1, 1, 1,0.1f);
        CARGO_DANGER.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_XRUPK.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);


        // The default translucent grey. SELECT_ also applies this colour to every ITEM to clear an
        // earlier selection.
        this.gameObject.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        CLOSED.SetActive(false);

        LEVEL_NEDEED = Random.Range(0, 3);

        // Integer Random.Range excludes its maximum, so the kind is 0 to 7, and exactly one of the
        // blocks below runs.
        GENERATE_GRUZ = Random.Range(0, 8);


        // Gives 0 to 5, and only 1 turns the bonus on, so roughly one offer in six gets it. The
        // branch below collapses all other values to 0.
        SPEED_BONUS_ACTIVE = Random.Range(0, 6);

        
        if (SPEED_BONUS_ACTIVE == 1)
        {
            CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            SPEED_BONUS_ACTIVE = 1;
        }
        else
        {
            SPEED_BONUS_ACTIVE = 0;
        }


        // Rabbits: fragility 40, base price 8000 ± 1000, requires level 6.
        if (GENERATE_GRUZ == 0)
        {
            // Must come first, because the price line reads KM and the time text reads TIME, and
            // both are set here.
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;
            // The integer maximum is exclusive, so this is always 1, and the weight adds 200 to
            // the price.
            CARGO_WEIGHT = Random.Range(1, 2);
            // The offset is drawn from -1000 to 999, so before the other terms the base lies
            // between 7000 and 8999.
            MONEY_ = 8000 + Random.Range(-100*10, 100*10);
            // Worked example: an offset of 300, weight 1 and KM 9 give 8000 + 300 + 200 + 900 =
            // 9400.
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 40;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                // Integer division: a TIME of 9 displays as "4:00". TIME itself is left unchanged,
                // and SELECT_ sends that full value on.
                CARGO_TIME.text =((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME) + ":00";
            }


            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "40 %";
                CARGO_NAME.text = "Кролики";
                // The two ints are added before the unit is appended. For example, weight 1 plus a
                // roll of 180 shows "181 кг". This displayed mass is separate from CARGO_WEIGHT.
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(100, 250) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "40 %";
                CARGO_NAME.text = "Rabbits";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(100, 250) + " kg";
                CARGO_KM.text = KM + " km";
            }


            KUZOV_TYPE = 2;
            // Required level is kind-specific: 6 for kinds 0 and 1, then 7 to 12 for kinds 2 to 7.
            CLOSE_ITEM(1 + 5);
        }

        // Chickens: fragility 55, base 8500 ± 1200, displayed mass 51 to 150 kg, level 6.
        if (GENERATE_GRUZ == 1)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;
            CARGO_WEIGHT = Random.Range(1, 2);
            MONEY_ = 8500 + Random.Range(-100 * 12, 100 * 12);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 55;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = ((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME) + ":00";
            }


            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "55 %";
                CARGO_NAME.text = "Курицы";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(50 , 150) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "55 %";
                CARGO_NAME.text = "Chicken";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(50, 150) + " kg";
                CARGO_KM.text = KM + " km";
            }

            KUZOV_TYPE = 2;
            CLOSE_ITEM(1 + 5);

        }


        // Sheep: fragility 35, base 9000 ± 1300, level 7.
        if (GENERATE_GRUZ == 2)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;
            CARGO_WEIGHT = Random.Range(1, 2);
            MONEY_ = 9000 + Random.Range(-100 * 13, 100 * 13);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = ((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME )+ ":00";
            }

            CARGO_KRUPKOST = 35;

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "35 %";
                CARGO_NAME.text = "Овцы";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(500, 700) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "35 %";
                CARGO_NAME.text = "Sheeps";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(500, 700) + " kg";
                CARGO_KM.text = KM + " km";
            }


            KUZOV_TYPE = 2;
            CLOSE_ITEM(2 + 5);
        }


        // Goats: fragility 30, base 10000 ± 1400, level 8.
        if (GENERATE_GRUZ == 3)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;
            CARGO_WEIGHT = Random.Range(1, 2);
            MONEY_ = 10000 + Random.Range(-100 * 14, 100 * 14);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 30;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = ((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME) + ":00";
            }


            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "30 %";
                CARGO_NAME.text = "Козы";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(250, 550) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "30 %";
                CARGO_NAME.text = "Goats";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(250, 550) + " kg";
                CARGO_KM.text = KM + " km";
            }


            KUZOV_TYPE = 2;
            CLOSE_ITEM(3 + 5);
        }

        // Cows: the first kind with weight 2, adding 400 to the price. Base 11000 ± 1600, level 9.
        if (GENERATE_GRUZ == 4)
        {
            GENERATE_DESTANATION();
            // Range (2, 3) yields only 2.
            CARGO_WEIGHT = Random.Range(2, 3);
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;
            MONEY_ = 11000 + Random.Range(-100 * 16, 100 * 16);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 25;

            // Here the texts are written before the time text. The order is harmless, because both
            // read only values already set above.
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(600, 900) + " кг";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_NAME.text = "Коровы";
                CARGO_KM.text = KM + " км";

            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(600, 900) + " kg";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_NAME.text = "Cows";
                CARGO_KM.text = KM + " km";
            }



            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = ((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME) + ":00";
            }

            KUZOV_TYPE = 2;
            CLOSE_ITEM(4 + 5);
        }

        // Reindeer: weight 1 or 2, fragility 20, base 12000 ± 1800, level 10.
        if (GENERATE_GRUZ == 5)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;
            CARGO_WEIGHT = Random.Range(1, 3);
            MONEY_ = 12000 + Random.Range(-100 * 18, 100 * 18);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 20;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = ((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME) + ":00";
            }


            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "20 %";
                CARGO_NAME.text = "Олени";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(400, 750) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "20 %";
                CARGO_NAME.text = "Reindeer";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(400, 750) + " kg";
                CARGO_KM.text = KM + " km";
            }


            KUZOV_TYPE = 2;
            CLOSE_ITEM(5 + 5);
        }

        // Wolves: weight 1 or 2, fragility 60 (the highest), base 13000 ± 1900, level 11.
        if (GENERATE_GRUZ == 6)
        {
            GENERATE_DESTANATION();
            CARGO_WEIGHT = Random.Range(1, 3);
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;
            MONEY_ = 13000 + Random.Range(-100 * 19, 100 * 19);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 60;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = ((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME) + ":00";
            }

            KUZOV_TYPE = 2;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(100, 250) + " кг";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "60 %";
                CARGO_NAME.text = "Волки";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(100, 250) + " kg";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "60 %";
                CARGO_NAME.text = "Wolves";
                CARGO_KM.text = KM + " km";
            }
            CLOSE_ITEM(6 + 5);
        }


        // Bears: fragility 20, base 14000 ± 2000, level 12.
        if (GENERATE_GRUZ == 7)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;
            // Always 5, so the weight adds 1000 to the price.
            CARGO_WEIGHT = Random.Range(5, 6);
            MONEY_ = 14000 + Random.Range(-100 * 20, 100 * 20);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 20;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = ((TIME / 2) + ":00");
            }
            else
            {
                CARGO_TIME.text = (TIME) + ":00";
            }


            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "20 %";
                CARGO_NAME.text = "Медведи";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(300, 500) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "20 %";
                CARGO_NAME.text = "Bears";
                CARGO_MASSA.text = CARGO_WEIGHT + Random.Range(300, 500) + " kg";
                CARGO_KM.text = KM + " km";
            }

            KUZOV_TYPE = 2;
            CLOSE_ITEM(7 + 5);
        }

    }


    /// <summary>
    /// Called once for each possible starting place with that place's distance. Only the call whose
    /// CUR_PLACE equals BASE_SERVICE.CURRENT_PLACE writes KM and TIME, and the others do nothing.
    /// </summary>
    public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
    {
        if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
        {
            KM = KM_;
            // Random.Range(-2, 3) gives -2 to 2. A distance of 18 therefore yields a TIME from 16
            // to 20.
            TIME = KM_ + Random.Range(-2, 3);
        }
    }

    /// <summary>
    /// Picks a destination and writes its localized name into CARGO_DESTANATION. It then sets KM
    /// and TIME from a hand-written distance table keyed by the current place.
    /// </summary>
    public void GENERATE_DESTANATION()
    {
        // Gives 1 to 12. On the snow map this roll only matters for the reroll check below,
        // because the snow branch replaces it.
        DESTANATION = Random.Range(1, 13);
        // When the roll hits the current place, the method calls itself to reroll and fill the
        // texts for a new target. It then destroys this offer's GameObject. Unity carries out
        // Destroy after the current frame's update, so the rest of this method and of Start still
        // run.
        if (DESTANATION == BASE_SERVICE.CURRENT_PLACE)
        {
            GENERATE_DESTANATION();
            Destroy(this.gameObject);
        }

        // Each destination block lists distances from a set of starting places. Starting places
        // missing from a block leave KM and TIME untouched.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
        {
            // The non-short-circuit & evaluates both tests. The second one skips the block
            // whenever the destination equals the current place.
            if (DESTANATION == 1 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if(GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "с.Нижнегорское";
                }
                else
                {
                    CARGO_DESTANATION.text = "v. Nizhnegorskoye";
                }
                // Example: with the current place 3, only the (3, 9) call matches, giving KM 9 and
                // TIME between 7 and 11.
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
                    CARGO_DESTANATION.text = "Месторождение " + '"' + "Северное" + '"';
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
                // The Sea port is the only destination with an entry for starting place 12.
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
                    CARGO_DESTANATION.text = "Военная база " + '"' + "Заря" + '"';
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
                    CARGO_DESTANATION.text = "Карьер " + '"' + "Дружба" + '"';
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
                    CARGO_DESTANATION.text = "Леспромхоз " + '"' + "Южный" + '"';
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
                    CARGO_DESTANATION.text = "Леспромхоз " + '"' + "Восточный" + '"';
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

        // The snow map uses its own six destinations and rerolls DESTANATION, discarding the 1 to
        // 12 value.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
        {
            // Gives 0 to 5, each mapped to one name below.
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
                // Every snow entry passes 99 as the place, so KM and TIME change only when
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
                    CARGO_DESTANATION.text = "Месторождение " + '"' + "Русское" + '"';
                }
                else
                {
                    CARGO_DESTANATION.text = "OilField " + '"' + " Russian" + '"';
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
    /// Runs when the player chooses this offer. It plays the select sound, recolours the list so
    /// that only this offer is highlighted, and copies the offer's values into CARGO_MODE's static
    /// fields.
    /// </summary>
    public void SELECT_()
    {
        // Plays the clip at the main camera's position.
        AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
        // FindGameObjectsWithTag returns only active objects. Each one found is reset to the
        // default grey before this offer turns green.
        GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach (GameObject WHITE in GRUZ)
        {
            WHITE.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        }

        // Marks for CARGO_MANAGER that a cargo is now chosen.
        CARGO_MANAGER.SELECT_GRUZ = 1;
        this.gameObject.GetComponent<Image>().color = new Color(0f, 1f, 0, 1f);
        // Destination and name are taken from the displayed texts, so they are in whichever
        // language was active when Start ran.
        CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
        CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
        // Both TIME and MAX_TIME receive the full TIME, not the halved value shown when the speed
        // bonus is active.
        CARGO_MODE.TIME = TIME;
        CARGO_MODE.MAX_TIME = TIME;
        // MASSA gets the weight factor (1 to 5), not the kilogram figure shown in CARGO_MASSA.
        CARGO_MODE.MASSA = CARGO_WEIGHT;
        CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
        CARGO_MODE.MONEY = MONEY_;
        CARGO_MODE.KUZOV = KUZOV_TYPE;
        CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
        // 1 when the speed bonus was rolled in Start, otherwise 0.
        CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
        // The category is the constant 8 here. The public CATEGORY field is not used.
        CARGO_MODE.CARGO_CATERGORY = 8;
        

        CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
        CARGO_MODE.CARGO_BONUS_XRUPK = 0;
        // Start sets the weight to at most 5, so for offers generated there the height bonus comes
        // out 0.
        if(CARGO_WEIGHT > 6)
        {
            CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
        }
        else
        {
            CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
        }

    }
}
