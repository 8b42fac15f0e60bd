/*
 * Generates one random cargo offer for a UI list entry and, when the entry is chosen, copies that
 * offer into the static fields of CARGO_MODE. Start rolls the cargo kind and an optional speed
 * bonus, then fills the text and icons. It gets distance and time either from a fixed table in
 * Start or from GENERATE_DESTANATION, then calls CLOSE_ITEM to lock or reorder the entry by player
 * level. Distance lookups depend on the static values BASE_SERVICE.CURRENT_PLACE,
 * MAP_CHANGER.CURRENT_MAP_SNOW and GAME.LANGUAGE. SELECT_ resets the tint of every object tagged
 * ITEM, highlights this one and pushes its fields out, so it depends on Start having already run.
 */
using UnityEngine;
using UnityEngine.UI;

public class ITEM_9 : MonoBehaviour
{
    /// <summary>
    /// Refilled on every SELECT_ call with all objects tagged ITEM, so entries created or destroyed
    /// since the last selection are handled.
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
    /// Each flag is set to 1 only by the cargo kinds that grant it and otherwise keeps the int
    /// default 0. SELECT_ passes DANGER_BONUS_ACTIVE on, but it derives the height flag it sends
    /// from weight instead of reading HEIGHT_BONUS_ACTIVE.
    /// </summary>
    int HEIGHT_BONUS_ACTIVE, DANGER_BONUS_ACTIVE;
    public GameObject CLOSED;
    public Text CLOSED_text;
    int LEVEL_NEDEED;
    /// <summary>
    /// Cargo kind 0 to 5 rolled in Start. It selects the branch there, is sent on as CARGO_ID by
    /// SELECT_, and decides the fragility bonus, which only kind 1 gets.
    /// </summary>
    int GENERATE_GRUZ;
    public int MONEY_;
    /// <summary>
    /// Used in the pay formula and in the height rule in SELECT_. The kg text adds a display offset
    /// to it, while the tonnage kinds show it unchanged.
    /// </summary>
    int CARGO_WEIGHT;
    int CARGO_KRUPKOST;
    int DESTANATION;
    /// <summary>
    /// KM and TIME are written only by GENERATE_KM_TIME. If no call matches the current place, they
    /// keep their previous values, which is 0 on a fresh component.
    /// </summary>
    int KM;
    int TIME;
    public int CATEGORY;
    int KUZOV_TYPE;
    /// <summary>
    /// Set only when CLOSE_ITEM locks the entry.
    /// </summary>
    public int need_level;

    /// <summary>
    /// Start normalizes this to exactly 0 or 1 before any branch reads it.
    /// </summary>
    int SPEED_BONUS_ACTIVE;
    /// <summary>
    /// Locks the entry behind the CLOSED overlay with a localized message when GAME.PLAYER_LEVEL is
    /// below LEVEL, and makes its Button non-interactive. Otherwise it moves the entry to the top
    /// of its parent.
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
            gameObject.GetComponent<Button>().interactable = false;
            // Locked entries go to sibling index LEVEL + 1, so entries that need a higher level
            // sit further down. For example, a tank that needs level 12 is moved to index 13.
            gameObject.transform.SetSiblingIndex(LEVEL + 1);
        }
        else
        {
            // Each unlocked entry moves itself to the top, so among unlocked entries the one whose
            // Start ran last ends up first.
            gameObject.transform.SetAsFirstSibling();
        }
    }
    /// <summary>
    /// Runs once per entry. It draws every random value, fills all UI text and finishes with
    /// CLOSE_ITEM, so SELECT_ only reads values prepared here.
    /// </summary>
    void Start()
    {
        // All four bonus icons start dimmed to 10% alpha. The branch that runs below raises only
        // the icons it grants to full alpha.
        CARGO_HEIGHT.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_DANGER.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_XRUPK.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        // Uses the same unselected tint that SELECT_ applies to every ITEM entry, so a fresh entry
        // looks like a deselected one.
        gameObject.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        CLOSED.SetActive(false);
        LEVEL_NEDEED = Random.Range(0, 3);
        // The int overload of Random.Range excludes its upper bound, so this gives 0 to 5. Each
        // value has its own if-block below, and exactly one of them runs.
        GENERATE_GRUZ = Random.Range(0, 6);

        // Gives a 1 in 6 chance of the speed bonus. Only a roll of 1 from 0..5 lights the icon,
        // and every other roll is collapsed to 0.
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
        // Kind 0 always has the same fixed destination, so it skips GENERATE_DESTANATION and looks
        // up its distance here directly.
        if (GENERATE_GRUZ == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_DESTANATION.text = "Военная база \"Заря\"";
            }
            else
            {
                CARGO_DESTANATION.text = "Military base";
            }
            // Each call writes only when its first argument equals BASE_SERVICE.CURRENT_PLACE. The
            // places in the row are distinct, so at most one call sets KM and TIME. From places 7,
            // 8, 11 or 12 none of them fires.
            GENERATE_KM_TIME(1, 20); GENERATE_KM_TIME(2, 14); GENERATE_KM_TIME(3, 15);
            GENERATE_KM_TIME(4, 6); GENERATE_KM_TIME(5, 34); GENERATE_KM_TIME(6, 20);
            GENERATE_KM_TIME(9, 22); GENERATE_KM_TIME(10, 25);
            // Destroy only takes effect at the end of the frame, so the rest of this branch still
            // runs and fills the entry before it disappears. On a snow map this cargo is never
            // offered.
            if (MAP_CHANGER.CURRENT_MAP_SNOW)
            {
                Destroy(gameObject);
            }
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;
            // With int arguments the upper bound is excluded, so this always yields 2.
            CARGO_WEIGHT = Random.Range(2, 3);
            CARGO_DANGER.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            DANGER_BONUS_ACTIVE = 1;
            // Pay is the base plus -2000..1999, plus 200 per weight unit, plus 100 per km. For
            // example, a roll of 500 with weight 2 and KM 20 gives 11500 + 400 + 2000 = 13900.
            MONEY_ = 11000 + Random.Range(-2000, 2000);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            // With the speed bonus, the shown time is halved by integer division, so TIME 21 shows
            // "10:00". The TIME field itself is not halved, and SELECT_ sends that full value.
            if (SPEED_BONUS_ACTIVE == 1)
            {
                
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                
                CARGO_TIME.text = TIME + ":00";
            }
            CARGO_KRUPKOST = 70;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_NAME.text = "Боеприпасы";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "70 %";
                // The shown mass adds 700..899 to the stored weight and is rolled only for
                // display. Only CARGO_WEIGHT reaches CARGO_MODE.
                CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(700, 900)) + " кг";
                CARGO_KM.text = (KM) + " км";
            }
            else
            {
                CARGO_NAME.text = "Ammunition";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "70 %";
                CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(700, 900)) + " kg";
                CARGO_KM.text = (KM) + " km";
            }
            KUZOV_TYPE = 1;
            // The level gate runs last, after all fields and text are set, so a locked entry still
            // holds a complete offer.
            CLOSE_ITEM(8);
        }
        // Statue: the snow check comes before the destination roll, and the fragility icon lit
        // here is also set by SELECT_ for kind 1.
        if (GENERATE_GRUZ == 1)
        {
            if (MAP_CHANGER.CURRENT_MAP_SNOW)
            {
                Destroy(gameObject);
            }
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;
            CARGO_XRUPK.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            CARGO_WEIGHT = 4;
            MONEY_ = 12000 + Random.Range(-2000, 2000);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 95;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                
                CARGO_TIME.text = TIME + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_NAME.text = "Статуя";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "95 %";
                // Fixed display mass of 4 + 850 = 854 kg.
                CARGO_MASSA.text = (CARGO_WEIGHT + 850) + " кг";
                CARGO_KM.text = (KM) + " км";
            }
            else
            {
                CARGO_NAME.text = "Statue";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "95 %";
                CARGO_MASSA.text = (CARGO_WEIGHT + 850) + " kg";
                CARGO_KM.text = (KM) + " km";
            }
            KUZOV_TYPE = 1;
            CLOSE_ITEM(9);

            
        }
        // Pyrotechnics has no snow check, so it can appear on either map. Random.Range(1, 2)
        // always gives weight 1.
        if (GENERATE_GRUZ == 2)
        {

            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;
            CARGO_DANGER.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            CARGO_WEIGHT = Random.Range(1, 2);
            DANGER_BONUS_ACTIVE = 1;
            MONEY_ = 13000 + Random.Range(-2000, 2000);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 65;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                
                CARGO_TIME.text = TIME + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_NAME.text = "Пиротехника";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "65 %";
                CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(650, 750)) + " кг";
                CARGO_KM.text = (KM) + " км";
            }
            else
            {
                CARGO_NAME.text = "Pyrotechnics";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "65 %";
                CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(650, 750)) + " kg";
                CARGO_KM.text = (KM) + " km";
            }
            KUZOV_TYPE = 1;
            CLOSE_ITEM(10);

            
        }
        // Vaccine grants no bonus icon beyond the shared speed roll. Its weight is always 1, as in
        // kind 2.
        if (GENERATE_GRUZ == 3)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;
            CARGO_WEIGHT = Random.Range(1, 2);
            MONEY_ = 14000 + Random.Range(-2000, 2000);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 65;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                
                CARGO_TIME.text = TIME + ":00";
            }

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_NAME.text = "Вакцина";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "65 %";
                CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(650, 750)) + " кг";
                CARGO_KM.text = (KM) + " км";
            }
            else
            {
                CARGO_NAME.text = "Vaccine";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "65 %";
                CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(650, 750)) + " kg";
                CARGO_KM.text = (KM) + " km";
            }
            KUZOV_TYPE = 4;
            CLOSE_ITEM(11);
        }
        // Tank uses the same fixed destination and distance table as kind 0, and is also removed
        // on snow maps.
        if (GENERATE_GRUZ == 4)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_DESTANATION.text = "Военная база \"Заря\"";
            }
            else
            {
                CARGO_DESTANATION.text = "Military base";
            }
            GENERATE_KM_TIME(1, 20); GENERATE_KM_TIME(2, 14); GENERATE_KM_TIME(3, 15);
            GENERATE_KM_TIME(4, 6); GENERATE_KM_TIME(5, 34); GENERATE_KM_TIME(6, 20);
            GENERATE_KM_TIME(9, 22); GENERATE_KM_TIME(10, 25);
            if (MAP_CHANGER.CURRENT_MAP_SNOW)
            {
                Destroy(gameObject);
            }
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;
            CARGO_WEIGHT = 9;
            HEIGHT_BONUS_ACTIVE = 1;
            // Writes the shared height flag when the offer is generated, before any selection.
            // SELECT_ later overwrites it based on the weight of whichever entry is chosen.
            CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
            CARGO_HEIGHT.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            MONEY_ = 15000 + Random.Range(-2000, 2000);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 35;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                
                CARGO_TIME.text = TIME + ":00";
            }
            KUZOV_TYPE = 4;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_NAME.text = "Танк";
                // Tonnage kinds show the raw weight in tons instead of adding a kg offset.
                CARGO_MASSA.text = (CARGO_WEIGHT) + " тонн";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "35 %";
                CARGO_KM.text = (KM) + " км";
            }
            else
            {
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_NAME.text = "Tank";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "35 %";
                CARGO_KM.text = (KM) + " km";
            }
            CLOSE_ITEM(12);
        }
        // Industrial drill kind: like the tank it weighs 9 and lights the height icon, but it
        // rolls its destination, so it can appear on snow maps.
        if (GENERATE_GRUZ == 5)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;
            CARGO_WEIGHT = 9;
            HEIGHT_BONUS_ACTIVE = 1;
            CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
            CARGO_HEIGHT.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            MONEY_ = 16000 + Random.Range(-2000, 2000);
            MONEY_ = MONEY_ + CARGO_WEIGHT * 200 + KM * 100;
            CARGO_KRUPKOST = 25;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                
                CARGO_TIME.text = TIME + ":00";
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_NAME.text = "Пром. бур";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_MASSA.text = (CARGO_WEIGHT) + " тонн";
                CARGO_KM.text = (KM) + " км";
            }
            else
            {
                CARGO_NAME.text = "Prom. drill";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_MASSA.text = (CARGO_WEIGHT) + " tons";
                CARGO_KM.text = (KM) + " km";
            }
            KUZOV_TYPE = 2;
            CLOSE_ITEM(13);
        }
        
    }
    /// <summary>
    /// Sets KM and TIME only if the caller's place matches the current one. TIME is KM plus an
    /// offset of -2..+2, because the upper bound 3 is excluded. For example, KM_ 14 gives TIME 12
    /// to 16.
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
    /// Picks a destination, writes its localized name into CARGO_DESTANATION and fills KM and TIME
    /// through GENERATE_KM_TIME calls for the current starting place.
    /// </summary>
    public void GENERATE_DESTANATION()
    {
        DESTANATION = Random.Range(1, 13);
        // If the roll equals the current place, this calls itself to roll again and then schedules
        // this entry for destruction. Afterwards the outer call continues with the DESTANATION
        // value the inner call left, so that destination's branch can run a second time and
        // re-roll TIME.
        if(DESTANATION == BASE_SERVICE.CURRENT_PLACE)
        {
            GENERATE_DESTANATION();
            Destroy(gameObject);
        }
        // The extra CURRENT_PLACE != DESTANATION test in each condition repeats the check above.
        // Using & on bools evaluates both sides, with the same result as && but without
        // short-circuiting.
        if (!MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            // Each table lists distances from the starting places it knows (mostly 1 to 6, 9 and
            // 10). From a place it does not list, KM and TIME keep their previous values.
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
                GENERATE_KM_TIME(2, 18); GENERATE_KM_TIME(3, 9); GENERATE_KM_TIME(4, 14);
                GENERATE_KM_TIME(5, 16); GENERATE_KM_TIME(6, 6); GENERATE_KM_TIME(9, 21);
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
                GENERATE_KM_TIME(1, 18); GENERATE_KM_TIME(3, 9); GENERATE_KM_TIME(4, 12);
                GENERATE_KM_TIME(5, 25); GENERATE_KM_TIME(6, 22); GENERATE_KM_TIME(9, 8);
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
                GENERATE_KM_TIME(1, 8); GENERATE_KM_TIME(2, 10); GENERATE_KM_TIME(4, 10);
                GENERATE_KM_TIME(5, 19); GENERATE_KM_TIME(6, 13); GENERATE_KM_TIME(9, 14);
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
                GENERATE_KM_TIME(1, 14); GENERATE_KM_TIME(2, 13); GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(5, 28); GENERATE_KM_TIME(6, 14); GENERATE_KM_TIME(9, 20);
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
                GENERATE_KM_TIME(1, 16); GENERATE_KM_TIME(2, 25); GENERATE_KM_TIME(3, 18);
                GENERATE_KM_TIME(4, 28); GENERATE_KM_TIME(6, 21); GENERATE_KM_TIME(9, 24);
                // The sea port is the only destination with an entry for starting place 12.
                GENERATE_KM_TIME(10, 11); GENERATE_KM_TIME(12, 24);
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
                GENERATE_KM_TIME(1, 7); GENERATE_KM_TIME(2, 22); GENERATE_KM_TIME(3, 13);
                GENERATE_KM_TIME(4, 14); GENERATE_KM_TIME(5, 21); GENERATE_KM_TIME(9, 27);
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
                // Same distance table as the fixed military-base kinds in Start.
                GENERATE_KM_TIME(1, 20); GENERATE_KM_TIME(2, 14); GENERATE_KM_TIME(3, 15);
                GENERATE_KM_TIME(4, 6); GENERATE_KM_TIME(5, 34); GENERATE_KM_TIME(6, 20);
                GENERATE_KM_TIME(9, 22); GENERATE_KM_TIME(10, 25);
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
                GENERATE_KM_TIME(1, 8); GENERATE_KM_TIME(2, 16); GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(4, 7); GENERATE_KM_TIME(5, 24); GENERATE_KM_TIME(6, 7);
                GENERATE_KM_TIME(9, 23); GENERATE_KM_TIME(10, 18);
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
                GENERATE_KM_TIME(1, 7); GENERATE_KM_TIME(2, 9); GENERATE_KM_TIME(3, 14);
                GENERATE_KM_TIME(4, 20); GENERATE_KM_TIME(5, 24); GENERATE_KM_TIME(6, 27);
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
                GENERATE_KM_TIME(1, 12); GENERATE_KM_TIME(2, 14); GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(4, 20); GENERATE_KM_TIME(5, 11); GENERATE_KM_TIME(6, 19);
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
                GENERATE_KM_TIME(1, 12); GENERATE_KM_TIME(2, 9); GENERATE_KM_TIME(3, 6);
                GENERATE_KM_TIME(4, 4); GENERATE_KM_TIME(5, 14); GENERATE_KM_TIME(6, 14);
                GENERATE_KM_TIME(9, 16); GENERATE_KM_TIME(10, 16);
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
                GENERATE_KM_TIME(1, 10); GENERATE_KM_TIME(2, 11); GENERATE_KM_TIME(3, 6);
                GENERATE_KM_TIME(4, 16); GENERATE_KM_TIME(5, 24); GENERATE_KM_TIME(6, 16);
                GENERATE_KM_TIME(9, 12); GENERATE_KM_TIME(10, 4);
            }
        }
        // On a snow map the 1..12 roll and its match check above still happen, and can still
        // destroy the entry. The value is then replaced by a 0..5 roll.
        if (MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            DESTANATION = Random.Range(0, 6);
            if(DESTANATION == 0)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_DESTANATION.text = "с. Приморское";
                }
                else
                {
                    CARGO_DESTANATION.text = "Seaside village";
                }
                // Snow distances apply only when CURRENT_PLACE is 99. From any other place, KM and
                // TIME stay unset.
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
                GENERATE_KM_TIME(99, 10);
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
    /// Makes this entry the chosen cargo. It deselects the others, highlights this one green and
    /// copies its generated fields into CARGO_MODE statics. Calling it again on another entry
    /// overwrites all of them.
    /// </summary>
    public void SELECT_()
    {
        // PlayClipAtPoint plays the clip from a temporary source at the main camera's position
        // instead of from this entry.
        AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
        // Every ITEM-tagged entry, including this one, is reset to the unselected tint before this
        // entry is turned green, so only one entry stays highlighted.
        GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach(GameObject GR in GRUZ)
        {
            GR.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        }
        // Flags that a cargo has been chosen. Every entry writes the same value 1.
        CARGO_MANAGER.SELECT_GRUZ = 1;
        gameObject.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        // Only kind 1 gets the fragility bonus. Any other selection clears the shared flag and
        // dims this entry's icon.
        if (GENERATE_GRUZ == 1)
        {
            CARGO_MODE.CARGO_BONUS_XRUPK = 1;
            CARGO_XRUPK.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }
        else
        {
            CARGO_MODE.CARGO_BONUS_XRUPK = 0;
            CARGO_XRUPK.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        }
        // Copies the displayed text, so the destination and name reach CARGO_MODE in the current
        // language.
        CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
        CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
        // TIME and MAX_TIME both receive the same full, unhalved time.
        CARGO_MODE.TIME = TIME;
        CARGO_MODE.MAX_TIME = TIME;
        CARGO_MODE.MASSA = CARGO_WEIGHT;
        CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
        CARGO_MODE.MONEY = MONEY_;
        CARGO_MODE.KUZOV = KUZOV_TYPE;
        CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
        CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
        // Category is always sent as the constant 10. The public CATEGORY field is not read here.
        CARGO_MODE.CARGO_CATERGORY = 10;
        CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
        // The height bonus follows weight. Only kinds 4 and 5, each with weight 9, exceed 6, which
        // matches the icons lit in Start.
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
