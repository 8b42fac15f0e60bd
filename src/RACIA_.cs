/*
 * Runs an in-vehicle chatter panel. The player can ask about weather or traffic and get a typed
 * popup reply with a voice clip, and other drivers can put the same questions to the player.
 * Button handlers only arm countdown fields, and Update fires the matching reply once a countdown
 * drops below 0.1. Each reply picks one index that selects both the text and the clip. An answer
 * given while a question is still open starts SAY_THANKS_, which clears every countdown after four
 * seconds and plays an acknowledgement. The class also opens the emergency-call window, and
 * CALL_911 stops the player's vehicle and moves it to a spot chosen by map sector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RACIA_ : MonoBehaviour {
public GameObject RACIA_ICON;
public GameObject XP_RACIA_UI;
public Toggle SPEECH_TOGGLE;
public GameObject RACIA_POPUP;
public GameObject PLAYER_UI;
public Text RACIA_POPUP_TEXT;
public GameObject Camera_;
public GameObject _911_WINDOW;
public AudioClip PICK_UP_SND;
public GameObject RACIA_OBJ;
public GameObject RADIO_BUTTON;
public GameObject RACIA_BUTTON;
public GameObject UI_CANVAS;
public GameObject ENGINE_RUN;
public Image BRAKE_BUTTON;
public GameObject PLAYER;
public AudioClip CLICK;
public GameObject MAIN_MENU;
public GameObject ASK_MENU;
public GameObject ANSWER_MENU;


public AudioClip[] WEATHER_CLEAR;
public AudioClip[] WEATHER_RAIN_HEAVY;
public AudioClip[] TRAFFIC_LOW;
public AudioClip[] TRAFFIC_MED;
public AudioClip[] TRAFFIC_HEAVY;
public AudioClip[] TRAFFIC_POLICE;

public AudioClip[] WEATHER_ASK;
public AudioClip[] TRAFFIC_ASK;

public AudioClip[] SAY_THANKS;
public AudioClip[] SAY_THANKS_SLEEP;
public AudioClip[] REPEAT_ANSWER;
public Toggle IN_COMING;
public GameObject signal_;

/// <summary>
/// No code in this class sets this to true; Awake resets it to false. While it is true, a traffic
/// report always uses the heavy-traffic lines, because it is checked after the police check and
/// overrides it.
/// </summary>
public static bool EVENT_INZONE;

/// <summary>
/// Countdown armed by ASK_WEATHER. When it falls below 0.1 in Update, a weather report is produced
/// and the field is reset to exactly 0. Several checks treat only 0f as idle.
/// </summary>
private float ask_timer;
/// <summary>
/// Same role as ask_timer, for traffic reports armed by ASK_TRAFFIC.
/// </summary>
private float ask_timer2;
/// <summary>
/// Seconds left in the acknowledgement pause. ASK_WEATHER and ASK_TRAFFIC do not arm a report while
/// this is nonzero.
/// </summary>
private float say_thanks_timer;
/// <summary>
/// Countdown to an incoming weather question; answer_timer2 does the same for traffic.
/// </summary>
private float answer_timer;
private float answer_timer2;

/// <summary>
/// One shared index used for every spoken line. The same value picks the text branch and the clip
/// from the matching array, so each array's clip order lines up with its text branches.
/// </summary>
private int trr;
/// <summary>
/// 0 low, 1 medium, 2 heavy, 3 police; this selects which traffic array and text set are used.
/// </summary>
private int traffic_;
/// <summary>
/// Topic of the last incoming question. ANSWER_WEATHER and ANSWER_TRAFFIC compare against it to
/// detect a reply on the wrong topic.
/// </summary>
private string ask_theme;
/// <summary>
/// Builds up toward 22 and then triggers an incoming question; it is zeroed whenever speech or
/// incoming chatter is off, or during a mission.
/// </summary>
private float speech_timer;
private int speech_rnd;
/// <summary>
/// 7 marks a reply on the wrong topic, which makes SAY_THANKS_ play a "didn't understand" line.
/// </summary>
private int repeat_rnd;
/// <summary>
/// Set to 7 when an incoming question is shown. It decays at a third of real time, so the answer
/// window lasts about 21 seconds. The answer button is interactable only while it is positive.
/// </summary>
private float ask_waiting_answer;
public Button ANSWER_BUTTON;
public Button ASK_BUTTON;
private string story;
/// <summary>
/// Counts ask and answer clicks; Update pays an XP reward once it passes 4.
/// </summary>
private int xp_;
/// <summary>
/// Mirrors the saved RACIA_INCOMING preference, 1 for on and 0 for off.
/// </summary>
private bool SWITCH;
public GameObject BENZ_END;
public GameObject WATER_END;
public GameObject DAMAGE_END;
public GameObject TURN_END;

/// <summary>
/// Resets the shared static and the four countdowns, then loads the incoming preference into both
/// the toggle and SWITCH. A missing key reads as 0, so chatter starts off. say_thanks_timer and
/// ask_waiting_answer are not reset here, including when CHECK_ calls this method again.
/// </summary>
void Awake() {
EVENT_INZONE = false;
ask_timer = 0f;
ask_timer2 = 0f;
answer_timer = 0f;
answer_timer2 = 0f;

if (PlayerPrefs.GetInt("RACIA_INCOMING") == 0) {
IN_COMING.isOn = false;
SWITCH = false;
} else {
IN_COMING.isOn = true;
SWITCH = true;
}


}

/// <summary>
/// Flips SWITCH and saves it without reading IN_COMING.isOn. The stored value therefore tracks how
/// many times this is called, not the toggle's own state.
/// </summary>
public void CHANGE_INCOMING() {
SWITCH = !SWITCH;
if (SWITCH) {
PlayerPrefs.SetInt("RACIA_INCOMING", 1);
PlayerPrefs.Save();
} else {
PlayerPrefs.SetInt("RACIA_INCOMING", 0);
PlayerPrefs.Save();
}
}

/// <summary>
/// Re-runs Awake and Start by hand. This reloads both preferences and can re-enable the component
/// if FIRST_GRUZ is now nonzero.
/// </summary>
public void CHECK_() {
Awake();
Start();
ASK_BUTTON.interactable = true;
ANSWER_BUTTON.interactable = false;
}


/// <summary>
/// While FIRST_GRUZ is 0, the icon is hidden and enabled = false stops Update; the public button
/// methods still run if called. Volume is ENGINE_VOLUME times ten, so 0.05 gives 0.5.
/// </summary>
void Start() {
if(PlayerPrefs.GetInt("FIRST_GRUZ") == 0)
{
RACIA_ICON.SetActive(false);
enabled = false;
}
else
{
enabled = true;
ASK_BUTTON.interactable = true;
ANSWER_BUTTON.interactable = false;
RACIA_ICON.SetActive(true);
}
GetComponent<AudioSource>().volume = GAME.ENGINE_VOLUME*10f;
}

/// <summary>
/// Random walk around 0.5. Above 0.5 a step is drawn from -0.2 to +0.1; at or below it, from -0.1
/// to +0.2, so the value is pulled back toward the middle. It runs once each time OPEN_RACIA is
/// called.
/// </summary>
void SET_SIGNAL() {
if(signal_.GetComponent<Image>().fillAmount > 0.5f) {
signal_.GetComponent<Image>().fillAmount = signal_.GetComponent<Image>().fillAmount + Random.Range(-0.2f,0.1f);
} else {
signal_.GetComponent<Image>().fillAmount = signal_.GetComponent<Image>().fillAmount + Random.Range(-0.1f,0.2f);
}

if(signal_.GetComponent<Image>().fillAmount < 0.5f) {
signal_.GetComponent<Image>().color = new Color(1.0f, 1.0f, 0f, 0.8f);
}

if(signal_.GetComponent<Image>().fillAmount < 0.3f) {
signal_.GetComponent<Image>().color = new Color(1.0f, 0, 0f, 0.8f);
}

if(signal_.GetComponent<Image>().fillAmount > 0.5f) {
signal_.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.8f);
}
}

void Update() {
// Pays out on the fifth click. While the UI is blurred the count keeps growing, and the reward is
// still paid only once afterwards.
if(xp_ > 4 & !GAME.BLUR_UI) {
xp_ = 0;
XP_RACIA_UI.SetActive(true);
GAME.PLAYER_XP += 0.05f;
}

// Asking is allowed only when both report countdowns are idle, no question is waiting for a reply,
// and the popup is hidden.
if(ask_timer == 0f & ask_timer2==0f & ask_waiting_answer == 0f & !RACIA_POPUP.activeInHierarchy) {
ASK_BUTTON.interactable = true;
} else {
ASK_BUTTON.interactable = false;
}

// Ticks every frame and snaps to 0 below 0.1, because the ask methods test for exactly 0f.
if(say_thanks_timer > 0f) {
say_thanks_timer -= Time.deltaTime;
if(say_thanks_timer < 0.1f) {
say_thanks_timer = 0f;
}
}

// Clamped to exactly 0 so the == 0f checks elsewhere can succeed. At a third of real time, 7
// reaches 0 after about 21 seconds.
if(ask_waiting_answer > 0f) {
ANSWER_BUTTON.interactable = true;
ask_waiting_answer -= Time.deltaTime / 3f;
if(ask_waiting_answer < 0f) {
ask_waiting_answer = 0f;
}
} else {
ANSWER_BUTTON.interactable = false;
}

// Turning off either toggle, or being in a mission, throws away progress toward the next incoming
// question.
if(!SPEECH_TOGGLE.isOn)
{
speech_timer = 0f;
}
if(!IN_COMING.isOn || MISSION_MANAGER.IN_MISSION)
{
speech_timer = 0f;
}


// Checked only once every 300 frames, and only when the panel is closed, every countdown is idle,
// speech is on, the player UI is showing and no race start is active.
if(Time.frameCount % 300 == 0 & !RACIA_OBJ.activeInHierarchy & ask_timer == 0f & ask_timer2 == 0f & answer_timer == 0f & answer_timer2 == 0f & ask_waiting_answer == 0f & SPEECH_TOGGLE.isOn == true & PLAYER_UI.activeInHierarchy == true & !RACING_TRACK_CONTROL.START_NOW) {

// Each check adds deltaTime times 15 plus an integer from -1 to 2. At 60 fps that averages about
// 0.25 + 0.5, so passing 22 takes roughly 30 checks: about 9000 frames, or 150 seconds.
speech_timer += Time.deltaTime  * 15f + Random.Range(-1 , 3);

if(speech_timer > 22f & !DPS_PATRUL.CHASE & !GAME.BLUR_UI & PLAYER_UI.activeInHierarchy == true) {

speech_timer = 0f;

// Coin flip between a weather question (answer_timer) and a traffic question (answer_timer2).
// Random.Range(1, 2) with integers always returns 1.
speech_rnd = Random.Range(0, 2);
if(speech_rnd == 0) {
answer_timer = Random.Range(1 ,2);
} else {
answer_timer2 = Random.Range(1 ,2);
}
}
}

// These countdowns tick only on every tenth frame, each tick removing one frame's deltaTime times
// a factor. At 60 fps a factor of 1 takes about 54 ticks, or 540 frames (roughly 9 seconds), to go
// from 1 to below 0.1.
if(Time.frameCount % 10 == 0) {
if(answer_timer > 0f) {
// The integer Random.Range(1, 2) always returns 1, so the factor here never varies.
answer_timer -= Time.deltaTime  * Random.Range(1 , 2);
if(answer_timer < 0.1f) {

// Each pass overwrites trr, so only the last draw, Random.Range(0, Length) with an exclusive upper
// bound, survives; it lands in 0 to Length-1. Text branches exist for indices 0 to 9.
for(int i = 0; i < WEATHER_ASK.Length; i++){
trr = Random.Range(0 , i+1);
}
ask_theme = "weather";

RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Как там погодка впереди?";
} else {
story = "How there weather ahead?";
}
// The label is cleared before PlayText starts, so the line types out from empty.
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "У кого-нибудь есть информация о погоде?";
} else {
story = "Somebody has information on weather?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "У кого-нибудь есть прогноз погоды?";
} else {
story = "Somebody has a weather forecast?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Как там погода впереди?";
} else {
story = "How there weather ahead?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 4) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Кто-нибудь поведайте о погоде...";
} else {
story = "Somebody tell of weather...";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 5) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Ну как там погодка?";
} else {
story = "Well as there weather?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 6) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Ребята, кто подскажет погоду?";
} else {
story = "Guys, who will prompt weather?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 7) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Кто-нибудь подскажет что там с погодой?";
} else {
story = "Somebody will prompt what there with weather?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 8) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Как там погода впереди, кто знает?";
} else {
story = "How there weather ahead, who knows?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 9) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Кто знает, что там насчет погоды?";
} else {
story = "Who knows that there about weather?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
// Disabling the source, swapping the clip and re-enabling it is the only playback step here; no
// Play call is made, so sound depends on the source starting when enabled.
GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = WEATHER_ASK[trr];
GetComponent<AudioSource>().enabled = true;
answer_timer = 0f;
// Opens the answer window described at ask_waiting_answer.
ask_waiting_answer = 7f;
}
}
if(answer_timer2 > 0f) {
answer_timer2 -= Time.deltaTime * Random.Range(1 , 2);
if(answer_timer2 < 0.1f) {
// Same last-draw selection; text branches exist for indices 0 to 3.
for(int i = 0; i < TRAFFIC_ASK.Length; i++){
trr = Random.Range(0 , i+1);
}

ask_theme = "traffic";



RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Кто подскажет, что с движением по ходу?";
} else {
story = "Who will prompt that with the movement on the course?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Как там движение впереди?";
} else {
story = "How there movement ahead?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Как там впереди с пробками?";
} else {
story = "How there ahead with traffic jams?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Как там впереди, пробок нет?";
} else {
story = "How there ahead, there are no traffic jams?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = TRAFFIC_ASK[trr];
GetComponent<AudioSource>().enabled = true;
answer_timer2 = 0f;
ask_waiting_answer = 7f;
}
}
if(ask_timer > 0f)
{
// The integer factor is 1 to 3. At 60 fps the report arrives after roughly 9 seconds with factor
// 1, or 3 seconds with factor 3.
ask_timer -= Time.deltaTime * Random.Range(1 , 4);
if(ask_timer < 0.1f)
{
// Rain on a normal map picks a random rain line. These lines are written to the label at once
// rather than typed through PlayText.
if(WEATHER_CONTROL.WEATHER_STATUS == "RAIN" & !MAP_CHANGER.CURRENT_MAP_SNOW) {

for(int i = 0; i < WEATHER_RAIN_HEAVY.Length; i++){
// Text branches cover indices 0 to 11.
trr = Random.Range(0 , i+1);
}
RACIA_POPUP.SetActive(true);

if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Кажется тут скоро будет небольшая помывка окон!";
} else {
RACIA_POPUP_TEXT.text = "The small washing of windows will seems here soon!";
}
}

if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Окна конечно намочит, но ничего серьезного!";
} else {
RACIA_POPUP_TEXT.text = "Of course will wet windows, but nothing serious!";
}
}

if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Тут вроде как дождик собирается, но ничего серьезного!";
} else {
RACIA_POPUP_TEXT.text = "Here it seems as the rain gathers, but nothing serious!";
}
}

if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Слегка покапает и перестанет!";
} else {
RACIA_POPUP_TEXT.text = "Slightly will dig and will cease!";
}
}

if(trr == 4) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Окна конечно намочит, но ничего серьезного!";
} else {
RACIA_POPUP_TEXT.text = "Of course will wet windows, but nothing serious!";
}
}

if(trr == 5) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Тут моросит слегка, можно не мыться!";
} else {
RACIA_POPUP_TEXT.text = "Here drizzles slightly, it is possible not to wash!";
}
}

if(trr == 6) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Идет грозовая туча, похоже грибным дождиком не отделаемся!";
} else {
RACIA_POPUP_TEXT.text = "There is a thundercloud, with probably mushroom rain won't get off!";
}
}

if(trr == 7) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Тут дьяволский ливень!";
} else {
RACIA_POPUP_TEXT.text = "There is devil heavy rain!";
}
}

if(trr == 8) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Льет как из ведра, дружбаны давайте аккуратнее!";
} else {
RACIA_POPUP_TEXT.text = "Pours in buckets, friends give more accurately!";
}
}

if(trr == 9) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Тут стихия разгулялась, на мойке сэкономите на месяц вперед!";
} else {
RACIA_POPUP_TEXT.text = "Here the elements have cleared up, will save on a sink for the month ahead!";
}
}

if(trr == 10) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Тут хляби небесные разверглись!";
} else {
RACIA_POPUP_TEXT.text = "Here the heavenly disgrace disintegrated!";
}
}
if(trr == 11) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Здесь натуральный кисель, думаю надо немного притормозить!";
} else {
RACIA_POPUP_TEXT.text = "Here is a natural kissel, I think you need to slow down a little!";
}
}


GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = WEATHER_RAIN_HEAVY[trr];
GetComponent<AudioSource>().enabled = true;

} else {
// Reached when it is not raining or the map is the snow map, and fixed at index 10. When the
// status is not "RAIN", the block below replaces this text and clip, so this line remains only for
// rain on the snow map.
trr = 10;
if(trr == 10) {
if(GAME.LANGUAGE == "RUSSIAN") {
RACIA_POPUP_TEXT.text = "Тут хляби небесные разверглись!";
} else {
RACIA_POPUP_TEXT.text = "Here the heavenly disgrace disintegrated!";
}
}
GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = WEATHER_RAIN_HEAVY[trr];
GetComponent<AudioSource>().enabled = true;
}

// Clear-weather reply, typed out. It overrides whatever the else branch above wrote.
if(WEATHER_CONTROL.WEATHER_STATUS != "RAIN") {


// Text branches cover indices 0 to 5.
for(int i = 0; i < WEATHER_CLEAR.Length; i++){
trr = Random.Range(0 , i+1);
}
RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Отличная погода, сухо и ясно!";
} else {
story = "Great weather, dry and clear!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Погодка лучше не бывает!";
} else {
story = "The weather can not be better!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Прогноз благоприятный, дружище!";
} else {
story = "Forecast is favorable, buddy!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Сухо и ясно, прекрасная погодка!";
} else {
story = "Dry and clear, wonderful weather!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 4) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Чистое небо, на километры вперед!";
} else {
story = "Clear sky, a kilometer ahead!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 5) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Прогноз благоприятный, дружище!";
} else {
story = "Forecast is favorable, buddy!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = WEATHER_CLEAR[trr];
GetComponent<AudioSource>().enabled = true;
}
// Reset to exactly 0 so Update's idle checks and ASK_BUTTON can re-enable.
ask_timer = 0f;
}
}


if(ask_timer2 > 0f)
{
ask_timer2 -= Time.deltaTime * Random.Range(1 , 4);
if(ask_timer2 < 0.1f)
{
// Random.Range(0, 2) gives 0 or 1, that is low or medium traffic. A police zone forces 3. An event
// zone is checked last and forces 2, so it wins when both apply.
traffic_ = Random.Range(0 , 2);
if(DPS_PATRUL.DPS_IN_ZONE) {
traffic_ = 3;
}
if(EVENT_INZONE){
traffic_ = 2;
}
if(traffic_ == 0) {
// Last-draw index into TRAFFIC_LOW; text branches cover 0 to 7.
for(int i = 0; i < TRAFFIC_LOW.Length; i++){
trr = Random.Range(0 , i+1);
}
RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Давим на газ и идем красиво!";
} else {
story = "Press on the gas and go beautiful!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Катим как по маслу приятель!";
} else {
story = "We roll like clockwork the friend!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Впереди никого, дави на газ!";
} else {
story = "Ahead of no one, press on the gas!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "У нас все чисто парень, дави на газ!";
} else {
story = "We all have a clean guy, press on the gas!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 4) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Дорога свободна приятель, дави тапку в пол!";
} else {
story = "The road is free mate, push the sneaker into the floor!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 5) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Горизон чист, можно ехать свободно!";
} else {
story = "The horizon is clean, you can go freely!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 6) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Кажется брат, тут можно ехать свободно!";
} else {
story = "It seems brother, you can go freely here!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 7) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Время жать на газ, и полный вперед!";
} else {
story = "Time to press on the gas, and full ahead!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = TRAFFIC_LOW[trr];
GetComponent<AudioSource>().enabled = true;
}

if(traffic_ == 1) {
// Last-draw index into TRAFFIC_MED; text branches cover 0 to 7.
for(int i = 0; i < TRAFFIC_MED.Length; i++){
trr = Random.Range(0 , i+1);
}

RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Придется немного проверить тормоза!";
} else {
story = "Have to check the brakes a little!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Будь немного по осторожнее, и все будет в порядке!";
} else {
story = "Be a little more careful, and everything will be all right!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Аллигатор тормозит движение, по бабусиной полосе...";
} else {
story = "Alligator slows down the movement, the granny's strip ...";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Бабусина полоса движется, не то чтобы очень!";
} else {
story = "Grandma's band is moving, not that much!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 4) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Тут ведро с гайками на дачной полосе, немного тошнит!";
} else {
story = "Here the bucket with nuts on a country strip, feels sick a little!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 5) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Тут полоса для дачников немного тормозит!";
} else {
story = "Here the band for the truckers is a little slow!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 6) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Главное чайника не зацепить и все будет нормально!";
} else {
story = "The main teapot is not hooked and everything will be fine!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 7) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Придется немного тормоз пожамкать!";
} else {
story = "Have to slow down a bit!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = TRAFFIC_MED[trr];
GetComponent<AudioSource>().enabled = true;
}

if(traffic_ == 2) {
// Last-draw index into TRAFFIC_HEAVY; text branches cover 0 to 7.
for(int i = 0; i < TRAFFIC_HEAVY.Length; i++){
trr = Random.Range(0 , i+1);
}
RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Тут мелкотня разбилась, даже труповозка прикатила, короче больше стою чем еду!";
} else {
story = "Here the car has crashed, even the ambulance has arrived, In short, I'm worth more than I move!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Надеюсь у тебя хорошие тормоза приятель, приготовься к черепашьему шагу!";
} else {
story = "I hope at you good brakes the friend, prepare for a turtle step!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Авария прямо по ходу, готовься отдыхать!";
} else {
story = "Accident directly on the course, be going to have a rest!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Впереди пробка!";
} else {
story = "Ahead stopper!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 4) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "У нас тут пробка!";
} else {
story = "We have a stopper here!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 5) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Тут впереди прямо перед тобой авария, так что раслабься и сбавляй скорость!";
} else {
story = "Here ahead directly before you accident so relax and reduce speed!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 6) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Жми тормоз приятель, раслабься, будь готов потошнить!";
} else {
story = "Press a brake the friend, relax, be ready to feel sick!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 7) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Тут какая то малолитражка скучает в отбойнике и скорая прикатила, поток ползет ужасно медленно!";
} else {
story = "Here some minicar misses in the chipper and the ambulance has arrived, the stream creeps awfully slowly!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = TRAFFIC_HEAVY[trr];
GetComponent<AudioSource>().enabled = true;
}
if(traffic_ == 3) {
// Last-draw index into TRAFFIC_POLICE; text branches cover 0 to 3.
for(int i = 0; i < TRAFFIC_POLICE.Length; i++){
trr = Random.Range(0 , i+1);
}
RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Впереди косолапые, сбрасывайте скорость!";
} else {
story = "Ahead clumsy, dump speed!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Через несколько километром встретишь косолапого с радаром, сбрасывай скорость приятель!";
} else {
story = "Through several kilometer you will meet clumsy with the radar, dump speed the friend!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "У нас тут впереди полосатые в засаде, скинь скорость!";
} else {
story = "At us here ahead striped in an ambush, reduce speed!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Тут за несколько миль до тебя, какой-то крутой коп с радаром крутить всем хвосты!";
} else {
story = "Here for several miles to you, some cool cop with the radar to twist all tails!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = TRAFFIC_POLICE[trr];
GetComponent<AudioSource>().enabled = true;
}

ask_timer2 = 0f;
}
}

// When nothing is playing and every countdown is idle, the source is disabled, so the next enable
// in a reply starts from a stopped state.
if(GetComponent<AudioSource>().isPlaying != true & ask_timer == 0f & ask_timer2 == 0f & answer_timer == 0f & answer_timer2 == 0f & say_thanks_timer == 0f )
{
GetComponent<AudioSource>().enabled = false;
}
}
}

/// <summary>
/// Reports full progress (100) on an achievement only when signed in, counts toward the XP reward
/// and closes the panel. A pending traffic question marks this reply as wrong-topic. The
/// acknowledgement runs only while the answer window is still open.
/// </summary>
public void ANSWER_WEATHER() {
if (Social.localUser.authenticated) {
Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ANSWER", 100, (bool success) => {});
}
xp_ = xp_ + 1;
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
RACIA_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
RACIA_BUTTON.SetActive(true);
if(ask_theme == "traffic") {
repeat_rnd = 7;
} else {
repeat_rnd = 0;
}
if(ask_waiting_answer > 0f) {
StartCoroutine(SAY_THANKS_());
}
}

/// <summary>
/// Uses the same ENGINE_VOLUME times ten scaling as Start.
/// </summary>
public void CHANGE_VOLUME() {
GetComponent<AudioSource>().volume = GAME.ENGINE_VOLUME*10f;
}
/// <summary>
/// Mirror of ANSWER_WEATHER: a pending weather question is what marks this reply as wrong-topic.
/// </summary>
public void ANSWER_TRAFFIC() {
if (Social.localUser.authenticated) {
Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ANSWER", 100, (bool success) => {});
}
xp_ = xp_ + 1;
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
RACIA_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
RACIA_BUTTON.SetActive(true);
if(ask_theme == "weather") {
repeat_rnd = 7;
} else {
repeat_rnd = 0;
}
if(ask_waiting_answer > 0f) {
StartCoroutine(SAY_THANKS_());
}
}

/// <summary>
/// say_thanks_timer blocks new asks during the four-second wait. Afterwards every countdown is
/// cleared, so any report or question armed during the wait is dropped.
/// </summary>
IEnumerator SAY_THANKS_()
{
say_thanks_timer = 4f;
yield return new WaitForSeconds(4.0f);

ask_timer = 0f;
ask_timer2 = 0f;
answer_timer = 0f;
answer_timer2 = 0f;
ask_waiting_answer = 0f;


// The non-short-circuit | evaluates both sides. A wrong-topic reply or a signal below 0.2 gives a
// "didn't understand" line instead of thanks.
if(repeat_rnd == 7 | signal_.GetComponent<Image>().fillAmount < 0.2f) {

// Only the last Random.Range(0, i) draw is kept, and its upper bound is exclusive. The text
// branches cover indices 0 and 1.
for(int i = 0; i < REPEAT_ANSWER.Length; i++){
trr = Random.Range(0 , i);
}
// Deactivating and then reactivating the popup re-runs its disable and enable handling even if it
// was already visible.
RACIA_POPUP.SetActive(false);
RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Не уверен, что понял тебя приятель!";
} else {
story = "I'm not sure that my friend understood you!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Не понял, что у тебя там?";
} else {
story = "Do not understand, what have you got there?";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = REPEAT_ANSWER[trr];
GetComponent<AudioSource>().enabled = true;
// Volume is refreshed on this path only.
GetComponent<AudioSource>().volume = GAME.ENGINE_VOLUME * 10f;
} else {
// A GAME.SLEEP value above 0.3 gives ordinary thanks; at or below 0.3, the lines advising rest are
// used instead.
if(GAME.SLEEP > 0.3f) {

// Last-draw selection again; text branches cover indices 0 to 9.
for(int i = 0; i < SAY_THANKS.Length; i++){
trr = Random.Range(0 , i);
}

RACIA_POPUP.SetActive(false);
RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял дружище, спасибо что вернулся!";
} else {
story = "Took a friend, thank you for coming back!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Слышу тебя хорошо!";
} else {
story = "I hear you well!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял...";
} else {
story = "I have accepted...";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял, большое спасибо!";
} else {
story = "I have accepted, many thanks!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 4) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял, приятель!";
} else {
story = "I have accepted, the friend!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 5) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял, приятель, спасибо что ответил!";
} else {
story = "I have accepted, the friend thank you that has answered!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 6) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Слышу тебя ясно и четко!";
} else {
story = "I hear you clearly and accurately!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 7) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял!";
} else {
story = "I have accepted!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 8) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял!  Большое спасибо!";
} else {
story = "I have accepted! Thank you very much!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 9) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Принял! Приятель!";
} else {
story = "I have accepted! Friend!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = SAY_THANKS[trr];
GetComponent<AudioSource>().enabled = true;
} else {


// Last-draw selection; text branches cover indices 0 to 3.
for(int i = 0; i < SAY_THANKS_SLEEP.Length; i++){
trr = Random.Range(0 , i);
}

RACIA_POPUP.SetActive(false);
RACIA_POPUP.SetActive(true);
if(trr == 0) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Понял! Но я бы предложил тебе выключить рацию и пойти вздремнуть!";
} else {
story = "I have understood! But I would suggest you to switch off the radio set and to go to take a nap!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 1) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Полагаю брат настало время немного подремать!";
} else {
story = "I believe the brother time to doze a little has come!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 2) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Думаю дружище тебе надо немного поспать!";
} else {
story = "I think buddy to you it is necessary to have a sleep a little!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}
if(trr == 3) {
if(GAME.LANGUAGE == "RUSSIAN") {
story = "Понял, Но думаю тебе надо отправиться 10-7 и поспать немного!";
} else {
story = "I have understood, But I think to you it is necessary to go 10-7 and to have a sleep a little!";
}
RACIA_POPUP_TEXT.text = string.Empty;
StartCoroutine(PlayText());
}

GetComponent<AudioSource>().enabled = false;
GetComponent<AudioSource>().clip = SAY_THANKS_SLEEP[trr];
GetComponent<AudioSource>().enabled = true;
}
}

}

/// <summary>
/// Appends one character every 0.044 seconds, so a 40-character line takes about 1.8 seconds.
/// foreach reads story once at the start, so a later change to story does not alter a line already
/// typing.
/// </summary>
IEnumerator PlayText()
{
foreach (char letter in story)
{
RACIA_POPUP_TEXT.text += letter;
yield return new WaitForSeconds(0.044f);
}
}


/// <summary>
/// Always counts the click toward XP and closes the panel. ask_timer is set to 1 (the integer
/// Random.Range(1, 2)) only when no acknowledgement pause is running.
/// </summary>
public void ASK_WEATHER() {
if (Social.localUser.authenticated) {
Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ASK", 100, (bool success) => {});
}
xp_ = xp_ + 1;
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
RACIA_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
RACIA_BUTTON.SetActive(true);
if(say_thanks_timer == 0f) {
ask_timer = Random.Range(1 , 2);
}
}
/// <summary>
/// Traffic twin of ASK_WEATHER, arming ask_timer2 instead.
/// </summary>
public void ASK_TRAFFIC() {
if (Social.localUser.authenticated) {
Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ASK", 100, (bool success) => {});
}
xp_ = xp_ + 1;
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
RACIA_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
RACIA_BUTTON.SetActive(true);
if(say_thanks_timer == 0f) {
ask_timer2 = Random.Range(1 , 2);
}
}

/// <summary>
/// Switches from the main menu to the answer submenu; OPEN_RACIA resets which submenu is shown.
/// </summary>
public void OPEN_ANSWERMENU() {
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
MAIN_MENU.SetActive(false);
ANSWER_MENU.SetActive(true);
}
public void OPEN_ASKMENU() {
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
MAIN_MENU.SetActive(false);
ASK_MENU.SetActive(true);
}

/// <summary>
/// Opens only when there is no chase and none of the four end panels is active. It then stops the
/// vehicle by braking, zeroing gas and steering and turning the engine off, and hides the driving
/// canvas.
/// </summary>
public void _OPEN911() {
if(!DPS_PATRUL.CHASE & !BENZ_END.activeInHierarchy & !WATER_END.activeInHierarchy & !DAMAGE_END.activeInHierarchy & !TURN_END.activeInHierarchy) {
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
RACIA_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
RACIA_BUTTON.SetActive(true);
_911_WINDOW.SetActive(true);
PLAYER.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
PLAYER.GetComponent<RCC_CarControllerV3>().gasInput = 0f;
PLAYER.GetComponent<RCC_CarControllerV3>().brakeInput = 1f;
PLAYER.GetComponent<RCC_CarControllerV3>().steerInput = 0f;
PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
BRAKE_BUTTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
}
}

/// <summary>
/// Closes the window and activates ENGINE_RUN; UI_CANVAS is not re-shown here.
/// </summary>
public void _CLOSE911() {
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
RACIA_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
RACIA_BUTTON.SetActive(true);
_911_WINDOW.SetActive(false);
ENGINE_RUN.SetActive(true);
}

/// <summary>
/// Rolls the signal strength once per opening, so repeated answers within one opening share the
/// same strength. The panel always opens on the main menu.
/// </summary>
public void OPEN_RACIA() {
SET_SIGNAL();
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
AudioSource.PlayClipAtPoint(PICK_UP_SND, Camera.main.transform.position);
RACIA_OBJ.SetActive(true);
RADIO_BUTTON.SetActive(false);
RACIA_BUTTON.SetActive(false);
ANSWER_MENU.SetActive(false);
MAIN_MENU.SetActive(true);
ASK_MENU.SetActive(false);
}

public void CLOSE_RACIA() {
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
RACIA_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
RACIA_BUTTON.SetActive(true);
}
/// <summary>
/// The water flags are always cleared. A full recovery (time advance, relocation, rust chance) runs
/// only when neither _911.ONLY_BENZ nor _911.ONLY_ENGINE is set.
/// </summary>
public void CALL_911() {
MINIMAP_MANAGMENT.CALL_911 = true;
WATER_CONTROL.IN_WATER = false;
WATER_CONTROL1.IN_WATER1 = false;
WATER_CONTROL2.IN_WATER2 = false;
WEATHER_CONTROL.WATER_LEVEL_ = 0;
if(!_911.ONLY_BENZ & !_911.ONLY_ENGINE)
{
TOD_Time.ADD_3HOUR = 1;
_911_WINDOW.SetActive(false);
BRAKE_BUTTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
ENGINE_RUN.SetActive(true);
RCC_CarControllerV3._911_timer = 4f;
// Random.Range(0, 5) gives 0 to 4, so the match on 1 is a 20% chance. Rust grows by 0.2 only while
// it is below 1, so 0.9 can become 1.1.
int SET_TO_METAL = Random.Range(0, 5);
if(SET_TO_METAL == 1 & GAME.RUST_LEVEL < 1f) {
GAME.RUST_LEVEL += 0.2f;
}
// The body is frozen while it is moved and released at the end of this same call. Setting None
// clears every constraint, including any set before the call.
PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
if(!MAP_CHANGER.CURRENT_MAP_SNOW)
{
// Each sector has a fixed spot. KUZOV_SELECT above 1 uses a second spot a few units away. A sector
// value with no branch leaves the vehicle where it is, though it is still stopped below.
if(GAME.CURRENT_SECTOR == 0) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(1185, 9f, 188);
// A yaw of 1437 is 4 × 360 − 3, the same heading as 357 degrees.
PLAYER.transform.eulerAngles = new Vector3(0f, 1437f, 0f);
} else {
PLAYER.transform.position = new Vector3(1185, 9f, 180);
PLAYER.transform.eulerAngles = new Vector3(0f, 1437f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 1) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(1185, 9f, 188);
PLAYER.transform.eulerAngles = new Vector3(0f, 1437f, 0f);
} else {
PLAYER.transform.position = new Vector3(1185, 9f, 180);
PLAYER.transform.eulerAngles = new Vector3(0f, 1437f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 2) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(2840f, 16.5f, 283);
PLAYER.transform.eulerAngles = new Vector3(0f, 1530f, 0f);
} else {
PLAYER.transform.position = new Vector3(2833f, 16.5f, 283);
PLAYER.transform.eulerAngles = new Vector3(0f, 1530f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 3) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(1185f, 9f, 188);
PLAYER.transform.eulerAngles = new Vector3(0f, 1437f, 0f);
} else {
PLAYER.transform.position = new Vector3(1185, 9f, 181);
PLAYER.transform.eulerAngles = new Vector3(0f, 1437f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 4) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(974f, 61, 2333);
PLAYER.transform.eulerAngles = new Vector3(0f, 1621f, 0f);
} else {
PLAYER.transform.position = new Vector3(974f, 61, 2340);
PLAYER.transform.eulerAngles = new Vector3(0f, 1621f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 5) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(2496.5f, 21, 1988);
PLAYER.transform.eulerAngles = new Vector3(0f, 1490f, 0f);
} else {
PLAYER.transform.position = new Vector3(2492f, 21, 1988);
PLAYER.transform.eulerAngles = new Vector3(0f, 1490f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 6) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(1734, 10.6f, 1537);
PLAYER.transform.eulerAngles = new Vector3(0f, 2245.7f, 0f);
} else {
PLAYER.transform.position = new Vector3(1729.5f, 10.6f, 1537);
PLAYER.transform.eulerAngles = new Vector3(0f, 2245.7f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 7) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(1992, 17.5f, 2362);
PLAYER.transform.eulerAngles = new Vector3(0f, 2247.2f, 0f);
} else {
PLAYER.transform.position = new Vector3(1986.8f, 17.5f, 2362);
PLAYER.transform.eulerAngles = new Vector3(0f, 2247.2f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 8) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(678.52f, 42f, 1117.86f);
PLAYER.transform.eulerAngles = new Vector3(0f, 64.9f, 0f);
} else {
PLAYER.transform.position = new Vector3(678.52f, 42f, 1117.86f);
PLAYER.transform.eulerAngles = new Vector3(0f, 64.9f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 9) {
PLAYER.transform.position = new Vector3(2733.7f, -10.2f, 1298.1f);
PLAYER.transform.eulerAngles = new Vector3(0f, 2431.8f, 0f);
}
if(GAME.CURRENT_SECTOR == 10) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(678.52f, 42f, 1117.86f);
PLAYER.transform.eulerAngles = new Vector3(0f, 64.9f, 0f);
} else {
PLAYER.transform.position = new Vector3(678.52f, 42f, 1117.86f);
PLAYER.transform.eulerAngles = new Vector3(0f, 64.9f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 11) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(678.52f, 42f, 1117.86f);
PLAYER.transform.eulerAngles = new Vector3(0f, 64.9f, 0f);
} else {
PLAYER.transform.position = new Vector3(678.52f, 42f, 1117.86f);
PLAYER.transform.eulerAngles = new Vector3(0f, 64.9f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 12) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(1992, 17.5f, 2362);
PLAYER.transform.eulerAngles = new Vector3(0f, 2247.2f, 0f);
} else {
PLAYER.transform.position = new Vector3(1986.8f, 17.5f, 2362);
PLAYER.transform.eulerAngles = new Vector3(0f, 2247.2f, 0f);
}
}
if(GAME.CURRENT_SECTOR == 13) {
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(936.3f, 60.8f, 2323);
PLAYER.transform.eulerAngles = new Vector3(0f, 2f, 0f);
} else {
PLAYER.transform.position = new Vector3(936.3f, 60.8f, 2318);
PLAYER.transform.eulerAngles = new Vector3(0f, 2f, 0f);
}
}
} else {
// On the snow map one spot is used whatever the sector, and both KUZOV_SELECT branches are
// identical.
if(GAME.KUZOV_SELECT > 1) {
PLAYER.transform.position = new Vector3(6539.14f, 41.64f, 2330.62f);
PLAYER.transform.eulerAngles = new Vector3(0f, 444.859f, 0f);
} else {
PLAYER.transform.position = new Vector3(6539.14f, 41.64f, 2330.62f);
PLAYER.transform.eulerAngles = new Vector3(0f, 444.859f, 0f);
}
}

// A TURNTRUCK value of 2 is changed to -1; other values are left as they are.
if(DAMAGE_SYSTEM.TURNTRUCK == 2) {
DAMAGE_SYSTEM.TURNTRUCK = -1;
}
PLAYER.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
PLAYER.GetComponent<RCC_CarControllerV3>().gasInput = 0f;
PLAYER.GetComponent<RCC_CarControllerV3>().brakeInput = 1f;
PLAYER.GetComponent<RCC_CarControllerV3>().steerInput = 0f;
PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
// The camera is placed 2 units above the vehicle, offset by integers from -3 to 2 on each
// horizontal axis.
Camera_.transform.position = PLAYER.transform.position + new Vector3(Random.Range(-3, 3), 2, Random.Range(-3, 3));
PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
} else {
_911_WINDOW.SetActive(false);
BRAKE_BUTTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
ENGINE_RUN.SetActive(true);
PLAYER.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
PLAYER.GetComponent<RCC_CarControllerV3>().gasInput = 0f;
PLAYER.GetComponent<RCC_CarControllerV3>().brakeInput = 1f;
PLAYER.GetComponent<RCC_CarControllerV3>().steerInput = 0f;
PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
}
}


public void PLAY_CLICK() {
AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
}

}
