/*
 * Builds one randomly generated cargo offer card in a delivery list and passes its data on when
 * the player picks it. Start rolls a cargo kind and a speed bonus, then uses GENERATE_DESTANATION
 * and GENERATE_KM_TIME to pick a destination with a distance and time from the player's current
 * place. It then fills the card's texts in Russian or English and calls CLOSE_ITEM, which locks
 * the card if the player's driving level is too low. SELECT_ greys out every card tagged ITEM,
 * highlights this one and copies its values into static fields of CARGO_MODE and CARGO_MANAGER. KM
 * and TIME must be set by the destination roll before the price and time text read them, so each
 * cargo branch calls GENERATE_DESTANATION first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component per cargo card; its state is filled once in Start and read back by SELECT_.
/// </summary>
public class ITEM_8 : MonoBehaviour
{
    
    /// <summary>
    /// Filled in SELECT_ with every object tagged ITEM, so it covers all cards on screen, not only
    /// this one.
    /// </summary>
    GameObject[] GRUZ;
    public AudioClip SELECT_SND;
    /// <summary>
    /// Bonus indicator icons; Start dims all four to alpha 0.1, and only the speed icon can be
    /// raised to full alpha in this class.
    /// </summary>
    public Image CARGO_HEIGHT;
    public Image CARGO_DANGER;
    public Image CARGO_SPEED_TIME;
    public Image CARGO_XRUPK;

    /// <summary>
    /// One sprite per cargo kind: TEX1 for GENERATE_GRUZ 0 through TEX8 for GENERATE_GRUZ 7.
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

    int HEIGHT_BONUS_ACTIVE;
    int DANGER_BONUS_ACTIVE;

    public GameObject CLOSED;
    public Text CLOSED_text;

    int LEVEL_NEDEED;
    /// <summary>
    /// Cargo kind rolled in Start, 0 to 7, and later handed over as CARGO_MODE.CARGO_ID.
    /// </summary>
    int GENERATE_GRUZ;
    /// <summary>
    /// Payout built in Start from a per-kind base price, a random offset, the weight and the
    /// distance.
    /// </summary>
    public int MONEY_;

    /// <summary>
    /// Whole-number weight used in the price and passed as CARGO_MODE.MASSA; the kilogram cargoes
    /// display this plus a random figure instead.
    /// </summary>
    int CARGO_WEIGHT;
    /// <summary>
    /// Fragility percentage, kept equal to the % text shown on the card.
    /// </summary>
    int CARGO_KRUPKOST;
    /// <summary>
    /// Destination index: 1 to 12 on the normal map, re-rolled to 0 to 5 on the snow map.
    /// </summary>
    int DESTANATION;
    /// <summary>
    /// KM and TIME are written only by GENERATE_KM_TIME when its place matches the current one;
    /// otherwise they keep earlier values, zero on a fresh component.
    /// </summary>
    int KM;
    int TIME;
    public int CATEGORY;
    int KUZOV_TYPE;
    /// <summary>
    /// Set to the required level only when CLOSE_ITEM locks the card.
    /// </summary>
    public int need_level;

    /// <summary>
    /// Ends up 1 when the speed bonus rolled and 0 otherwise, once Start has folded the raw roll.
    /// </summary>
    int SPEED_BONUS_ACTIVE;
    /// <summary>
    /// Locks the card when the player's driving level is below LEVEL: it shows the overlay with a
    /// localised message, disables the Button and moves the card to sibling index LEVEL + 1. For
    /// example, a card needing level 5 goes to index 6.
    /// </summary>
    public void CLOSE_ITEM(int LEVEL)
    {
        if (GAME.PLAYER_LEVEL < LEVEL)
        {
            need_level = LEVEL;
            CLOSED.SetActive(true);
            if (GAME.LANGUAGE == "RUSSIAN") { CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!"; }
            else
            { CLOSED_text.text = "Required " + LEVEL + " driving level!"; }
			
            gameObject.GetComponent<Button>().interactable = false;
            
            gameObject.transform.SetSiblingIndex(LEVEL + 1);
        }
        else
        {
            // Unlocked cards go to index 0; each later unlocked card pushes earlier ones down by
            // one.
            gameObject.transform.SetAsFirstSibling(); 
        }
    }

    /// <summary>
    /// Runs once per card: it resets visuals, rolls the bonus and cargo kind, and exactly one of
    /// the eight branches below fills the card.
    /// </summary>
    void Start()
    {

        // Alpha 0.1 marks a bonus as inactive; a rolled bonus is raised to full alpha.
        CARGO_HEIGHT.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_DANGER.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        CARGO_XRUPK.GetComponent<Image>().color = new Color(1, 1, 1, 0.1f);
        // The same unselected grey that SELECT_ restores on every card.
        GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        // Hidden by default; CLOSE_ITEM shows it again only for locked cards.
        CLOSED.SetActive(false);

        LEVEL_NEDEED = UnityEngine.Random.Range(0, 3);

        // Integer Random.Range excludes the upper bound, so this yields 0 to 7, one value per
        // branch below.
        GENERATE_GRUZ = UnityEngine.Random.Range(0, 8);
        // Gives 0 to 5, so the speed bonus has a one-in-six chance; any roll other than 1 is
        // folded to 0.
        SPEED_BONUS_ACTIVE = UnityEngine.Random.Range(0, 6);
        if (SPEED_BONUS_ACTIVE == 1) { CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1, 1, 1, 1); SPEED_BONUS_ACTIVE = 1; }
        else { SPEED_BONUS_ACTIVE = 0; }

        if (GENERATE_GRUZ == 0)//бумага
        {
            // Must run before the price line, because MONEY_ reads KM and the time text reads
            // TIME.
            GENERATE_DESTANATION();
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;

            // Integer Range(1, 2) can only return 1.
            CARGO_WEIGHT = UnityEngine.Random.Range(1, 2);
            
            // The offset runs from -500 to 499. For example, offset 0, weight 1 and KM 12 give
            // 3500 + 200 + 1200 = 4900.
            MONEY_ = (3500 + (Random.Range(-500, 500)));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            

            CARGO_KRUPKOST = 25;
            // With the speed bonus the shown time is halved by integer division, so TIME 13 shows
            // 6:00.
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME/2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_XRUPKOST.text = "25 %";
                CARGO_MONEY.text = MONEY_ + " Руб";
                CARGO_NAME.text = "Бумага";
                // The two ints are added before the string join, so weight 1 plus a roll of 250
                // shows "251 кг".
                CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(200, 300)) + " кг";
                CARGO_KM.text = KM + " км";
            }
            else { CARGO_XRUPKOST.text = "25 %"; CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_NAME.text = "Paper"; CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(200, 300)) + " kg"; CARGO_KM.text = KM + " km"; }

            KUZOV_TYPE = 1;
            // Each branch passes its own required driving level; paper asks for 1.
            CLOSE_ITEM(1);
        }
        if (GENERATE_GRUZ == 1)//конусы
        {
            GENERATE_DESTANATION();
           
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;

            // Always 5, the heaviest of the fixed weights.
            CARGO_WEIGHT = UnityEngine.Random.Range(5, 6);
            
            // The offset runs from -600 to 599, on top of the weight and distance terms.
            MONEY_ = 4000 + (UnityEngine.Random.Range(-600, 600));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 10;
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME / 2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }

            if (GAME.LANGUAGE == "RUSSIAN")
            { CARGO_MONEY.text = MONEY_ + " Руб"; CARGO_XRUPKOST.text = "10 %"; CARGO_NAME.text = "Конусы"; CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(150, 300)) + " кг"; CARGO_KM.text = KM + " км"; }
            else { CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_XRUPKOST.text = "10 %"; CARGO_NAME.text = "Cone"; CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(150, 300)) + " kg"; CARGO_KM.text = KM + " km"; }

            KUZOV_TYPE = 1;
            CLOSE_ITEM(2);
        }
        if (GENERATE_GRUZ == 2)//кирпичи
        {
            GENERATE_DESTANATION();
            
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;

            // Always 2; the card shows it directly in tonnes.
            CARGO_WEIGHT = UnityEngine.Random.Range(2, 3);
            
            MONEY_ = 5000 + (UnityEngine.Random.Range(-700, 700));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 60;
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME / 2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }

            if (GAME.LANGUAGE == "RUSSIAN")
            { CARGO_NAME.text = "Кирпичи"; CARGO_MONEY.text = MONEY_ + " Руб"; CARGO_XRUPKOST.text = "60 %"; CARGO_MASSA.text = CARGO_WEIGHT + " тонн"; CARGO_KM.text = KM + " км"; }
            else { CARGO_NAME.text = "Brick"; CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_XRUPKOST.text = "60 %"; CARGO_MASSA.text = CARGO_WEIGHT + " tons"; CARGO_KM.text = KM + " km"; }

            KUZOV_TYPE = 1;
            CLOSE_ITEM(3);
        }

        if (GENERATE_GRUZ == 3)//бочки
        {
            GENERATE_DESTANATION();
            
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;

            // Always 1; the kilogram text below adds 350 to 749 to it.
            CARGO_WEIGHT = UnityEngine.Random.Range(1, 2);
            
            MONEY_ = 6000 + (UnityEngine.Random.Range(-800, 800));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 15;
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME / 2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }
            if (GAME.LANGUAGE == "RUSSIAN")
            { CARGO_NAME.text = "Бочки"; CARGO_MONEY.text = MONEY_ + " Руб"; CARGO_XRUPKOST.text = "15 %"; CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(350, 750)) + " кг"; CARGO_KM.text = KM + " км"; }
            else { CARGO_NAME.text = "Barrels"; CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_XRUPKOST.text = "15 %"; CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(350, 750)) + " kg"; CARGO_KM.text = KM + " km"; }

            KUZOV_TYPE = 1;
            // Barrels ask for the same level 3 as bricks.
            CLOSE_ITEM(3);
        }
        if (GENERATE_GRUZ == 4)//камни
        {
            GENERATE_DESTANATION();
            
            // Always 3.
            CARGO_WEIGHT = UnityEngine.Random.Range(3, 4);

            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;

            // For example, offset -900, weight 3 and KM 20 give 6100 + 600 + 2000 = 8700.
            MONEY_ = 7000 + (UnityEngine.Random.Range(-900, 900));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 5;
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME / 2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }
            KUZOV_TYPE = 1;

            if (GAME.LANGUAGE == "RUSSIAN")
            { CARGO_NAME.text = "Камни"; CARGO_MASSA.text = CARGO_WEIGHT + " тонн"; CARGO_MONEY.text = MONEY_ + " Руб"; CARGO_XRUPKOST.text = "5 %"; CARGO_KM.text = KM + " км"; }
            else { CARGO_NAME.text = "Stones"; CARGO_MASSA.text = CARGO_WEIGHT + " tons"; CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_XRUPKOST.text = "5 %"; CARGO_KM.text = KM + " km"; }

            CLOSE_ITEM(4);
        }
        if (GENERATE_GRUZ == 5)//дорожн.блок
        {
            GENERATE_DESTANATION();
            
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;

            // Always 2.
            CARGO_WEIGHT = UnityEngine.Random.Range(2, 3);
            
            MONEY_ = 8000 + (UnityEngine.Random.Range(-1000, 1000));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 20;
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME / 2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }
            if (GAME.LANGUAGE == "RUSSIAN")
            { CARGO_NAME.text = "Дорожн. блок"; CARGO_MONEY.text = MONEY_ + " Руб"; CARGO_XRUPKOST.text = "20 %"; CARGO_MASSA.text = CARGO_WEIGHT + " тонн"; CARGO_KM.text = KM + " км"; }
            else { CARGO_NAME.text = "Road block"; CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_XRUPKOST.text = "20 %"; CARGO_MASSA.text = CARGO_WEIGHT + " tons"; CARGO_KM.text = KM + " km"; }
            KUZOV_TYPE = 1;
            CLOSE_ITEM(5);
        }
        if (GENERATE_GRUZ == 6)//стройматериал
        {
            GENERATE_DESTANATION();
            
            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;

            // Range(2, 4) gives 2 or 3, the only cargo here whose weight varies.
            CARGO_WEIGHT = UnityEngine.Random.Range(2, 4);
            
            MONEY_ = 8500 + (UnityEngine.Random.Range(-1100, 1100));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 30;
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME / 2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }
            if (GAME.LANGUAGE == "RUSSIAN")
            { CARGO_NAME.text = "Стройматериал"; CARGO_MONEY.text = MONEY_ + " Руб"; CARGO_XRUPKOST.text = "30 %"; CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(500, 750)) + " кг"; CARGO_KM.text = KM + " км"; }
            else { CARGO_NAME.text = "Building material"; CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_XRUPKOST.text = "30 %"; CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range(500, 750)) + " kg"; CARGO_KM.text = KM + " km"; }
            KUZOV_TYPE = 1;
            CLOSE_ITEM(6);
        }
        if (GENERATE_GRUZ == 7)//шины
        {
            GENERATE_DESTANATION();
            
            // Always 1.
            CARGO_WEIGHT = UnityEngine.Random.Range(1, 2);

            CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;

            // The offset runs from -1200 to 1199, the widest spread of the eight kinds.
            MONEY_ = 9000 + (UnityEngine.Random.Range(-1200, 1200));
            MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
            CARGO_KRUPKOST = 5;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CARGO_MASSA.text = CARGO_WEIGHT + " тонн"; CARGO_NAME.text = "Шины"; CARGO_MONEY.text = MONEY_ + " Руб"; CARGO_XRUPKOST.text = "5 %"; CARGO_KM.text = KM + " км";
            }
            else { CARGO_MASSA.text = CARGO_WEIGHT + " tons"; CARGO_NAME.text = "Tires"; CARGO_MONEY.text = MONEY_ + " Rub"; CARGO_XRUPKOST.text = "5 %"; CARGO_KM.text = KM + " km"; }
            // Here the time text is set after the language block; the order is harmless because
            // neither step reads the other's output.
            if (SPEED_BONUS_ACTIVE == 1) { CARGO_TIME.text = (TIME / 2) + ":00"; } else { CARGO_TIME.text = TIME + ":00"; }
            KUZOV_TYPE = 1;
            CLOSE_ITEM(7);
        }
    }
    /// <summary>
    /// Works as one cell of a distance table: a destination block calls it once per possible
    /// origin, and only the call whose CUR_PLACE equals BASE_SERVICE.CURRENT_PLACE writes KM and
    /// TIME.
    /// </summary>
    public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
    {
        if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
        {
           KM = KM_;
           // Time is the distance plus -2 to 2, so KM 18 gives a TIME of 16 to 20.
           TIME = KM_ + UnityEngine.Random.Range(-2, 3);
        }
    }
    /// <summary>
    /// Rolls a destination and sets its localised name, then uses GENERATE_KM_TIME to set the
    /// distance and time from the current place.
    /// </summary>
    public void GENERATE_DESTANATION()
    {
        // Integer range, so the result is 1 to 12.
        DESTANATION = UnityEngine.Random.Range(1, 13);
        // A roll equal to the current place recurses to roll again, then passes this card's
        // GameObject to Destroy, which Unity defers until after the current update loop.
        if (DESTANATION == BASE_SERVICE.CURRENT_PLACE)
        {
            GENERATE_DESTANATION();
            Destroy(gameObject);
        }

        // Normal map: each block names one destination and lists its distance from every origin it
        // knows; an origin without an entry leaves KM and TIME as they were.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == false)
        {

            // For example, standing at place 3, only the call for place 3 applies here and sets KM
            // to 9.
            if (DESTANATION == 1 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "с.Нижнегорское"; }
                else { CARGO_DESTANATION.text = "v. Nizhnegorskoye"; }
                GENERATE_KM_TIME(2, 18); //г. Южный
                GENERATE_KM_TIME(3, 9); //г. Озерск
                GENERATE_KM_TIME(4, 14); //Мест. Северное
                GENERATE_KM_TIME(5, 16); //Порт
                GENERATE_KM_TIME(6, 6); //Медвежья гора
                GENERATE_KM_TIME(9, 21); //Карьер Дружба
                GENERATE_KM_TIME(10, 12); //с. Каменное

            }
            // Place 2 is an origin in most blocks but is absent here, since this block is its own
            // destination.
            if (DESTANATION == 2 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "г. Южный"; }
                else { CARGO_DESTANATION.text = "South city"; }
                GENERATE_KM_TIME(1, 18);  //с.Нижнегорское
                GENERATE_KM_TIME(3, 9); //г. Озерск
                GENERATE_KM_TIME(4, 12);//Мест. Северное
                GENERATE_KM_TIME(5, 25);//Порт
                GENERATE_KM_TIME(6, 22);//Медвежья гора
                GENERATE_KM_TIME(9, 8);//Карьер Дружба
                GENERATE_KM_TIME(10, 15); //с. Каменное
            }
            if (DESTANATION == 3 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "г. Озерск"; }
                else { CARGO_DESTANATION.text = "Ozersk city"; }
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
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Месторождение \"Северное\""; }
                else { CARGO_DESTANATION.text = "North oilfield"; }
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
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Морской порт"; }
                else { CARGO_DESTANATION.text = "Sea port"; }
                GENERATE_KM_TIME(1, 16);
                GENERATE_KM_TIME(2, 25);
                GENERATE_KM_TIME(3, 18);
                GENERATE_KM_TIME(4, 28);
                GENERATE_KM_TIME(6, 21);
                GENERATE_KM_TIME(9, 24);
                GENERATE_KM_TIME(10, 11);
                // Place 12 has a distance entry only in this port block.
                GENERATE_KM_TIME(12, 24);

            }
            if (DESTANATION == 6 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Медвежья гора"; }
                else { CARGO_DESTANATION.text = "Bear mountain"; }
                GENERATE_KM_TIME(1, 7); //Нижнегорское
                GENERATE_KM_TIME(2, 22); //Южный
                GENERATE_KM_TIME(3, 13);//Озерск
                GENERATE_KM_TIME(4, 14);//Северное
                GENERATE_KM_TIME(5, 21);//Порт
                GENERATE_KM_TIME(9, 27);//Карьер
                GENERATE_KM_TIME(10, 19);//Каменное
            }
            // Destinations 7, 8, 11 and 12 can be reached from the listed places, but none of them
            // appears as an origin in any block except place 12 above.
            if (DESTANATION == 7 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Военная база \"Заря\""; }
                else { CARGO_DESTANATION.text = "Military base"; }
                GENERATE_KM_TIME(1, 20); //Нижнегорское
                GENERATE_KM_TIME(2, 14); //Южный
                GENERATE_KM_TIME(3, 15);//Озерск
                GENERATE_KM_TIME(4, 6);//Северное
                GENERATE_KM_TIME(5, 34);//Порт
                GENERATE_KM_TIME(6, 20);//Медвежья гора
                GENERATE_KM_TIME(9, 22);//Карьер Дружба
                GENERATE_KM_TIME(10, 25);//с.Каменное 
            }
            if (DESTANATION == 8 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "д. Лесная роща"; }
                else { CARGO_DESTANATION.text = "v. Forest grove"; }
                GENERATE_KM_TIME(1, 8); //Нижнегорское,
                GENERATE_KM_TIME(2, 16); //Южный
                GENERATE_KM_TIME(3, 10);//Озерск
                GENERATE_KM_TIME(4, 7);//Северное
                GENERATE_KM_TIME(5, 24);//Порт
                GENERATE_KM_TIME(6, 7);//Медвежья гора
                GENERATE_KM_TIME(9, 23);//Карьер Дружба
                GENERATE_KM_TIME(10, 18);//с.Каменное
            }
            if (DESTANATION == 9 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Карьер \"Дружба\""; }
                else { CARGO_DESTANATION.text = "Career"; }
                GENERATE_KM_TIME(1, 7); //Нижнегорское,
                GENERATE_KM_TIME(2, 9); //Южный
                GENERATE_KM_TIME(3, 14);//Озерск
                GENERATE_KM_TIME(4, 20);//Северное
                GENERATE_KM_TIME(5, 24);//Порт
                GENERATE_KM_TIME(6, 27);//Медвежья гора
                GENERATE_KM_TIME(10, 13);//с.Каменное
            }
            if (DESTANATION == 10 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "с. Каменное"; }
                else { CARGO_DESTANATION.text = "v. Stone"; }
                GENERATE_KM_TIME(1, 12); //Нижнегорское,
                GENERATE_KM_TIME(2, 14); //Южный
                GENERATE_KM_TIME(3, 10);//Озерск
                GENERATE_KM_TIME(4, 20);//Северное
                GENERATE_KM_TIME(5, 11);//Порт
                GENERATE_KM_TIME(6, 19);//Медвежья гора
                GENERATE_KM_TIME(9, 13);//Карьер Дружба
            }
            if (DESTANATION == 11 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Леспромхоз \"Южный\""; }
                else { CARGO_DESTANATION.text = "South Sawmill"; }
                GENERATE_KM_TIME(1, 12); //Нижнегорское,
                GENERATE_KM_TIME(2, 9); //Южный
                GENERATE_KM_TIME(3, 6);//Озерск
                GENERATE_KM_TIME(4, 4);//Северное
                GENERATE_KM_TIME(5, 14);//Порт
                GENERATE_KM_TIME(6, 14);//Медвежья гора
                GENERATE_KM_TIME(9, 16);//Карьер Дружба
                GENERATE_KM_TIME(10, 16);//с.Каменное
            }
            if (DESTANATION == 12 & BASE_SERVICE.CURRENT_PLACE != DESTANATION)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Леспромхоз \"Восточный\""; }
                else { CARGO_DESTANATION.text = "East Sawmill"; }
                GENERATE_KM_TIME(1, 10); //Нижнегорское,
                GENERATE_KM_TIME(2, 11); //Южный
                GENERATE_KM_TIME(3, 6);//Озерск
                GENERATE_KM_TIME(4, 16);//Северное
                GENERATE_KM_TIME(5, 24);//Порт
                GENERATE_KM_TIME(6, 16);//Медвежья гора
                GENERATE_KM_TIME(9, 12);//Карьер Дружба
                GENERATE_KM_TIME(10, 4);//с.Каменное
            }
        }

        // On the snow map the first roll is replaced with 0 to 5, and every distance is keyed to
        // place 99, so KM and TIME change only while BASE_SERVICE.CURRENT_PLACE is 99.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
        {
            // The normal-map roll and its current-place check above have already run before this
            // re-roll.
            DESTANATION = UnityEngine.Random.Range(0, 6);
            if (DESTANATION == 0)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "с. Приморское"; }
                else { CARGO_DESTANATION.text = "Seaside village"; }
                // For example, at place 99 this sets KM to 12 and TIME to 10 to 14.
                GENERATE_KM_TIME(99, 12);
            }
            if (DESTANATION == 1)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Морской порт"; }
                else { CARGO_DESTANATION.text = "Seaport"; }
                GENERATE_KM_TIME(99, 14);
            }
            if (DESTANATION == 2)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "с. Северное"; }
                else { CARGO_DESTANATION.text = "Northern village"; }
                GENERATE_KM_TIME(99, 11);
            }
            if (DESTANATION == 3)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Месторождение \"Русское\""; }
                else { CARGO_DESTANATION.text = "OilField \" Russian\""; }
                GENERATE_KM_TIME(99, 9);
            }
            if (DESTANATION == 4)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Метеостанция"; }
                else { CARGO_DESTANATION.text = "Weather station"; }
                GENERATE_KM_TIME(99, 11);
            }
            if (DESTANATION == 5)
            {
                if (GAME.LANGUAGE == "RUSSIAN") { CARGO_DESTANATION.text = "Фабрика"; }
                else { CARGO_DESTANATION.text = "Factory"; }
                GENERATE_KM_TIME(99, 8);
            }
        }
    }
    /// <summary>
    /// Marks this card as the chosen cargo: it plays the select sound, repaints all cards and
    /// copies this card's data into CARGO_MODE.
    /// </summary>
    public void SELECT_()
    {
        // Played at the main camera's position, so the sound is heard at the listener.
        AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
        // Queried again on each selection so that cards created or destroyed since the last one
        // are included.
        GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
        for (int i = 0; i < GRUZ.Length; i++)
        {
            // Resets every card, this one included, to the unselected grey before the highlight
            // below.
            GRUZ[i].GetComponent<Image>().color = new Color(0.9f, 0.9f, 0.9f, 0.25f);
        }
        // Tells CARGO_MANAGER that a cargo has been chosen.
        CARGO_MANAGER.SELECT_GRUZ = 1;

        // Applied after the reset loop; in the other order the loop would overwrite the green.
        GetComponent<Image>().color = new Color(0, 1, 0, 1);

        // Destination and name are copied from the already localised card texts, not from indices.
        CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
        CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
        // Both the current and the maximum time take the stored TIME value; the speed flag goes
        // separately as CARGO_BONUS_SPEED.
        CARGO_MODE.TIME = TIME;
        CARGO_MODE.MAX_TIME = TIME;
        CARGO_MODE.MASSA = CARGO_WEIGHT;
        CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
        CARGO_MODE.MONEY = MONEY_;
        CARGO_MODE.KUZOV = KUZOV_TYPE;
        // The cargo kind 0 to 7 from Start, which matches the sprite index minus one.
        CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
        CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
        // The category is sent as the constant 9 for every card of this component.
        CARGO_MODE.CARGO_CATERGORY = 9;
        CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
        // The fragility bonus is always sent as 0 from this card.
        CARGO_MODE.CARGO_BONUS_XRUPK = 0;
        // The height bonus is set only for weights above 6.
        if (CARGO_WEIGHT > 6) { CARGO_MODE.CARGO_BONUS_HEIGHT = 1; } else { CARGO_MODE.CARGO_BONUS_HEIGHT = 0; }
    }

}
