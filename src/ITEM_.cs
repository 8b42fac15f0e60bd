/*
 * Builds one randomly generated cargo offer for a list of cargo entries and copies its values into
 * shared cargo state when the player picks it. Start first calls GENERATE_DESTANATION, which reads
 * fixed distances through GENERATE_KM_TIME to set the kilometre and time fields. It then uses
 * those fields to price the cargo, fill in the texts, light the bonus icons and, for the four
 * dearer cargo types, lock the entry behind a driving level with CLOSE_ITEM. SELECT_ later writes
 * this entry's values into the static CARGO_MODE fields and highlights it among every object
 * tagged "ITEM". State shared with other code goes through statics on GAME, BASE_SERVICE,
 * MAP_CHANGER, CARGO_MODE and CARGO_MANAGER.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Each instance is one entry in the cargo list. Its random contents are fixed once in Start and
/// stay the same until the object is gone.
/// </summary>
public class ITEM_ : MonoBehaviour
{

    public AudioClip SELECT_SND;
    /// <summary>
    /// Filled again on each selection with every object tagged "ITEM", so that all entries can be
    /// reset to the unselected colour.
    /// </summary>
    GameObject[] GRUZ;

    public Image CARGO_HEIGHT;
    public Image CARGO_DANGER;
    public Image CARGO_SPEED_TIME;
    public Image CARGO_XRUPK;
    /// <summary>
    /// Sprites for the eight cargo types, chosen by GENERATE_GRUZ values 0 to 7 in that order.
    /// </summary>
    public Sprite CARGO_TEX1, CARGO_TEX2, CARGO_TEX3, CARGO_TEX4, CARGO_TEX5, CARGO_TEX6, CARGO_TEX7,CARGO_TEX8;

    public Image CARGO_IMAGE;
    public Text CARGO_NAME;
    public Text CARGO_MONEY;
    public Text CARGO_MASSA;
    public Text CARGO_XRUPKOST;
    public Text CARGO_DESTANATION;
    public Text CARGO_KM;
    public Text CARGO_TIME;

    public GameObject CLOSED;
    public Text CLOSED_text;
    int LEVEL_NEDEED;

    /// <summary>
    /// GENERATE_GRUZ is the cargo type 0 to 7, CARGO_WEIGHT is 4 to 8 tons, and CARGO_KRUPKOST is
    /// the fragility percent that is also shown as text. KM and TIME come from the distance table
    /// and start at zero.
    /// </summary>
    private int GENERATE_GRUZ, CARGO_WEIGHT, CARGO_KRUPKOST, DESTANATION, KM, TIME, KUZOV_TYPE;
    /// <summary>
    /// MONEY_ is the reward worked out in Start and passed on in SELECT_.
    /// </summary>
    public int MONEY_, CATEGORY;
    /// <summary>
    /// Written by CLOSE_ITEM only when the entry gets locked, so it holds the level that was asked
    /// for.
    /// </summary>
    public int need_level;

    /// <summary>
    /// Both are 0 or 1. SPEED_BONUS_ACTIVE halves the time shown, and HEIGHT_BONUS_ACTIVE marks a
    /// load heavier than 6 tons.
    /// </summary>
    int HEIGHT_BONUS_ACTIVE,SPEED_BONUS_ACTIVE;

    /// <summary>
    /// Locks the entry when the player's driving level is below LEVEL, and otherwise moves it to
    /// the top of its parent's list. Locked entries go lower in the list, and higher levels go
    /// further down.
    /// </summary>
    public void CLOSE_ITEM(int LEVEL)
    {
        // The check is strictly less than, so a player whose level equals LEVEL gets the entry
        // unlocked.
        if (GAME.PLAYER_LEVEL < LEVEL)
        {
            need_level = LEVEL;
            CLOSED.SetActive(true);
            if (GAME.LANGUAGE == "RUSSIAN")
            { CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!"; }
            else
            { CLOSED_text.text = "Required " + LEVEL + " driving level!"; }
            // A non-interactable Button never calls its click handler, so SELECT_ cannot run for a
            // locked entry.
            GetComponent<Button>().interactable = false;
            // The sibling index sets the order among the parent's children. Index 2 for level 1
            // and 3 for level 2 place locked entries below the ones that were moved to the top.
            this.transform.SetSiblingIndex(LEVEL + 1);
        }
        else
        {
            // Only types 4 to 7 call this method, so the cheaper types keep their first position
            // and are not moved.
            this.transform.SetAsFirstSibling();
        }
    }

    /// <summary>
    /// Runs once when the entry becomes active and builds the whole offer. Every cargo branch runs
    /// the same steps: pick a destination, weight, price, time and texts. The branches differ only
    /// in sprite, base price, fragility, names and the level lock.
    /// </summary>
    void Start()
    {
        // The four bonus icons start almost transparent at alpha 0.1. A bonus is shown by setting
        // its icon to full alpha below.
        CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        CARGO_XRUPK.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.1f);
        // This grey at alpha 0.25 is also the unselected colour that SELECT_ gives back to every
        // entry.
        GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        CLOSED.SetActive(false);

        LEVEL_NEDEED = Random.Range(0, 3);
        // Random.Range with int arguments excludes the maximum, so this gives 0 to 7, and each
        // value picks one of the eight branches below.
        GENERATE_GRUZ = Random.Range(0, 8);
        // The range gives 0 to 5 and only 1 counts, so about one offer in six gets the speed
        // bonus. The branches then turn the value into a plain 0 or 1 flag.
        SPEED_BONUS_ACTIVE = Random.Range(0, 6);
        if (SPEED_BONUS_ACTIVE == 1)
        { CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            SPEED_BONUS_ACTIVE = 1;
        }
        else
        {
            SPEED_BONUS_ACTIVE = 0;
        }
        // The branches are separate ifs, but GENERATE_GRUZ holds one value, so exactly one of them
        // runs.
        if (GENERATE_GRUZ == 0)
        {
            // This must come before the price and time lines, because it sets KM and TIME, which
            // they read.
            GENERATE_DESTANATION();
            // Gives 4 to 8 tons. Only 7 or 8 pass the check below.
            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                // This writes a static shared by every entry, so a later entry's Start can leave
                // it set. SELECT_ sets it again from the chosen entry's own weight.
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;

            // Jitter from -200 to 199. Each cargo type uses its own base and jitter range.
            MONEY_ = 1600 + Random.Range(-200, 200);
            // Each ton adds 200 and each kilometre adds 100. For example, sand at 7 tons over 9 km
            // with no jitter gives 1600 + 1400 + 900 = 3900.
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;
            if (GAME.LANGUAGE == "RUSSIAN")
            { CARGO_NAME.text = "Песок";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_XRUPKOST.text = "2 %";
                // Fragility is set inside both language branches here, while the other types set
                // it once before the texts. The result is the same.
                CARGO_KRUPKOST = 2;
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_NAME.text = "Sand";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_XRUPKOST.text = "2 %";
                CARGO_KRUPKOST = 2;
                CARGO_KM.text = KM + " km";
            }
            // Integer division with the time read as hours. For example, TIME 17 shows "8:00" with
            // the speed bonus and "17:00" without it.
            if (SPEED_BONUS_ACTIVE == 1)
            { CARGO_TIME.text = (TIME / 2) + ":00"; }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            // Every cargo type here sets body type 1, which SELECT_ passes on as CARGO_MODE.KUZOV.
            KUZOV_TYPE = 1;
        }
        // Clay: base price 2300 with jitter from -250 to 249, and fragility 5.
        if (GENERATE_GRUZ == 1)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;

            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }

            MONEY_ = 2300 + Random.Range(-250, 250);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;

            CARGO_KRUPKOST = 5;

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
                CARGO_NAME.text = "Глина";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "5 %";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_NAME.text = "Clay";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "5 %";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 1;
        }
        // Broken stone: base price 2400 with jitter from -300 to 299, and fragility 6.
        if (GENERATE_GRUZ == 2)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;

            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }

            MONEY_ = 2400 + Random.Range(-300, 300);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }

            CARGO_KRUPKOST = 6;

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "6 %";
                CARGO_NAME.text = "Щебень";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "6 %";
                CARGO_NAME.text = "Breakstone";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 1;
        }
        // Expanded clay: base price 3000 with jitter from -400 to 399, and fragility 8.
        if (GENERATE_GRUZ == 3)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;

            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }

            MONEY_ = 3000 + Random.Range(-400, 400);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;

            CARGO_KRUPKOST = 8;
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
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "8 %";
                CARGO_NAME.text = "Керамзит";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "8 %";
                CARGO_NAME.text = "Expanded clay";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 1;
        }
        // Gravel: base price 4000 with jitter from -500 to 499, fragility 10, and driving level 1
        // needed.
        if (GENERATE_GRUZ == 4)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;

            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            MONEY_ = 4000 + Random.Range(-500, 500);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;

            CARGO_KRUPKOST = 10;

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
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "10 %";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
                CARGO_NAME.text = "Гравий";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "10 %";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
                CARGO_NAME.text = "Gravel";
            }
            KUZOV_TYPE = 1;
            // Runs after the texts are filled, so a locked entry still shows its cargo details
            // under the CLOSED overlay.
            CLOSE_ITEM(1);
        }
        // Soil: base price 4600 with jitter from -600 to 599, fragility 15, and driving level 1
        // needed.
        if (GENERATE_GRUZ == 5)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;

            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            MONEY_ = 4600 + Random.Range(-600, 600);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;

            CARGO_KRUPKOST = 15;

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
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "15 %";
                CARGO_NAME.text = "Почва";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "15 %";
                CARGO_NAME.text = "Ground";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 1;
            CLOSE_ITEM(1);
        }
        // Coal: base price 5200 with jitter from -700 to 699, fragility 18, and driving level 2
        // needed.
        if (GENERATE_GRUZ == 6)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;

            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            MONEY_ = 5200 + Random.Range(-700, 700);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;

            CARGO_KRUPKOST = 18;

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
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "18 %";
                CARGO_NAME.text = "Уголь";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "18 %";
                CARGO_NAME.text = "Coal";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 1;
            CLOSE_ITEM(2);
        }
        if (GENERATE_GRUZ == 7)
        {
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;

            CARGO_WEIGHT = Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            // Granite has the highest base price: 6000 with jitter from -800 to 799, so it can
            // reach 5200 + 1600 + KM*100 or more.
            MONEY_ = 6000 + Random.Range(-800, 800);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + KM * 100;

            CARGO_KRUPKOST = 20;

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
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "20 %";
                CARGO_NAME.text = "Гранит";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "20 %";
                CARGO_NAME.text = "Granite";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
            KUZOV_TYPE = 1;
            // Granite and coal ask for level 2, the highest lock used in this file.
            CLOSE_ITEM(2);
        }
    }

    /// <summary>
    /// Acts as one cell of a distance table. It sets KM and TIME only when the player's current
    /// place equals CUR_PLACE. Calling it for each starting place therefore leaves only the
    /// matching row's distance in effect.
    /// </summary>
    public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
    {
        // If no call matches the current place, KM and TIME keep their earlier values, which are
        // zero on a fresh entry.
        if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
        {
            KM = KM_;
            // The time is the distance with an offset from -2 to 2. For example, 18 km gives 16 to
            // 20 hours.
            TIME = KM_ + Random.Range(-2, 3);
        }

    }
    /// <summary>
    /// Picks a destination, writes its localized name into CARGO_DESTANATION and sets KM and TIME
    /// from the current place. The summer map has places 1 to 12, and the snow map has six places
    /// reached from the fixed key 99.
    /// </summary>
    public void GENERATE_DESTANATION()
    {
        // The range excludes 13, so this gives 1 to 12.
        DESTANATION = Random.Range(1, 13);
        // A roll equal to the current place makes a recursive call for a new roll, which updates
        // the shared DESTANATION field.
        if (DESTANATION == BASE_SERVICE.CURRENT_PLACE)
        {
            GENERATE_DESTANATION();
            // Unity's Destroy removes the object at the end of the frame, so the rest of Start
            // still runs on this entry first.
            Destroy(this.gameObject);
        }
        // Without snow, each destination block lists distances from the starting places it
        // supports. Places missing from a block leave KM and TIME unchanged.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
        {
            // The non-short-circuit & is a logical AND on two bools here, so both sides are
            // evaluated and the result matches &&.
            if (DESTANATION == 1 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "с.Нижнегорское"; }
                else
                { CARGO_DESTANATION.text = "v. Nizhnegorskoye"; }

                // Pairs of (starting place, km). For example, standing at place 3 and sending to
                // place 1 gives KM 9.
                GENERATE_KM_TIME(2, 18);
                GENERATE_KM_TIME(3, 9);
                GENERATE_KM_TIME(4, 14);
                GENERATE_KM_TIME(5, 16);
                GENERATE_KM_TIME(6, 6);
                GENERATE_KM_TIME(9, 21);
                GENERATE_KM_TIME(10, 12);

            }
            if (DESTANATION == 2 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "г. Южный"; }
                else
                { CARGO_DESTANATION.text = "South city"; }
                GENERATE_KM_TIME(1, 18);
                GENERATE_KM_TIME(3, 9);
                GENERATE_KM_TIME(4, 12);
                GENERATE_KM_TIME(5, 25);
                GENERATE_KM_TIME(6, 22);
                GENERATE_KM_TIME(9, 8);
                GENERATE_KM_TIME(10, 15);

            }
            if (DESTANATION == 3 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "г. Озерск"; }
                else
                { CARGO_DESTANATION.text = "Ozersk city"; }
                GENERATE_KM_TIME(1, 8);
                GENERATE_KM_TIME(2, 10);
                GENERATE_KM_TIME(4, 10);
                GENERATE_KM_TIME(5, 19);
                GENERATE_KM_TIME(6, 13);
                GENERATE_KM_TIME(9, 14);
                GENERATE_KM_TIME(10, 10);
            }
            if (DESTANATION == 4 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Месторождение \"Северное\""; }
                else
                { CARGO_DESTANATION.text = "North oilfield"; }
                GENERATE_KM_TIME(1, 14);
                GENERATE_KM_TIME(2, 13);
                GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(5, 28);
                GENERATE_KM_TIME(6, 14);
                GENERATE_KM_TIME(9, 20);
                GENERATE_KM_TIME(10, 20);
            }
            if (DESTANATION == 5 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Морской порт"; }
                else
                { CARGO_DESTANATION.text = "Sea port"; }
                GENERATE_KM_TIME(1, 16);
                GENERATE_KM_TIME(2, 25);
                GENERATE_KM_TIME(3, 18);
                GENERATE_KM_TIME(4, 28);
                GENERATE_KM_TIME(6, 21);
                GENERATE_KM_TIME(9, 24);
                GENERATE_KM_TIME(10, 11);
                // Only the sea port block has a distance from place 12.
                GENERATE_KM_TIME(12, 24);
            }
            if (DESTANATION == 6 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Медвежья гора"; }
                else
                { CARGO_DESTANATION.text = "Bear mountain"; }
                GENERATE_KM_TIME(1, 7);
                GENERATE_KM_TIME(2, 22);
                GENERATE_KM_TIME(3, 13);
                GENERATE_KM_TIME(4, 14);
                GENERATE_KM_TIME(5, 21);
                GENERATE_KM_TIME(9, 27);
                GENERATE_KM_TIME(10, 19);
            }
            if (DESTANATION == 7 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Военная база \"Заря\""; }
                else
                { CARGO_DESTANATION.text = "Military base"; }
                GENERATE_KM_TIME(1, 20);
                GENERATE_KM_TIME(2, 14);
                GENERATE_KM_TIME(3, 15);
                GENERATE_KM_TIME(4, 6);
                GENERATE_KM_TIME(5, 34);
                GENERATE_KM_TIME(6, 20);
                GENERATE_KM_TIME(9, 22);
                GENERATE_KM_TIME(10, 25);
            }
            if (DESTANATION == 8 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "д. Лесная роща"; }
                else
                { CARGO_DESTANATION.text = "v. Forest grove"; }
                GENERATE_KM_TIME(1, 8);
                GENERATE_KM_TIME(2, 16);
                GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(4, 7);
                GENERATE_KM_TIME(5, 24);
                GENERATE_KM_TIME(6, 7);
                GENERATE_KM_TIME(9, 23);
                GENERATE_KM_TIME(10, 18);
            }
            // The English name shown for this quarry destination is "Career".
            if (DESTANATION == 9 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Карьер \"Дружба\""; }
                else
                { CARGO_DESTANATION.text = "Career"; }
                GENERATE_KM_TIME(1, 7);
                GENERATE_KM_TIME(2, 9);
                GENERATE_KM_TIME(3, 14);
                GENERATE_KM_TIME(4, 20);
                GENERATE_KM_TIME(5, 24);
                GENERATE_KM_TIME(6, 27);
                GENERATE_KM_TIME(10, 13);
            }
            if (DESTANATION == 10 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "с. Каменное"; }
                else
                { CARGO_DESTANATION.text = "v. Stone"; }
                GENERATE_KM_TIME(1, 12);
                GENERATE_KM_TIME(2, 14);
                GENERATE_KM_TIME(3, 10);
                GENERATE_KM_TIME(4, 20);
                GENERATE_KM_TIME(5, 11);
                GENERATE_KM_TIME(6, 19);
                GENERATE_KM_TIME(9, 13);
            }
            if (DESTANATION == 11 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Леспромхоз \"Южный\""; }
                else
                { CARGO_DESTANATION.text = "South Sawmill"; }
                GENERATE_KM_TIME(1, 12);
                GENERATE_KM_TIME(2, 9);
                GENERATE_KM_TIME(3, 6);
                GENERATE_KM_TIME(4, 4);
                GENERATE_KM_TIME(5, 14);
                GENERATE_KM_TIME(6, 14);
                GENERATE_KM_TIME(9, 16);
                GENERATE_KM_TIME(10, 16);
            }
            if (DESTANATION == 12 & (BASE_SERVICE.CURRENT_PLACE != DESTANATION))
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Леспромхоз \"Восточный\""; }
                else
                { CARGO_DESTANATION.text = "East Sawmill"; }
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

        // On the snow map the destination is rolled again from its own range, and the summer
        // result is replaced.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
        {
            // Gives 0 to 5 for the six snow map destinations.
            DESTANATION = Random.Range(0, 6);
            if (DESTANATION == 0)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "с. Приморское"; }
                else
                { CARGO_DESTANATION.text = "Seaside village"; }
                // Key 99 only matches when BASE_SERVICE.CURRENT_PLACE is 99. With any other value,
                // KM and TIME stay as the summer branch left them.
                GENERATE_KM_TIME(99, 12);
            }
            if (DESTANATION == 1)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Морской порт"; }
                else
                { CARGO_DESTANATION.text = "Seaport"; }
                GENERATE_KM_TIME(99, 14);
            }
            if (DESTANATION == 2)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "с. Северное"; }
                else
                { CARGO_DESTANATION.text = "Northern village"; }
                GENERATE_KM_TIME(99, 11);
            }
            if (DESTANATION == 3)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Месторождение \"Русское\""; }
                else
                { CARGO_DESTANATION.text = "OilField \" Russian\""; }
                GENERATE_KM_TIME(99, 9);
            }
            if (DESTANATION == 4) 
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Метеостанция"; }
                else
                { CARGO_DESTANATION.text = "Weather station"; }
                GENERATE_KM_TIME(99, 11);
            }
            if (DESTANATION == 5)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                { CARGO_DESTANATION.text = "Фабрика"; }
                else
                { CARGO_DESTANATION.text = "Factory"; }
                GENERATE_KM_TIME(99, 8);
            }



        }
    }
    /// <summary>
    /// Click handler that makes this entry the current cargo. It puts every tagged entry back to
    /// the default colour, highlights this one and publishes its values to the static CARGO_MODE
    /// fields that other code reads.
    /// </summary>
    public void SELECT_()
    {
        // PlayClipAtPoint plays the sound from a temporary source at the main camera's position.
        // It needs a camera tagged MainCamera.
        AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
        // The search covers all active objects with this tag, so entries must carry the "ITEM" tag
        // to be un-highlighted.
        GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach(GameObject GR in GRUZ)
        {
            GR.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        }
        // This flag tells CARGO_MANAGER that a cargo has been chosen.
        CARGO_MANAGER.SELECT_GRUZ = 1;
        // Runs after the reset loop, so this entry's green survives even though it was one of the
        // reset objects.
        GetComponent<Image>().color = new Color(0, 1, 0, 1);
        // The destination and name are copied from the label texts, so they are in whichever
        // language was active when Start ran.
        CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
        CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
        // Gets TIME before halving, even when the label showed half. The speed bonus is passed on
        // separately through CARGO_BONUS_SPEED.
        CARGO_MODE.TIME = TIME;
        CARGO_MODE.MAX_TIME = TIME;
        CARGO_MODE.MASSA = CARGO_WEIGHT;
        CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
        CARGO_MODE.MONEY = MONEY_;
        CARGO_MODE.KUZOV = KUZOV_TYPE;
        CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
        CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
        CARGO_MODE.CARGO_CATERGORY = 1;

        // The fragility bonus is always cleared. This file has no code that turns on the
        // CARGO_XRUPK icon.
        CARGO_MODE.CARGO_BONUS_XRUPK = 0;
        // Sets the height bonus again from this entry's own weight of 7 or 8 tons, because each
        // entry's Start writes the same static and the last one to run would otherwise decide it.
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
