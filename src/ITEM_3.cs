/*
 * Builds one random cargo offer for a list entry and passes it to shared game state when the entry
 * is clicked. Start dims the bonus icons and rolls a cargo kind from 0 to 7. Each kind's branch
 * first calls GENERATE_DESTANATION, which picks a destination and, through GENERATE_KM_TIME, sets
 * KM and TIME from BASE_SERVICE.CURRENT_PLACE. The branch then computes weight, pay and body type,
 * fills the labels in the language given by GAME.LANGUAGE, and ends with CLOSE_ITEM, which locks
 * and reorders the entry by driving level. SELECT_ later highlights the entry and copies its
 * stored values into CARGO_MODE static fields.
 */
using System;
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The offer's rolled values live in private fields from Start until SELECT_ reads them. The public
/// Image, Text and Sprite fields must be set before Start runs, because Start writes to them with
/// no null checks.
/// </summary>
public class ITEM_3 : MonoBehaviour
{
    /// <summary>
    /// SELECT_ fills this on every click with each object tagged ITEM, so its highlight reset
    /// reaches every entry and not only this one.
    /// </summary>
    GameObject[] GRUZ;
    public AudioClip SELECT_SND;
    //Генериует рандомные значении для груза
    public Image CARGO_HEIGHT;
    public Image CARGO_DANGER;
    public Image CARGO_SPEED_TIME;
    public Image CARGO_XRUPK;

    /// <summary>
    /// CARGO_TEX1 to CARGO_TEX7 go one-to-one with cargo kinds 0 to 6. Kind 7 uses CARGO_TEX8_ when
    /// its body type is 1 and CARGO_TEX8 when it is 3.
    /// </summary>
    public Sprite CARGO_TEX1;
    public Sprite CARGO_TEX2;
    public Sprite CARGO_TEX3;
    public Sprite CARGO_TEX4;
    public Sprite CARGO_TEX5;
    public Sprite CARGO_TEX6;
    public Sprite CARGO_TEX7;
    public Sprite CARGO_TEX8;
    public Sprite CARGO_TEX8_;

    public Image CARGO_IMAGE;
    /// <summary>
    /// Start writes these labels once. SELECT_ reads CARGO_DESTANATION and CARGO_NAME back, so the
    /// text handed to CARGO_MODE is in the current language.
    /// </summary>
    public Text CARGO_NAME;
    public Text CARGO_MONEY;
    public Text CARGO_MASSA;
    public Text CARGO_XRUPKOST;
    public Text CARGO_DESTANATION;
    public Text CARGO_KM;
    public Text CARGO_TIME;

    /// <summary>
    /// Both are 0/1 flags. The danger flag is sent to CARGO_MODE in SELECT_, and every cargo branch
    /// sets it to 1.
    /// </summary>
    int HEIGHT_BONUS_ACTIVE;
    int DANGER_BONUS_ACTIVE;

    public GameObject CLOSED;
    public Text CLOSED_text;

    int LEVEL_NEDEED;
    /// <summary>
    /// Cargo kind 0..7 from Start. It picks the branch and is also sent as CARGO_ID.
    /// </summary>
    int GENERATE_GRUZ;
    /// <summary>
    /// Offered pay, computed as base plus random offset plus weight×200 plus KM×100.
    /// </summary>
    public int MONEY_;
    /// <summary>
    /// A small whole number. Kinds 3, 5 and 6, and kind 7 with body 3, show it directly in tons.
    /// The other cases show it multiplied by a random per-unit figure in kg. The raw number is what
    /// goes to CARGO_MODE.MASSA.
    /// </summary>
    int CARGO_WEIGHT;
    int CARGO_KRUPKOST;
    int DESTANATION;
    /// <summary>
    /// KM and TIME stay 0 unless a GENERATE_KM_TIME call matches the current place.
    /// </summary>
    int KM;
    int TIME;
    public int CATEGORY;
    /// <summary>
    /// Ends up as 1 or 3. Kinds 0, 1, 2 and 4 use 1; kinds 3, 5 and 6 use 3; kind 7 rolls either.
    /// </summary>
    int KUZOV_TYPE;
    /// <summary>
    /// CLOSE_ITEM stores the required level here only when the entry is locked.
    /// </summary>
    public int need_level;
    int SPEED_BONUS_ACTIVE;

    /// <summary>
    /// Locks the entry when GAME.PLAYER_LEVEL is below LEVEL. Otherwise it moves the entry to the
    /// top of its parent. Example: at player level 2 with LEVEL 4, the lock overlay shows and the
    /// entry moves to sibling index 5. At level 4 it becomes the first sibling. Because each
    /// unlocked entry moves itself to the top when its Start runs, the unlocked entry that starts
    /// last ends up first.
    /// </summary>
    public void CLOSE_ITEM(int LEVEL)
    {
        if (GAME.PLAYER_LEVEL < LEVEL)
        {
            need_level = LEVEL;
            CLOSED.SetActive(true);
            // Any value other than "RUSSIAN" falls back to the English text. The same two-way
            // choice is used for every label in this file.
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!";
            }
            else
            {
                CLOSED_text.text = "Required " + LEVEL + " driving level!";
            }
            
                // Makes the entry's Button non-interactable, so a locked offer cannot be clicked.
                this.gameObject.GetComponent<Button>().interactable = false;
                // A higher requirement gives a higher index, which pushes locked entries further
                // down the list.
                this.gameObject.transform.SetSiblingIndex(LEVEL + 1);

        }
        else
        {
            this.gameObject.transform.SetAsFirstSibling();
        }

    }

    // Start is called before the first frame update
    void Start()
    {
        //Генерация данных
        CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.10f);
        // Start runs in this order: reset the visuals, roll the kind and the speed bonus, then run
        // exactly one cargo branch. Each branch sets the destination, then weight and pay, then
        // labels, and calls CLOSE_ITEM last. KM and TIME must exist before pay and the time label
        // use them, which is why GENERATE_DESTANATION comes first in every branch.
        CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.10f);
        CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.10f);
        CARGO_XRUPK.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.10f);
        // This grey is the unselected color. SELECT_ paints every entry back to it before
        // highlighting the clicked one.
        this.gameObject.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);

        // The lock overlay is hidden before the branch runs, so only the CLOSE_ITEM call at the
        // end of that branch can show it.
        CLOSED.SetActive(false);

        LEVEL_NEDEED = UnityEngine.Random.Range(0, 3);
        // Unity's integer Random.Range excludes its upper bound, so this yields 0..7. Each value
        // matches exactly one of the eight branches below.
        GENERATE_GRUZ = UnityEngine.Random.Range(0, 8);


        // Yields 0..5, and only 1 activates the bonus, about one roll in six. The else branch
        // turns the other values into 0 so that CARGO_MODE receives a 0/1 flag.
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

        DANGER_BONUS_ACTIVE = UnityEngine.Random.Range(1, 1);
        if (DANGER_BONUS_ACTIVE == 1)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
        }
        else
        {
            DANGER_BONUS_ACTIVE = 0;
        }

        // Canisters branch. Weight is Range(2,5), giving 2..4. The pay offset is Range(-400,400),
        // giving -400..399.
        if (GENERATE_GRUZ == 0)
        {
            DANGER_BONUS_ACTIVE = 1;
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            GENERATE_DESTANATION();
            CARGO_WEIGHT = UnityEngine.Random.Range(2, 5);
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;
            MONEY_ = 2800 + UnityEngine.Random.Range(-400, 400);
            // Worked example: offset 100, weight 3 and KM 9 give 2800 + 100 + 600 + 900 = 4400.
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 40;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(70, 140) + " кг";
                CARGO_XRUPKOST.text = "40 %";
                CARGO_NAME.text = "Канистры";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(70, 140) + " kg";
                CARGO_XRUPKOST.text = "40 %";
                CARGO_NAME.text = "Canisters";
                CARGO_KM.text = KM + " km";
            }
           


            // Integer division halves only the displayed time. TIME 9 shows "4:00", and TIME 1
            // shows "0:00". SELECT_ still passes the full TIME.
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            KUZOV_TYPE = 1;
            // The required level rises with the kind: 1, 2, 2, 3, 4, 5, 6, 7 for kinds 0 to 7.
            CLOSE_ITEM(1);
        }
        if (GENERATE_GRUZ == 1)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;
            // Range(4,6) gives weight 4 or 5. Pay offset is -500..499.
            CARGO_WEIGHT = UnityEngine.Random.Range(4, 6);
            MONEY_ = 3000 + UnityEngine.Random.Range(-500, 500);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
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
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_NAME.text = "Бочки с маслом";
                // Shown kg is weight times Range(80,150), which gives 80..149. Weight 5 with a
                // roll of 100 shows "500 кг". Only one language branch runs, so only one roll is
                // made.
                CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(80, 150) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "25 %";
                CARGO_NAME.text = "Oil barrels";
                CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(80, 150) + " kg";
                CARGO_KM.text = KM + " km";
            }
            
            KUZOV_TYPE = 1;
            CLOSE_ITEM(2);
        }
        if (GENERATE_GRUZ == 2)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;
            // Same weight range as kind 1, with a higher base pay of 3600 and an offset of
            // -600..599.
            CARGO_WEIGHT = UnityEngine.Random.Range(4, 6);
            MONEY_ = 3600 + UnityEngine.Random.Range(-600, 600);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            CARGO_KRUPKOST = 30;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "30 %";
                CARGO_NAME.text = "Бочки с краской";
                CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(80, 150) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "30 %";
                CARGO_NAME.text = "Paint barrels";
                CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(80, 150) + " kg";
                CARGO_KM.text = KM + " km";
            }
           

            KUZOV_TYPE = 1;
            CLOSE_ITEM(2);
        }
        if (GENERATE_GRUZ == 3)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;
            // Range(3,9) gives weight 3..8, shown directly in tons. Pay offset is -700..699.
            CARGO_WEIGHT = UnityEngine.Random.Range(3, 9);
            MONEY_ = 4200 + UnityEngine.Random.Range(-700, 700);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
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
                CARGO_NAME.text = "Топл. Цистерна";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "50 %";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_NAME.text = "Fuel Tank";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "50 %";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
           

            // Tanker cargo uses body type 3, which SELECT_ sends as CARGO_MODE.KUZOV.
            KUZOV_TYPE = 3;
            CLOSE_ITEM(3);
        }
        if (GENERATE_GRUZ == 4)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;
            CARGO_WEIGHT = UnityEngine.Random.Range(4, 6);
            MONEY_ = 5000 + UnityEngine.Random.Range(-800, 800);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 45;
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
                CARGO_XRUPKOST.text = "45 %";
                CARGO_NAME.text = "Газ. баллоны";
                // Weight 4 or 5 times a per-unit roll of 140..199 kg. Weight 5 with a roll of 150
                // shows 750 kg.
                CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(140, 200) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "45 %";
                CARGO_NAME.text = "Gas cylinders";
                CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(140, 200) + " kg";
                CARGO_KM.text = KM + " km";
            }
            

            KUZOV_TYPE = 1;
            CLOSE_ITEM(4);
        }
        if (GENERATE_GRUZ == 5)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;
            // Weight 4..8. Only 7 or 8 passes the check below and lights the height icon.
            CARGO_WEIGHT = UnityEngine.Random.Range(4, 9);
            if (CARGO_WEIGHT > 6)
            {
                HEIGHT_BONUS_ACTIVE = 1;
                // This writes the shared static during Start. Any entry generated later can
                // overwrite it, which is why SELECT_ recomputes it for the chosen entry.
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            // Worked example: offset 0, weight 8 and KM 14 give 6500 + 1600 + 1400 = 9500.
            MONEY_ = 6500 + UnityEngine.Random.Range(-900, 900);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 10;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "50 %";
                CARGO_NAME.text = "Нефтепродукты";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "50 %";
                CARGO_NAME.text = "Oil products";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
           

            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            KUZOV_TYPE = 3;
            CLOSE_ITEM(5);
        }
        if (GENERATE_GRUZ == 6)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;
            CARGO_WEIGHT = UnityEngine.Random.Range(4, 9);
            // Weight 4..8 in tons. Pay is 7300 ± up to 1000 plus the usual weight and distance
            // terms.
            MONEY_ = 7300 + UnityEngine.Random.Range(-1000, 1000);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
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
                CARGO_XRUPKOST.text = "60 %";
                CARGO_NAME.text = "Пропан";
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "60 %";
                CARGO_NAME.text = "Propane";
                CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                CARGO_KM.text = KM + " km";
            }
                

            KUZOV_TYPE = 3;
            CLOSE_ITEM(6);
        }
        if (GENERATE_GRUZ == 7)
        {
            CARGO_DANGER.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            DANGER_BONUS_ACTIVE = 1;
            GENERATE_DESTANATION();
            // Range(2,4) yields 2 or 3. Remapping 2 to 1 leaves body type 1 or 3 with equal odds,
            // and that choice decides the sprite, weight range and mass label.
            KUZOV_TYPE = UnityEngine.Random.Range(2, 4);
            if (KUZOV_TYPE == 2)
            {
                KUZOV_TYPE = 1;
            }
            if (KUZOV_TYPE == 1)
            {
                CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8_;
                // Body 1 uses weight 3..5, shown as kg by multiplying with a roll of 140..199.
                CARGO_WEIGHT = UnityEngine.Random.Range(3, 6);
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(140, 200) + " кг";
                }
                else
                {
                    CARGO_MASSA.text = CARGO_WEIGHT * UnityEngine.Random.Range(140, 200) + " kg";
                }
                       
            }
            else
            {
                CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;
                // Body 3 uses weight 6..8 in tons and always lights the height icon here.
                CARGO_WEIGHT = UnityEngine.Random.Range(6, 9);
                
                
                HEIGHT_BONUS_ACTIVE = 1;
                CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
                CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
                }
                else
                {
                    CARGO_MASSA.text = CARGO_WEIGHT + " tons";
                }
                
            }
            // Worked example: offset -1100, weight 5 and KM 20 give 8400 - 1100 + 1000 + 2000 =
            // 10300.
            MONEY_ = 8400 + UnityEngine.Random.Range(-1100, 1100);
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_NAME.text = "Хим. отходы";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_XRUPKOST.text = "65 %";
                CARGO_KM.text = KM + " км";
            }
            else
            {
                CARGO_NAME.text = "Chemical waste";
                CARGO_MONEY.text = MONEY_ + " Rub";
                CARGO_XRUPKOST.text = "65 %";
                CARGO_KM.text = KM + " km";
            }
            CARGO_KRUPKOST = 10;
            if (SPEED_BONUS_ACTIVE == 1)
            {
                CARGO_TIME.text = (TIME / 2) + ":00";
            }
            else
            {
                CARGO_TIME.text = TIME + ":00";
            }
            // The highest requirement in this component. Kind 7 unlocks only at driving level 7.
            CLOSE_ITEM(7);
        }
    }
    /// <summary>
    /// Writes KM and TIME only when CUR_PLACE equals BASE_SERVICE.CURRENT_PLACE. TIME is KM plus
    /// Range(-2,3), which gives -2..2. Example: CUR_PLACE 3 with KM_ 9 gives KM 9 and TIME 7..11.
    /// Inside each destination block the CUR_PLACE values are distinct, so at most one call in a
    /// block writes.
    /// </summary>
    public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
    {
        if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
        {
            KM = KM_;
            TIME = KM_ + UnityEngine.Random.Range(-2, 3);
        }
    }
    public void GENERATE_DESTANATION()
    {

        // Range(1,13) yields destinations 1..12. The blocks below cover each value once.
        DESTANATION = UnityEngine.Random.Range(1, 13);
        if (DESTANATION == BASE_SERVICE.CURRENT_PLACE)
        {
            GENERATE_DESTANATION();
            Destroy(this.gameObject);
        }

        // Non-snow map: one block per destination sets the label and then lists a distance from
        // each origin place. Example: destination 3 with current place 5 gives KM 19 and TIME
        // 17..21. If the current place is not listed in that block, KM and TIME are left as they
        // were.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
        {
            // The single & on two bools evaluates both sides but gives the same result as &&. The
            // block runs only when the roll matches and differs from the current place.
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
                  
                // Each call is origin place, then distance. Destination 1 from place 6 is 6, and
                // from place 9 is 21.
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
                // Destination 5 is the only non-snow block that also lists origin 12.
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

            //SNOW
        }


     // Snow map: rolls a separate destination 0..5 and overwrites the 1..12 roll above. The
     // earlier roll has already been compared with the current place.
     if (MAP_CHANGER.CURRENT_MAP_SNOW == true)//снег
        {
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
                    
                // Every snow destination uses CUR_PLACE 99, so KM and TIME change only when
                // BASE_SERVICE.CURRENT_PLACE equals 99. Here that gives KM 12 and TIME 10..14.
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
                    
                // Shortest snow distance except the last entry. With place 99 this gives KM 9 and
                // TIME 7..11.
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
                    
                // With place 99 this gives KM 8 and TIME 6..10.
                GENERATE_KM_TIME(99, 8);
            }

        }

    }



    /// <summary>
    /// Click handler that makes this entry the active cargo. It plays the select sound at the main
    /// camera, repaints every ITEM-tagged entry grey, marks this one green and copies this offer's
    /// fields into CARGO_MODE statics.
    /// </summary>
    public void SELECT_()
    {
        AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
        // The search runs again on every click, so entries added or removed since the last click
        // are included.
        GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
        foreach (GameObject GRUZ_ITEM in GRUZ)
        {
            GRUZ_ITEM.GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        }
        // Records in the shared manager that some cargo is now chosen.
        CARGO_MANAGER.SELECT_GRUZ = 1;
        this.gameObject.GetComponent<Image>().color = new Color(0f, 1f, 0f, 1f);
        CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
        CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
        // TIME and MAX_TIME both get the full rolled time, even when the label shows half of it
        // because of the speed bonus.
        CARGO_MODE.TIME = TIME;
        CARGO_MODE.MAX_TIME = TIME;
        CARGO_MODE.MASSA = CARGO_WEIGHT;
        CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
        CARGO_MODE.MONEY = MONEY_;
        CARGO_MODE.KUZOV = KUZOV_TYPE;
        // The kind index 0..7 is passed on as the cargo id.
        CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
        CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
        // Every offer made by this component reports category 4, and its fragility bonus is always
        // sent as 0.
        CARGO_MODE.CARGO_CATERGORY = 4;
        CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
        CARGO_MODE.CARGO_BONUS_XRUPK = 0;

        // Recomputed from this entry's weight because other entries' Start may have written the
        // shared height flag. A weight of 7 or 8 sets it to 1, and a weight of 6 or less sets it
        // to 0.
        if (CARGO_WEIGHT > 6)
        {
            CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
            CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
        }
    }
}
