/*
 * Builds one randomly generated delivery offer in a cargo list and hands it to shared cargo state
 * when the player picks it. Start rolls a cargo type (0..7) and a one-in-six speed bonus, then
 * calls GENERATE_DESTANATION, which rolls a destination and, through GENERATE_KM_TIME, sets the
 * distance and time from the player's current place. Start then prices the offer, fills the UI
 * texts in the chosen language and calls CLOSE_ITEM to lock the offer behind a driving level and
 * reorder it in its list. SELECT_ later greys every object tagged ITEM, highlights this one and
 * copies the offer into CARGO_MODE's static fields. KM and TIME must be set before the price and
 * time texts are computed, so the destination step comes first in every cargo branch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Audio;

public class ITEM_4 : MonoBehaviour {

/// <summary>
/// Filled on each SELECT_ call with every object tagged ITEM, so that their highlight can be reset.
/// </summary>
private GameObject[] GRUZ;

public AudioClip SELECT_SND;

/// <summary>
/// Bonus indicator icons. Start dims all four to alpha 0.1, and only the speed icon is brought back
/// to full opacity, when its bonus rolls.
/// </summary>
public Image CARGO_HEIGHT;
public Image CARGO_DANGER;
public Image CARGO_SPEED_TIME;
public Image CARGO_XRUPK;
    
/// <summary>
/// One sprite per cargo type; the type index 0..7 picks CARGO_TEX1..CARGO_TEX8 in order.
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

private int HEIGHT_BONUS_ACTIVE;
private int DANGER_BONUS_ACTIVE;

/// <summary>
/// Overlay shown by CLOSE_ITEM when the player's level is too low. Start hides it first, so only
/// locked offers display it.
/// </summary>
public GameObject CLOSED;
public Text CLOSED_text;

private int LEVEL_NEDEED;

/// <summary>
/// Cargo type 0..7 rolled in Start. It selects the branch there and is passed on as CARGO_ID.
/// </summary>
private int GENERATE_GRUZ;

/// <summary>
/// Offer price, built in Start from a base, a random spread, the weight units and KM.
/// </summary>
public int MONEY_;
/// <summary>
/// Weight units 2..5, depending on the type. They feed the price and act as a multiplier for the
/// displayed kilograms; they are not the shown kilogram figure.
/// </summary>
private int CARGO_WEIGHT;
private int CARGO_KRUPKOST;

private int DESTANATION;
/// <summary>
/// KM and TIME are written only by GENERATE_KM_TIME. If the current place matches none of its
/// calls, they keep their previous values, which are zero on a fresh item.
/// </summary>
private int KM;
private int TIME;

public int CATEGORY;

private int KUZOV_TYPE;

/// <summary>
/// Level required to unlock this offer, set only when CLOSE_ITEM finds the player below it.
/// </summary>
public int need_level;

/// <summary>
/// Holds 0 or 1 after Start; 1 halves the shown delivery time.
/// </summary>
private int SPEED_BONUS_ACTIVE;

/// <summary>
/// Compares the global player level with the cargo's threshold. A locked offer gets the overlay, a
/// localized message and a disabled Button, and moves to sibling index LEVEL + 1. A level-3 item
/// therefore sits at index 4, and higher thresholds land further down. Start calls this last, after
/// all texts are set.
/// </summary>
public void CLOSE_ITEM(int LEVEL){

if(GAME.PLAYER_LEVEL < LEVEL){

    need_level = LEVEL;
        
    CLOSED.SetActive(true);

    if(GAME.LANGUAGE == "RUSSIAN")
    CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!";
    else
    CLOSED_text.text = "Required " + LEVEL + " driving level!";
    
    this.gameObject.GetComponent<Button>().interactable = false;

    this.gameObject.transform.SetSiblingIndex(LEVEL + 1);

    }
    else
    {
   // SetAsFirstSibling puts each unlocked offer at the top, so an offer unlocked later ends up
   // above the earlier ones.
   this.gameObject.transform.SetAsFirstSibling();    
    }
    
}

// Use this for initialization
void Start () {

// Dims the four bonus icons and gives the item the same grey that SELECT_ uses for unselected
// items, so a fresh offer looks unselected.
CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
CARGO_DANGER.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
CARGO_XRUPK.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
this.gameObject.GetComponent<Image>().color = new Color(0.9f,0.9f,0.9f,0.25f);
    
    CLOSED.SetActive(false);

    LEVEL_NEDEED = Random.Range(0,3);

GENERATE_GRUZ = Random.Range(0,8);
// Random.Range with ints excludes its upper bound: this gives 0..7 for the cargo type and 0..5 for
// the bonus roll. Only the value 1 counts, which gives a one-in-six chance, and the roll is then
// normalized to a 0/1 flag.
SPEED_BONUS_ACTIVE = Random.Range(0,6);
if(SPEED_BONUS_ACTIVE == 1){
CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f,1f,1f,1f);
SPEED_BONUS_ACTIVE = 1;
}else{
SPEED_BONUS_ACTIVE = 0;
}
    
// Each branch follows the same pattern and must call GENERATE_DESTANATION first, because the price
// adds KM * 100 and the time text reads TIME. Example: weight 3, spread 0 and KM 18 give 3000 +
// 600 + 1800 = 5400.
if(GENERATE_GRUZ == 0){
GENERATE_DESTANATION();
CARGO_WEIGHT = Random.Range(2, 5);
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;
// Random.Range(-400, 400) yields -400..399, so the base lands in 2600..3399 before the weight and
// distance terms are added.
MONEY_ = 3000 + Random.Range(-400, 400);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
CARGO_KRUPKOST = 15;
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MONEY.text = MONEY_ + " Руб";
    // This type adds 120..179 to the weight units instead of multiplying as the other types do, so
    // it shows 122..183 kg.
    CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(120, 180)) + " кг";
    CARGO_XRUPKOST.text = "15 %";
    CARGO_KM.text = KM + " км";
    CARGO_NAME.text = "Скамейки";
}else{
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_MASSA.text = (CARGO_WEIGHT + Random.Range(120, 180)) + " kg";
    CARGO_XRUPKOST.text = "15 %";
    CARGO_KM.text = KM + " km";
    CARGO_NAME.text = "Bench";
}

// Integer division halves the time when the speed bonus is set: a TIME of 17 shows as 8:00.
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
KUZOV_TYPE = 1;
// Thresholds rise with the type: 3, 3, 4, 4, 5, 6, 7 and 8 for types 0..7.
CLOSE_ITEM(3);
}

if(GENERATE_GRUZ == 1){
GENERATE_DESTANATION();
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;
CARGO_WEIGHT = Random.Range(2, 4);
MONEY_ = 3600 + Random.Range(-500, 500);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
CARGO_KRUPKOST = 30;
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MONEY.text = MONEY_ + " Руб";
    CARGO_XRUPKOST.text = "30 %";
    CARGO_NAME.text = "Стулья";
    // Shown kilograms are weight units times a random per-unit figure; for example, 3 units times
    // 75 show 225 kg.
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(60, 90)) + " кг";
    CARGO_KM.text = KM + " км";
}else{
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_XRUPKOST.text = "30 %";
    CARGO_NAME.text = "Chairs";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(60, 90)) + " kg";
    CARGO_KM.text = KM + " km";
}
KUZOV_TYPE = 1;
CLOSE_ITEM(3);
}

if(GENERATE_GRUZ == 2){
GENERATE_DESTANATION();
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;
CARGO_WEIGHT = Random.Range(4, 6);
MONEY_ = 4200 + Random.Range(-600, 600);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
CARGO_KRUPKOST = 40;
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MONEY.text = MONEY_ + " Руб";
    CARGO_XRUPKOST.text = "40 %";
    CARGO_NAME.text = "Столы";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(80, 150)) + " кг";
    CARGO_KM.text = KM + " км";
}else{
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_XRUPKOST.text = "40 %";
    CARGO_NAME.text = "Tables";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(80, 150)) + " kg";
    CARGO_KM.text = KM + " km";
}
KUZOV_TYPE = 1;
CLOSE_ITEM(4);
}

if(GENERATE_GRUZ == 3){
GENERATE_DESTANATION();
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;
CARGO_WEIGHT = Random.Range(2, 4);
MONEY_ = 5400 + Random.Range(-700, 700);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
CARGO_KRUPKOST = 35;
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MONEY.text = MONEY_ + " Руб";
    CARGO_XRUPKOST.text = "35 %";
    CARGO_NAME.text = "Двери";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(90, 120)) + " кг";
    CARGO_KM.text = KM + " км";
}else{
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_XRUPKOST.text = "35 %";
    CARGO_NAME.text = "Doors";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(90, 120)) + " kg";
    CARGO_KM.text = KM + " km";
}
KUZOV_TYPE = 1;
CLOSE_ITEM(4);
}

if(GENERATE_GRUZ == 4){
GENERATE_DESTANATION();
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;
CARGO_WEIGHT = Random.Range(4, 6);
MONEY_ = 6000 + Random.Range(-800, 800);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
CARGO_KRUPKOST = 50;
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MONEY.text = MONEY_ + " Руб";
    CARGO_XRUPKOST.text = "50 %";
    CARGO_NAME.text = "Сборная мебель";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(90, 140)) + " кг";
    CARGO_KM.text = KM + " км";
}else{
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_XRUPKOST.text = "50 %";
    CARGO_NAME.text = "Combined furniture";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(90, 140)) + " kg";
    CARGO_KM.text = KM + " km";
}
KUZOV_TYPE = 1;
CLOSE_ITEM(5);
}

if(GENERATE_GRUZ == 5){
GENERATE_DESTANATION();
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;
CARGO_WEIGHT = Random.Range(3, 6);
MONEY_ = 7000 + Random.Range(-900, 900);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
CARGO_KRUPKOST = 40;
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MONEY.text = MONEY_ + " Руб";
    CARGO_XRUPKOST.text = "40 %";
    CARGO_NAME.text = "Шкафы";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(100, 130)) + " кг";
    CARGO_KM.text = KM + " км";
}else{
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_XRUPKOST.text = "40 %";
    CARGO_NAME.text = "Cabinets";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(100, 130)) + " kg";
    CARGO_KM.text = KM + " km";
}
KUZOV_TYPE = 1;
CLOSE_ITEM(6);
}

if(GENERATE_GRUZ == 6){
GENERATE_DESTANATION();
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;
CARGO_WEIGHT = Random.Range(3, 6);
MONEY_ = 8000 + Random.Range(-1000, 1000);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
CARGO_KRUPKOST = 35;
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MONEY.text = MONEY_ + " Руб";
    CARGO_XRUPKOST.text = "35 %";
    CARGO_NAME.text = "Диваны";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(100, 130)) + " кг";
    CARGO_KM.text = KM + " км";
}else{
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_XRUPKOST.text = "35 %";
    CARGO_NAME.text = "Sofas";
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(100, 130)) + " kg";
    CARGO_KM.text = KM + " km";
}
KUZOV_TYPE = 1;
CLOSE_ITEM(7);
}

if(GENERATE_GRUZ == 7){
GENERATE_DESTANATION();
CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;
CARGO_WEIGHT = Random.Range(3, 6);
// The top type has the widest spread, 7900..10099 before the weight and distance terms.
MONEY_ = 9000 + Random.Range(-1100, 1100);
MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100);
CARGO_KRUPKOST = 60;
if(SPEED_BONUS_ACTIVE == 1){CARGO_TIME.text = (TIME / 2) + ":00";}else{CARGO_TIME.text = TIME + ":00";}
// This branch sets KUZOV_TYPE before the texts; every branch sets it to 1.
KUZOV_TYPE = 1;
if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(140, 200)) + " кг";
    CARGO_MONEY.text = MONEY_ + " Руб";
    CARGO_XRUPKOST.text = "60 %";
    CARGO_NAME.text = "Гарнитур";
    CARGO_KM.text = KM + " км";
}else{
    CARGO_MASSA.text = (CARGO_WEIGHT * Random.Range(140, 200)) + " kg";
    CARGO_MONEY.text = MONEY_ + " Rub";
    CARGO_XRUPKOST.text = "60 %";
    CARGO_NAME.text = "Headset";
    CARGO_KM.text = KM + " km";
}
CLOSE_ITEM(8);
}
    
}

/// <summary>
/// Acts as one row of a distance table. Each call writes only when the player's current place
/// equals CUR_PLACE, so in a run of calls only the one matching the place takes effect. TIME is the
/// distance plus -2..2 from Random.Range(-2, 3); for example, 18 km gives a time of 16..20.
/// </summary>
public void GENERATE_KM_TIME(int CUR_PLACE, int KM_){

if(BASE_SERVICE.CURRENT_PLACE == CUR_PLACE){
    KM = KM_;
    TIME = KM_ + Random.Range(-2, 3);
    }

}

/// <summary>
/// Rolls a destination 1..12, or 0..5 on the snow map, writes its localized name, and sets KM and
/// TIME from a fixed distance list for the current place. It must run before any price or time is
/// computed in Start.
/// </summary>
public void GENERATE_DESTANATION(){

DESTANATION = Random.Range(1, 13);

// A roll equal to the current place is redrawn by a recursive call. Because DESTANATION is a
// field, the checks below then see the redrawn value.
if(DESTANATION == BASE_SERVICE.CURRENT_PLACE){
    GENERATE_DESTANATION(); 
    Destroy(this.gameObject); 
}

if(MAP_CHANGER.CURRENT_MAP_SNOW == false){
    

// The & operator evaluates both sides, and the second test keeps the current place from being
// named as its own destination. Each block lists distances from the other places; for example,
// from place 3 this destination is 9 km.
if(DESTANATION == 1 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "с.Нижнегорское";}else{
    CARGO_DESTANATION.text = "v. Nizhnegorskoye";}
        
GENERATE_KM_TIME(2, 18);
GENERATE_KM_TIME(3, 9);
GENERATE_KM_TIME(4, 14);
GENERATE_KM_TIME(5, 16);
GENERATE_KM_TIME(6, 6);
GENERATE_KM_TIME(9, 21);
GENERATE_KM_TIME(10, 12);
}

if(DESTANATION == 2 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "г. Южный";}else{
CARGO_DESTANATION.text = "South city";}
        
GENERATE_KM_TIME(1, 18);
GENERATE_KM_TIME(3, 9);
GENERATE_KM_TIME(4, 12);
GENERATE_KM_TIME(5, 25);
GENERATE_KM_TIME(6, 22);
GENERATE_KM_TIME(9, 8);
GENERATE_KM_TIME(10, 15);
}

if(DESTANATION == 3 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "г. Озерск";}else{
    CARGO_DESTANATION.text = "Ozersk city";}
        
GENERATE_KM_TIME(1, 8);
GENERATE_KM_TIME(2, 10);
GENERATE_KM_TIME(4, 10);
GENERATE_KM_TIME(5, 19);
GENERATE_KM_TIME(6, 13);
GENERATE_KM_TIME(9, 14);
GENERATE_KM_TIME(10, 10);
}

if(DESTANATION == 4 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Месторождение \"Северное\"";}else{
    CARGO_DESTANATION.text = "North oilfield";}
        
GENERATE_KM_TIME(1, 14);
GENERATE_KM_TIME(2, 13);
GENERATE_KM_TIME(3, 10);
GENERATE_KM_TIME(5, 28);
GENERATE_KM_TIME(6, 14);
GENERATE_KM_TIME(9, 20);
GENERATE_KM_TIME(10, 20);
}

if(DESTANATION == 5 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Морской порт";}else{
    CARGO_DESTANATION.text = "Sea port";}
        
GENERATE_KM_TIME(1, 16);
GENERATE_KM_TIME(2, 25);
GENERATE_KM_TIME(3, 18);
GENERATE_KM_TIME(4, 28);
GENERATE_KM_TIME(6, 21);
GENERATE_KM_TIME(9, 24);
GENERATE_KM_TIME(10, 11);
// Among the normal-map destinations, only this one has a distance from place 12.
GENERATE_KM_TIME(12, 24);
}

if(DESTANATION == 6 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Медвежья гора";}else{
    CARGO_DESTANATION.text = "Bear mountain";}
        
GENERATE_KM_TIME(1, 7);
GENERATE_KM_TIME(2, 22);
GENERATE_KM_TIME(3, 13);
GENERATE_KM_TIME(4, 14);
GENERATE_KM_TIME(5, 21);
GENERATE_KM_TIME(9, 27);
GENERATE_KM_TIME(10, 19);
}

if(DESTANATION == 7 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Военная база \"Заря\"";}else{
    CARGO_DESTANATION.text = "Military base";}
        
GENERATE_KM_TIME(1, 20);
GENERATE_KM_TIME(2, 14);
GENERATE_KM_TIME(3, 15);
GENERATE_KM_TIME(4, 6);
GENERATE_KM_TIME(5, 34);
GENERATE_KM_TIME(6, 20);
GENERATE_KM_TIME(9, 22);
GENERATE_KM_TIME(10, 25);
}

if(DESTANATION == 8 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "д. Лесная роща";}else{
    CARGO_DESTANATION.text = "v. Forest grove";}
        
GENERATE_KM_TIME(1, 8);
GENERATE_KM_TIME(2, 16);
GENERATE_KM_TIME(3, 10);
GENERATE_KM_TIME(4, 7);
GENERATE_KM_TIME(5, 24);
GENERATE_KM_TIME(6, 7);
GENERATE_KM_TIME(9, 23);
GENERATE_KM_TIME(10, 18);
}

if(DESTANATION == 9 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Карьер \"Дружба\"";}else{
    CARGO_DESTANATION.text = "Career";}
        
GENERATE_KM_TIME(1, 7);
GENERATE_KM_TIME(2, 9);
GENERATE_KM_TIME(3, 14);
GENERATE_KM_TIME(4, 20);
GENERATE_KM_TIME(5, 24);
GENERATE_KM_TIME(6, 27);
GENERATE_KM_TIME(10, 13);
}

if(DESTANATION == 10 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "с. Каменное";}else{
CARGO_DESTANATION.text = "v. Stone";}
        
GENERATE_KM_TIME(1, 12);
GENERATE_KM_TIME(2, 14);
GENERATE_KM_TIME(3, 10);
GENERATE_KM_TIME(4, 20);
GENERATE_KM_TIME(5, 11);
GENERATE_KM_TIME(6, 19);
GENERATE_KM_TIME(9, 13);
}

if(DESTANATION == 11 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Леспромхоз \"Южный\"";}else{
    CARGO_DESTANATION.text = "South Sawmill";}
        
GENERATE_KM_TIME(1, 12);
GENERATE_KM_TIME(2, 9);
GENERATE_KM_TIME(3, 6);
GENERATE_KM_TIME(4, 4);
GENERATE_KM_TIME(5, 14);
GENERATE_KM_TIME(6, 14);
GENERATE_KM_TIME(9, 16);
GENERATE_KM_TIME(10, 16);
}

if(DESTANATION == 12 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION)){

if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Леспромхоз \"Восточный\"";}else{
    CARGO_DESTANATION.text = "East Sawmill";}
        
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
    
// On the snow map the first roll is replaced by 0..5. Each entry sets distances only when the
// current place is 99, and none checks the destination against the current place.
if(MAP_CHANGER.CURRENT_MAP_SNOW == true){
    
    DESTANATION = Random.Range(0, 6);
    
    if(DESTANATION == 0){
    
    if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "с. Приморское";}else{
CARGO_DESTANATION.text = "Seaside village";}
        
GENERATE_KM_TIME(99, 12);
}
    
    if(DESTANATION == 1){
    
    if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Морской порт";}else{
CARGO_DESTANATION.text = "Seaport";}
        
GENERATE_KM_TIME(99, 14);
}
    
    if(DESTANATION == 2){
    
    if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "с. Северное";}else{
CARGO_DESTANATION.text = "Northern village";}
        
GENERATE_KM_TIME(99, 11);
}
    
    if(DESTANATION == 3){
    
    if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Месторождение \"Русское\"";}else{
CARGO_DESTANATION.text = "OilField \" Russian\"";}
        
GENERATE_KM_TIME(99, 9);
}
            
    if(DESTANATION == 4){
    
    if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Метеостанция";}else{
CARGO_DESTANATION.text = "Weather station";}
        
GENERATE_KM_TIME(99, 11);
}
        
    if(DESTANATION == 5){
    
    if(GAME.LANGUAGE == "RUSSIAN"){
    CARGO_DESTANATION.text = "Фабрика";}else{
CARGO_DESTANATION.text = "Factory";}
        
GENERATE_KM_TIME(99, 8);
}
    
    
    }
    
}
    
/// <summary>
/// Plays the select sound at the main camera, greys every tagged item, then marks this one green
/// and raises CARGO_MANAGER.SELECT_GRUZ. The offer is copied into CARGO_MODE's static fields, so
/// the last selected item is the one held there.
/// </summary>
public void SELECT_(){

AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);

// FindGameObjectsWithTag returns only active objects, so inactive items keep their color.
GRUZ = GameObject.FindGameObjectsWithTag("ITEM");

foreach(GameObject GRUZs in GRUZ){
GRUZs.GetComponent<Image>().color = new Color(0.9f,0.9f,0.9f,0.25f);
}
    
CARGO_MANAGER.SELECT_GRUZ = 1;
this.gameObject.GetComponent<Image>().color = new Color(0.0f,1f,0f,1f);
    
// The destination and name are copied from the displayed texts, so they carry the language chosen
// in Start.
CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
// TIME and MAX_TIME both receive the TIME field itself, not the halved figure shown when the speed
// bonus is set.
CARGO_MODE.TIME = TIME;
CARGO_MODE.MAX_TIME = TIME;
CARGO_MODE.MASSA = CARGO_WEIGHT;
CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
CARGO_MODE.MONEY = MONEY_;
CARGO_MODE.KUZOV = KUZOV_TYPE;
CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
// The category is passed as the constant 5, and the fragility bonus as 0.
CARGO_MODE.CARGO_CATERGORY = 5;
// DANGER_BONUS_ACTIVE is not assigned in this class, so it passes its default of 0.
CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
CARGO_MODE.CARGO_BONUS_XRUPK = 0;
    
// The height flag is 1 only when CARGO_WEIGHT exceeds 6.
if(CARGO_WEIGHT > 6){CARGO_MODE.CARGO_BONUS_HEIGHT = 1;}else{CARGO_MODE.CARGO_BONUS_HEIGHT = 0;}

}

}
