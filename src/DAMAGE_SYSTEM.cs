/*
 * Places the vehicle at start-up and runs its per-frame condition model in Unity: fuel, driver
 * fatigue, distance, and per-part condition levels that turn into handling failures on the
 * RCC_CarControllerV3 it drives. Awake loads upgrades, part levels and the start pose from
 * PlayerPrefs and sets up the dashboard. Start then reacts to lights that are already broken.
 * Update reads static flags raised by other scripts (CRASH_, SHOW_ALERT_, TUTORIAL, TURNTRUCK) and
 * writes shared state back into GAME and the static LEVEL fields. A crash goes through DAMAGE_UI,
 * which lowers one random part, and the lowered levels then drive the stalls, brake, steering and
 * gear failures that Update applies to the controller's inputs. Starting the engine goes through
 * ENGINE_START_ or the joystick button, then ENGINE_RUN_ and the RUN_ENGINE coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Expects to sit on the GameObject that carries the RCC_CarControllerV3: ENGINE_START_ calls
/// GetComponent&lt;RCC_CarControllerV3&gt;() on this same object, and Awake moves this object's
/// transform to the start pose.
/// </summary>
public class DAMAGE_SYSTEM : MonoBehaviour {
public static int CARS_TRAFFIC;
public bool DEV_MODE;
public GameObject LIGHTS_;
public GameObject STOP_KEY_;
public GameObject TUTORIAL_UI;
public GameObject TUTORIAL_UI2;
public GameObject CAMERA;
public GameObject STD_WHEELS;
public GameObject STD_WHEELS2;
public GameObject VEZD_WHEELS;
public GameObject VEZD_WHEELS2;
public GameObject HIGH_WHEELS;
public GameObject HIGH_WHEELS2;
/// <summary>
/// Set once KEY_JANGLE has played for the current showing of ENGINE_RUN. Only RUN_ENGINE clears it,
/// so the clip plays once per stop-start cycle rather than every frame.
/// </summary>
bool eng_snd;
/// <summary>
/// True between STOP_ENGINE and RUN_ENGINE; while it is set, Update leaves UI_CANVAS visible even
/// though ENGINE_RUN is showing.
/// </summary>
bool STOP_KEY;
public GameObject ENG_SCROLLBAR;
/// <summary>
/// Nonzero while ENG_SCROLLBAR slides back to 0 after ENGINE_START_ was called with the handle not
/// past 0.95.
/// </summary>
float SCRL_DELAY;
public GameObject RACIA_OBJ;
public GameObject HINT_UI;
public Text HINT_TEXT;
/// <summary>
/// Seconds left on the current hint. HINTS accepts a new HINT_.HINT request only when this is
/// exactly 0, and Awake starts it at 10, so no hint is taken during the first ten seconds.
/// </summary>
float HINT_TIME;
int HINT_RND;
public GameObject _911_UI;
/// <summary>
/// 0 after an engine start, 1 when raised elsewhere to open TURBTRUCK_END_UI, and 2 once that panel
/// has been dismissed.
/// </summary>
public static int TURNTRUCK;
/// <summary>
/// Speed target for the CC_ENABLE gas hold, loaded in Awake as the CC_SPEED preference times 100; a
/// stored 0.6 gives 60, compared against CAR_CONTROLLER.speed.
/// </summary>
public static float CC_SPEED;
public GameObject DRIVER_STATUS_UI;
public Text DRIVER_STATUS_UI_text;
public GameObject XP_WINDOW;
public GameObject XP_FREE_UP;
public GameObject DPS_UI;
public Button CC;
public static bool CC_ENABLE;
/// <summary>
/// Counts distance units outside cargo mode; on the 20th it grants 0.1 PLAYER_XP and restarts.
/// </summary>
int km_xp;
public GameObject ADD_BAK;
public AudioClip GLASS_BREAK_SND;
public AudioClip KEY_JANGLE;
public bool ENGINE_START;
public GameObject UP_LIGHT;
public GameObject BARRIER_MSG;
public GameObject ENGINE_OFF_UI;
public GameObject ENGINE_OFF_UI2;
public GameObject SLEEP_UI;
public GameObject BENZ_UI;
/// <summary>
/// Show and hide timers for the fatigue and fuel warnings. They climb while the warning condition
/// holds, show the panel past 1, fall while it is visible, and are parked at -14 or -12 after
/// hiding, so the panel stays away until they climb back.
/// </summary>
float SLEEP_UI_TIME;
float BENZ_UI_TIME;
public GameObject SLEEP_OBJ;
public GameObject SLEEP_SPR;
public GameObject SLEEP_SPR2;
public GameObject SLEEP_SPR3;
/// <summary>
/// Seconds counted toward the next fatigue fade; a fade starts when this passes 3.
/// </summary>
float sleep_;
/// <summary>
/// max_alpha is the peak opacity chosen for the current fade, sleep_alpha the opacity applied to
/// SLEEP_SPR and SLEEP_SPR2, and sleep_delay the hold time at the peak before fading out.
/// </summary>
float max_alpha;
float sleep_alpha;
float sleep_delay;
/// <summary>
/// 1 while the fatigue overlay is fading in, 0 while it holds or fades out.
/// </summary>
int SLEEP_GO;
public AudioClip SLEEP_SND;
public AudioClip SLEEP_SND2;
public AudioClip POPUP_SND;
public GameObject ENGINE_END_UI;
public GameObject BENZ_END_UI;
public GameObject TURBTRUCK_END_UI;
public Text BENZIN_TEXT;
public Image BENZIN_IMG;
/// <summary>
/// Fuel-use accumulator: when it passes 1, one unit is taken from GAME.BENZIN_CURRENT and it
/// restarts at 0. sleep_float below works the same way for GAME.SLEEP.
/// </summary>
float benzin_float;
float sleep_float;
public GameObject BRAKE_BUTON;
public GameObject UI_CANVAS;
public GameObject UI_CANVAS2;
public GameObject BRAKE_LIGHT;
public AudioClip ENGINE_SND;
public GameObject ENGINE_RUN;
public GameObject ENGINE_PARTICLE;
/// <summary>
/// Controller whose inputs this script overrides every frame; STOP_ENGINE instead switches off the
/// controller found on GAME.PLAYER.
/// </summary>
public RCC_CarControllerV3 CAR_CONTROLLER;
public GameObject SMOKE;
/// <summary>
/// Raised by other scripts. Outside arcade mode, Update turns it into a DAMAGE_UI call at the end
/// of the frame, unless the alert panel is already counting down; in that case it is cleared
/// without damage.
/// </summary>
public static bool CRASH_;
/// <summary>
/// Raised by other scripts to open the part-status panel for 4 seconds and refresh its bars and
/// blink animators; Update clears it.
/// </summary>
public static bool SHOW_ALERT_;
/// <summary>
/// Mean of the KUZOV, RUL, BRAKE, GEAR and ENGINE levels; LIGHTS_LEVEL and DVORN_LEVEL are left
/// out. Example: 1, 1, 1, 0.5 and 0 average to 3.5 / 5 = 0.7.
/// </summary>
public static float CAR_LEVEL;
/// <summary>
/// Part condition levels, also used directly as Image.fillAmount, so 1 is a full bar. Below 0.5 the
/// status icon turns yellow and the engine, gear, brake, RUL and KUZOV checks in Update begin to
/// act. Below 0.1 the icon turns red, and DAMAGE_UI clamps the level to 0.
/// </summary>
public static float ENGINE_LEVEL;
public static float GEAR_LEVEL;
public static float BRAKE_LEVEL;
public static float LIGHTS_LEVEL;
public static float DVORN_LEVEL;
public static float RUL_LEVEL;
public static float KUZOV_LEVEL;
/// <summary>
/// Seconds the part-status panel (CAR_LEVEL_OBJ) stays visible. Crashes, SHOW_ALERT_ and
/// SHOW_ALERTS set it to 4; DAMAGE_UI cuts it to 1 when a part falls below 0.1.
/// </summary>
float SHOW_ALERT;
public GameObject CAR_LEVEL_OBJ;
public GameObject BREAK_GLAS1;
public GameObject BREAK_GLAS2;
public Image CAR_LEVEL_ANIMATE;
public Image CAR_LEVEL_IMG;
public Image ENGINE_IMG;
public Image GEAR_IMG;
public Image BRAKE_IMG;
public Image LIGHTS_IMG;
public Image DVORN_IMG;
public Image RUL_IMG;
public Image KUZOV_IMG;
public Image ENGINE_IMG_LEV;
public Image GEAR_IMG_LEV;
public Image BRAKE_IMG_LEV;
public Image LIGHTS_IMG_LEV;
public Image DVORN_IMG_LEV;
public Image RUL_IMG_LEV;
public Image KUZOV_IMG_LEV;
int lights_rand;
int brake_rand;
int brake_rand2;
int GEAR_rnd;
/// <summary>
/// brake_r is the seconds left of a forced full brake; brake_r2 is the seconds left during which
/// the player's braking is ignored.
/// </summary>
float brake_r;
float brake_r2;
int ENGINE_rnd;
/// <summary>
/// Seconds left of an engine stall, during which the engine is forced off. It is set to 9999 once
/// ENGINE_DANGER_STATUS ends the engine.
/// </summary>
float ENGINE_r;
/// <summary>
/// Direction of the steering pull: 0 adds to the steer input and 1 subtracts from it.
/// </summary>
int rul_rand;
int rul_rand2;
int rul_streng;
/// <summary>
/// Counts engine stalls. After the eighth stall Update moves it to 9, which opens ENGINE_END_UI and
/// stops further stalls from being rolled.
/// </summary>
int ENGINE_DANGER_STATUS;
int select_item = 7;
int dam_rnd;
public GameObject DVORNIK;
public GameObject LIGHTS;
public GameObject DAMAGED_OBJ;
/// <summary>
/// True during a forced doze. ds_timer holds its remaining seconds, ds_rnd the last trigger roll
/// and ds_turn the steer input held meanwhile.
/// </summary>
bool DEEP_SLEEP;
float ds_timer;
float ds_rnd;
int ds_turn;
public static int FARA_;
/// <summary>
/// A PRISADKA_ value other than 0 lowers the fuel-use factor at each PLAYER_XP_ECO level.
/// </summary>
public static int PRISADKA_;
public Text KILOMETERS;
/// <summary>
/// Fraction of the next distance unit; GAME.KILOMETER_ALL grows by one each time this passes 1.
/// </summary>
float kilometr;
/// <summary>
/// Shift delay used while the gearbox is healthy, set in Awake from the GEAR_LEVEL preference: 0
/// gives 0.8 and 4 gives 0.1. Any other value leaves it at 0.
/// </summary>
float GEAR_SHIFT;
/// <summary>
/// 1 when the UPG_ITEM7 preference is set; it keeps both glass-break objects hidden whatever
/// KUZOV_LEVEL is.
/// </summary>
int KUZOV_BRONA;
int RAND_POS_RND;
public static bool TUTORIAL;
public static bool TUTORIAL2;
/// <summary>
/// Countdown that opens a tutorial panel and pauses the game when it runs out.
/// </summary>
float timer_tutorial;
/// <summary>
/// Places this object at one of 41 fixed spawn poses chosen by Random.Range(0, 41), whose int upper
/// bound is exclusive, so indices 0 to 40 can occur and exactly one branch matches. The camera then
/// gets a random whole-degree yaw from 0 to 359.
/// </summary>
void RANDOM_START_POSITION() {
RAND_POS_RND = Random.Range(0, 41);
if (RAND_POS_RND == 0) {
gameObject.transform.position = new Vector3(1729.25f, 10.8f, 1536.45f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 85.5f, 0.0f);
}
if (RAND_POS_RND == 1) {
gameObject.transform.position = new Vector3(1918.6f, 10.66f, 1530.7f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 275.2f, 0.0f);
}
if (RAND_POS_RND == 2) {
gameObject.transform.position = new Vector3(2053.0f, 10.24f, 1669.7f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 360.3f, 0.0f);
}
if (RAND_POS_RND == 3) {
gameObject.transform.position = new Vector3(2159.2f, 10.8f, 1716.78f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 180.86f, 0.0f);
}
if (RAND_POS_RND == 4) {
gameObject.transform.position = new Vector3(2791.1f, 14.17f, 1862.48f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 172.9f, 0.0f);
}
if (RAND_POS_RND == 5) {
gameObject.transform.position = new Vector3(2496.85f, 20.9f, 1979.45f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 48.6f, 0.0f);
}
if (RAND_POS_RND == 6) {
gameObject.transform.position = new Vector3(2260.2f, 31.89f, 2353.8f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 181.8f, 0.0f);
}
if (RAND_POS_RND == 7) {
gameObject.transform.position = new Vector3(1995.43f, 17.36f, 2157.26f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 360.1f, 0.0f);
}
if (RAND_POS_RND == 8) {
gameObject.transform.position = new Vector3(2048.5f, 17.36f, 2353.98f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 360.17f, 0.0f);
}
if (RAND_POS_RND == 9) {
gameObject.transform.position = new Vector3(1887.0f, 17.36f, 2235.13f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
}
if (RAND_POS_RND == 10) {
gameObject.transform.position = new Vector3(1658.14f, 43.46f, 2336.6f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -45.2f, 0.0f);
}
if (RAND_POS_RND == 11) {
gameObject.transform.position = new Vector3(1186.9f, 31.0f, 1796.6f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
}
if (RAND_POS_RND == 12) {
gameObject.transform.position = new Vector3(890.77f, 17.46f, 2088.36f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -102.0f, 0.0f);
}
if (RAND_POS_RND == 13) {
gameObject.transform.position = new Vector3(493.85f, 23.23f, 2370.35f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 7.0f, 0.0f);
}
if (RAND_POS_RND == 14) {
gameObject.transform.position = new Vector3(735.35f, 25.24f, 1842.6f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 183.0f, 0.0f);
}
if (RAND_POS_RND == 15) {
gameObject.transform.position = new Vector3(700.8f, 23.61f, 1268.8f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 84.8f, 0.0f);
}
if (RAND_POS_RND == 16) {
gameObject.transform.position = new Vector3(677.6f, 42.38f, 1117.61f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 62.0f, 0.0f);
}
if (RAND_POS_RND == 17) {
gameObject.transform.position = new Vector3(414.0f, 16.5f, 334.1f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 153.4f, 0.0f);
}
if (RAND_POS_RND == 18) {
gameObject.transform.position = new Vector3(414.0f, 16.5f, 334.1f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 153.4f, 0.0f);
}
if (RAND_POS_RND == 19) {
gameObject.transform.position = new Vector3(828.65f, 134.22f, 427.32f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 2.3f, 0.0f);
}
if (RAND_POS_RND == 20) {
gameObject.transform.position = new Vector3(993.48f, 16.83f, 67.1f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 56.4f, 0.0f);
}
if (RAND_POS_RND == 21) {
gameObject.transform.position = new Vector3(1185.9f, 8.42f, 180.5f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -0.19f, 0.0f);
}
if (RAND_POS_RND == 22) {
gameObject.transform.position = new Vector3(1185.9f, 8.42f, 180.5f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -0.19f, 0.0f);
}
if (RAND_POS_RND == 23) {
gameObject.transform.position = new Vector3(1458.5f, 28.93f, 591.34f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -128.2f, 0.0f);
}
if (RAND_POS_RND == 24) {
gameObject.transform.position = new Vector3(1429.7f, 19.27f, 159.3f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -290.5f, 0.0f);
}
if (RAND_POS_RND == 25) {
gameObject.transform.position = new Vector3(1970.34f, 31.71f, 182.73f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -158.6f, 0.0f);
}
if (RAND_POS_RND == 26) {
gameObject.transform.position = new Vector3(1904.61f, 14.46f, 649.17f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -251.1f, 0.0f);
}
if (RAND_POS_RND == 27) {
gameObject.transform.position = new Vector3(1676.2f, 16.8f, 1181.5f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -263.3f, 0.0f);
}
if (RAND_POS_RND == 28) {
gameObject.transform.position = new Vector3(1362.8f, 14.73f, 1146.6f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 11.5f, 0.0f);
}
if (RAND_POS_RND == 29) {
gameObject.transform.position = new Vector3(1039.18f, 15.79f, 1665.23f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, -1.3f, 0.0f);
}
if (RAND_POS_RND == 30) {
gameObject.transform.position = new Vector3(1813.36f, 12.08f, 1036.84f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 177.5f, 0.0f);
}
if (RAND_POS_RND == 31) {
gameObject.transform.position = new Vector3(2619.33f, -2.49f, 161.74f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 182.35f, 0.0f);
}
if (RAND_POS_RND == 32) {
gameObject.transform.position = new Vector3(2966.03f, -17.64f, 57.0f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 182.35f, 0.0f);
}
if (RAND_POS_RND == 33) {
gameObject.transform.position = new Vector3(2833.27f, 16.67f, 283.21f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 90.0f, 0.0f);
}
if (RAND_POS_RND == 34) {
gameObject.transform.position = new Vector3(2896.5f, 16.35f, 670.58f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 4.6f, 0.0f);
}
if (RAND_POS_RND == 35) {
gameObject.transform.position = new Vector3(2850.33f, 16.35f, 732.68f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
}
if (RAND_POS_RND == 36) {
gameObject.transform.position = new Vector3(2789.41f, 20.12f, 969.94f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 125.2f, 0.0f);
}
if (RAND_POS_RND == 37) {
gameObject.transform.position = new Vector3(2626.0f, -10.6f, 1132.24f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 10.0f, 0.0f);
}
if (RAND_POS_RND == 38) {
gameObject.transform.position = new Vector3(2690.1f, -7.0f, 1416.37f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 21.5f, 0.0f);
}
if (RAND_POS_RND == 39) {
gameObject.transform.position = new Vector3(2243.27f, 12.34f, 1283.6f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 185.7f, 0.0f);
}
if (RAND_POS_RND == 40) {
gameObject.transform.position = new Vector3(1446.6f, 29.13f, 627.8f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 273.6f, 0.0f);
}
CAMERA.transform.rotation = Quaternion.Euler(0.0f, Random.Range(0, 360), 0.0f);
}

/// <summary>
/// Stops the engine on GAME.PLAYER's controller and shows ENGINE_RUN again. Setting STOP_KEY keeps
/// Update from hiding UI_CANVAS, and the stop button stays disabled until RUN_ENGINE enables it.
/// </summary>
public void STOP_ENGINE() {
STOP_KEY_.GetComponent<Button>().interactable = false;
STOP_KEY = true;
ENGINE_RUN.SetActive(true);
GAME.PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
}

/// <summary>
/// Reloads the UPG_ITEM9 upgrade into the shared GAME.BENZIN_DOUBLEBAK flag and shows ADD_BAK only
/// when it is 1. UPDATE_BENZIN_UI reads that flag to choose a tank size of 350 or 175.
/// </summary>
public void CHECK_BAK() {
GAME.BENZIN_DOUBLEBAK = PlayerPrefs.GetInt("UPG_ITEM9"); 
if (GAME.BENZIN_DOUBLEBAK == 1) {
ADD_BAK.SetActive(true);
} else {
ADD_BAK.SetActive(false);
}
}
/// <summary>
/// Loads upgrades, part levels and the start pose from PlayerPrefs before any Update runs, and sets
/// the dashboard to match. Start relies on LIGHTS_LEVEL having been loaded here.
/// </summary>
void Awake() {
KUZOV_BRONA = PlayerPrefs.GetInt("UPG_ITEM7"); 
SHOW_ALERT = 0f;
HINT_TIME = 10.0f;
if (PlayerPrefs.GetInt("GEAR_LEVEL") == 0) {
GEAR_SHIFT = 0.8f;
} 
if (PlayerPrefs.GetInt("GEAR_LEVEL") == 1) {
GEAR_SHIFT = 0.6f;
} 
if (PlayerPrefs.GetInt("GEAR_LEVEL") == 2) {
GEAR_SHIFT = 0.4f;
} 
if (PlayerPrefs.GetInt("GEAR_LEVEL") == 3) {
GEAR_SHIFT = 0.2f;
} 
if (PlayerPrefs.GetInt("GEAR_LEVEL") == 4) {
GEAR_SHIFT = 0.1f;
} 
// For WHEELS_TYPE 0, 1 or 2, exactly one pair of wheel objects is enabled. Any other stored value
// leaves the wheel objects as they are in the scene.
if (PlayerPrefs.GetInt("WHEELS_TYPE") == 0) {
STD_WHEELS.SetActive(true);
STD_WHEELS2.SetActive(true);
VEZD_WHEELS.SetActive(false);
VEZD_WHEELS2.SetActive(false);
HIGH_WHEELS.SetActive(false);
HIGH_WHEELS2.SetActive(false);
}
if (PlayerPrefs.GetInt("WHEELS_TYPE") == 1) {
VEZD_WHEELS.SetActive(true);
VEZD_WHEELS2.SetActive(true);
HIGH_WHEELS.SetActive(false);
HIGH_WHEELS2.SetActive(false);
STD_WHEELS.SetActive(false);
STD_WHEELS2.SetActive(false);
}
if (PlayerPrefs.GetInt("WHEELS_TYPE") == 2) {
HIGH_WHEELS.SetActive(true);
HIGH_WHEELS2.SetActive(true);
VEZD_WHEELS.SetActive(false);
VEZD_WHEELS2.SetActive(false);
STD_WHEELS.SetActive(false);
STD_WHEELS2.SetActive(false);
}
// On mobile the engine starts off, with the driving UI hidden behind ENGINE_RUN, so the player
// must start it. On other platforms the engine is already running.
if (Application.isMobilePlatform) {
ENGINE_START = false;
} else {
ENGINE_START = true;
}
CC_SPEED = PlayerPrefs.GetFloat("CC_SPEED") * 100;
if (ENGINE_START == false) {
ENGINE_RUN.SetActive(true);
BRAKE_BUTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
UI_CANVAS2.SetActive(false);
} else {
UI_CANVAS2.SetActive(true);
ENGINE_RUN.SetActive(false);
UI_CANVAS.SetActive(true);
BRAKE_BUTON.GetComponent<Image>().enabled = true;
CAR_CONTROLLER.engineRunning = true;
ENGINE_PARTICLE.SetActive(true);
BRAKE_LIGHT.SetActive(true);
}
// On map 0, a ZADANIE_0 of 0 stores the player's current position as the resume pose. It then
// moves this object to a fixed pose with all driving UI hidden, ENGINE_RUN included.
if (PlayerPrefs.GetInt("CURRENT_MAP") == 0) {
if (PlayerPrefs.GetInt("ZADANIE_0") == 0) {
PlayerPrefs.SetFloat("POS_X", GAME.PLAYER.transform.position.x);
PlayerPrefs.SetFloat("POS_Y", GAME.PLAYER.transform.position.y);
PlayerPrefs.SetFloat("POS_Z", GAME.PLAYER.transform.position.z);
PlayerPrefs.SetFloat("ROT", GAME.PLAYER.transform.rotation.y);
ENGINE_RUN.SetActive(false);
BRAKE_BUTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
UI_CANVAS2.SetActive(false);
gameObject.transform.position = new Vector3(2588.78f, -10.0f, 1165.8f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 643.2f, 0.0f);
} else {
// START_POSITION 0 picks a random spawn; DEV_MODE keeps whatever pose the scene gives.
if (DEV_MODE == false & PlayerPrefs.GetInt("START_POSITION") == 0) {
RANDOM_START_POSITION();
}
}
// These two checks run after the branch above but need ZADANIE_0 to be 1. Mode 1 uses a fixed
// pose. Mode 2 restores the saved POS_X, POS_Y, POS_Z and ROT, first seeding them with that same
// fixed pose if POS_X is still 0.
if (PlayerPrefs.GetInt("START_POSITION") == 1 & PlayerPrefs.GetInt("ZADANIE_0") == 1 & DEV_MODE == false) {
gameObject.transform.position = new Vector3(1729.25f, 10.8f, 1536.45f);
gameObject.transform.rotation = Quaternion.Euler(0.0f, 85.5f, 0.0f);
}
if (PlayerPrefs.GetInt("START_POSITION") == 2 & PlayerPrefs.GetInt("ZADANIE_0") == 1 & DEV_MODE == false) {
if (PlayerPrefs.GetFloat("POS_X") == 0) {
PlayerPrefs.SetFloat("POS_X", 1729.25f);
PlayerPrefs.SetFloat("POS_Y", 10.8f);
PlayerPrefs.SetFloat("POS_Z", 1536.45f);
PlayerPrefs.SetFloat("ROT", 85.5f);
}
CAMERA.transform.rotation = Quaternion.Euler(0.0f, Random.Range(0, 360), 0.0f);
gameObject.transform.position = new Vector3(PlayerPrefs.GetFloat("POS_X"), PlayerPrefs.GetFloat("POS_Y"), PlayerPrefs.GetFloat("POS_Z"));
gameObject.transform.rotation = Quaternion.Euler(0.0f, PlayerPrefs.GetFloat("ROT"), 0.0f);
}
} else {
// Maps other than 0 always resume from the saved pose unless DEV_MODE is set.
if (DEV_MODE == false) {
gameObject.transform.position = new Vector3(PlayerPrefs.GetFloat("POS_X"), PlayerPrefs.GetFloat("POS_Y"), PlayerPrefs.GetFloat("POS_Z"));
gameObject.transform.rotation = Quaternion.Euler(0.0f, PlayerPrefs.GetFloat("ROT"), 0.0f);
}
}
// Builds a zero-padded reading by overwriting the text from the widest case down. For 42 the
// checks set 042, then 0042, then 00042 and stop, giving five digits. Values of 10000 or more
// leave the text unchanged.
if (GAME.KILOMETER_ALL < 10000) {
KILOMETERS.text = "0" + GAME.KILOMETER_ALL;
}     
if (GAME.KILOMETER_ALL < 1000) {
KILOMETERS.text = "00" + GAME.KILOMETER_ALL;
}     
if (GAME.KILOMETER_ALL < 100) {
KILOMETERS.text = "000" + GAME.KILOMETER_ALL;
}     
if (GAME.KILOMETER_ALL < 10) {
KILOMETERS.text = "0000" + GAME.KILOMETER_ALL;
} 
CAR_LEVEL_OBJ.SetActive(false);
ENGINE_DANGER_STATUS = 0;
// PlayerPrefs.GetFloat returns 0 for a missing key, so any *_LEVEL_ key that has not been written
// loads that part at 0.
ENGINE_LEVEL = PlayerPrefs.GetFloat("ENGINE_LEVEL_");
GEAR_LEVEL = PlayerPrefs.GetFloat("GEAR_LEVEL_");
BRAKE_LEVEL = PlayerPrefs.GetFloat("BRAKE_LEVEL_");
LIGHTS_LEVEL = PlayerPrefs.GetFloat("LIGHTS_LEVEL_");
DVORN_LEVEL = PlayerPrefs.GetFloat("DVORN_LEVEL_");
RUL_LEVEL = PlayerPrefs.GetFloat("RUL_LEVEL_");
KUZOV_LEVEL = PlayerPrefs.GetFloat("KUZOV_LEVEL_");
CAR_LEVEL = KUZOV_LEVEL + RUL_LEVEL + BRAKE_LEVEL + GEAR_LEVEL + ENGINE_LEVEL;
CAR_LEVEL /= 5;
DAMAGED_OBJ.SetActive(false);
ENGINE_IMG.GetComponent<Animator>().enabled = false;
GEAR_IMG.GetComponent<Animator>().enabled = false;
BRAKE_IMG.GetComponent<Animator>().enabled = false;
LIGHTS_IMG.GetComponent<Animator>().enabled = false;
DVORN_IMG.GetComponent<Animator>().enabled = false;
RUL_IMG.GetComponent<Animator>().enabled = false;
KUZOV_IMG.GetComponent<Animator>().enabled = false;
ENGINE_IMG_LEV.GetComponent<Image>().fillAmount = ENGINE_LEVEL;
GEAR_IMG_LEV.GetComponent<Image>().fillAmount = GEAR_LEVEL;
BRAKE_IMG_LEV.GetComponent<Image>().fillAmount = BRAKE_LEVEL;
LIGHTS_IMG_LEV.GetComponent<Image>().fillAmount = LIGHTS_LEVEL;
DVORN_IMG_LEV.GetComponent<Image>().fillAmount = DVORN_LEVEL;
RUL_IMG_LEV.GetComponent<Image>().fillAmount = RUL_LEVEL;
KUZOV_IMG_LEV.GetComponent<Image>().fillAmount = KUZOV_LEVEL;
// The car-level blink animator starts off, with a dark grey tint; Update turns it on when
// CAR_LEVEL drops below 0.3.
CAR_LEVEL_ANIMATE.GetComponent<Animator>().enabled = false;
CAR_LEVEL_IMG.GetComponent<Image>().fillAmount = CAR_LEVEL;
CAR_LEVEL_ANIMATE.GetComponent<Image>().color = new Color (0.25f, 0.25f, 0.25f);
// Fills the fuel bar now; in arcade mode this also tops the tank up.
UPDATE_BENZIN_UI();
}


/// <summary>
/// Redraws the fuel text and bar from GAME.BENZIN_CURRENT. The bar is current fuel over capacity:
/// 350 with BENZIN_DOUBLEBAK at 1, otherwise 175, so 87 units in the small tank fill about 0.5. In
/// arcade mode every call resets the tank to full and leaves the text unchanged. Awake calls it,
/// and so does each 50-frame step that burns a unit.
/// </summary>
void UPDATE_BENZIN_UI() {
if (GAME.ARCADE_MODE == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
BENZIN_TEXT.text = string.Empty + GAME.BENZIN_CURRENT + " л";
} else {
BENZIN_TEXT.text = string.Empty + GAME.BENZIN_CURRENT + " L";
}
if (GAME.BENZIN_DOUBLEBAK == 1) {
BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;
} else {
BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;
}
if (GAME.BENZIN_DOUBLEBAK == 1) {
ADD_BAK.SetActive(true);
} else {
ADD_BAK.SetActive(false);
}
} else {
if (GAME.BENZIN_DOUBLEBAK == 1) {
GAME.BENZIN_CURRENT = 350;
BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;
} else {
GAME.BENZIN_CURRENT = 175;
BENZIN_IMG.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;
}
if (GAME.BENZIN_DOUBLEBAK == 1) {
ADD_BAK.SetActive(true);
} else {
ADD_BAK.SetActive(false);
}
}
}

/// <summary>
/// Only hides the out-of-fuel panel; Update keeps forcing full brake for as long as that panel is
/// visible.
/// </summary>
public void BENZ_EDN_OK() {
BENZ_END_UI.SetActive(false);
}

/// <summary>
/// Hides the panel opened when ENGINE_DANGER_STATUS reaches its end; ENGINE_r keeps its large
/// value, so the engine is still held off.
/// </summary>
public void ENGINE_EDN_OK() {
ENGINE_END_UI.SetActive(false);
}

/// <summary>
/// Closes the TURNTRUCK panel and moves TURNTRUCK to 2. This stops Update from reopening the panel
/// and reporting the achievement every frame, as it does while the value is 1. The engine is also
/// switched off.
/// </summary>
public void TURNRTUCK_EDN_OK() {
TURBTRUCK_END_UI.SetActive(false);
TURNTRUCK = 2;
CAR_CONTROLLER.engineRunning = false;
}

/// <summary>
/// Toggles the shared CC_ENABLE flag. Update then holds gas at 0.8 below CC_SPEED and tints the CC
/// button green or grey.
/// </summary>
public void CC_ENABLE_() {
CC_ENABLE = !CC_ENABLE;
}

/// <summary>
/// Runs once per frame from Update. Another script makes a request by setting HINT_.HINT and
/// HINT_.HINT_TYPE; it is accepted only when the previous hint's timer has run out. Each type shows
/// one of three random texts in Russian or English, but only if its condition holds, such as dirt
/// above 0.3 for type 1. If the condition fails, the panel is hidden and the request dropped at
/// once.
/// </summary>
void HINTS() {
if (HINT_TIME > 0.0f) {
HINT_TIME -= Time.deltaTime;
// Values under 0.1 snap to exactly 0, which is the value the request check below compares against.
if (HINT_TIME < 0.1f)
{
HINT_TIME = 0.0f;
HINT_.HINT = false;
HINT_UI.SetActive(false);
}
}
if (HINT_.HINT == true & HINT_TIME == 0.0f) {
HINT_UI.SetActive(false);
HINT_UI.gameObject.GetComponent<Animator>().enabled = true;
HINT_UI.gameObject.GetComponent<Animator>().enabled = false;
HINT_UI.gameObject.GetComponent<Animator>().enabled = true;
// The panel becomes visible only when GAME.BLUR_UI is off and RACIA_OBJ is hidden; a type check
// below may still hide it again.
if (GAME.BLUR_UI == false & RACIA_OBJ.activeInHierarchy == false) {
HINT_UI.SetActive(true);
} 
// Set before the type checks, so an accepted request holds the slot for 13 seconds even when the
// panel stayed hidden. A failing condition below zeroes it again. A HINT_TYPE outside 1 to 10
// leaves the previous text on show.
HINT_TIME = 13.0f;
if (HINT_.HINT_TYPE == 1) {
if (GAME.ZIL_DIRT_ALPHA > 0.3f) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
// With int bounds Random.Range excludes the upper bound, so HINT_RND is 0, 1 or 2 and each of the
// three texts is equally likely.
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом находится МОЙКА! Посетите ее чтобы помыть свой грузовик!";
} else {
HINT_TEXT.text = "Nearby there is a WASHING! Visit her to wash your truck!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится МОЙКА, возможно пора помыть грузовик?";
} else {
HINT_TEXT.text = "Is there a washroom next to you, maybe it's time to wash the truck?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится МОЙКА, хотите помыть свой грузовик?";
} else {
HINT_TEXT.text = "Is there a washroom nearby, do you want to wash your truck?";
}
}
} else {
// Condition not met: hide the panel and clear both the timer and the request, so the next request
// can be accepted on the next frame.
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
// Types 2 and 9 both require GAME.CARGO_MODE to be 0.
if (HINT_.HINT_TYPE == 2) {
if (GAME.CARGO_MODE == 0) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится БАЗА с выгодными предложениями!";
} else {
HINT_TEXT.text = "Nearby there is a BASE with great orders!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится БАЗА, возможно пора взять груз?";
} else {
HINT_TEXT.text = "Next to you is the BASE, maybe it's time to take the cargo?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится БАЗА, возможно стоит посетить ее?";
} else {
HINT_TEXT.text = "Is there a BASE nearby, maybe worth a visit?";
}
}
} else {
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
// Offered only while the average CAR_LEVEL is below 1.
if (HINT_.HINT_TYPE == 3) {
if (CAR_LEVEL < 1.0f) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится СТО, посетите ее чтобы начать ремонт!";
} else {
HINT_TEXT.text = "Nearby there is a service station, visit it to start repairs!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится СТО, возможно пора сменить стиль грузовика?";
} else {
HINT_TEXT.text = "Next to you is service station, maybe it's time to change the style of the truck?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится СТО, хотите купить акссесуары?";
} else {
HINT_TEXT.text = "Is there a service station nearby, do you want to buy accessories?";
}
}
} else {
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
// Offered when fuel is under 90 units.
if (HINT_.HINT_TYPE == 4) {
if (GAME.BENZIN_CURRENT < 90) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится ЗАПРАВКА, посетите ее чтобы заправить грузовик!";
} else {
HINT_TEXT.text = "Nearby there is a GAS STATION, visit it to fill the truck!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится ЗАПРАВКА, возможно пора заправиться?";
} else {
HINT_TEXT.text = "Near you there is a GAS STATION, perhaps it is time to refuel?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится ЗАПРАВКА, хотите заправить грузовик?";
} else {
HINT_TEXT.text = "Nearby there is a GAS STATION, want to fill the truck?";
}
}
} else {
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
// Type 5 needs MY_COMPANY to be 1 and type 6 needs it to be 0, so only one of the two can be
// offered at a given time.
if (HINT_.HINT_TYPE == 5) {
if (GAME.MY_COMPANY == 1) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится ЦЕНТРА ЗАНЯТОСТИ, посетите ее чтобы нанять водителей!";
} else {
HINT_TEXT.text = "Nearby is JOBCENTER, visit her to employ drivers!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится ЦЕНТРА ЗАНЯТОСТИ, возможно пора нанять водителей?";
} else {
HINT_TEXT.text = "Near you is JOBCENTER, perhaps it is time to employ drivers?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится ЦЕНТРА ЗАНЯТОСТИ, хотите нанять водителей?";
} else {
HINT_TEXT.text = "Nearby is JOBCENTER, you want to employ drivers?";
}
}
} else {
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
if (HINT_.HINT_TYPE == 6) {
if (GAME.MY_COMPANY == 0) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится КОМПАНИЯ, посетите ее чтобы открыть свою компанию!";
} else {
HINT_TEXT.text = "Nearby there is a COMPANY, visit it to open the company!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится КОМПАНИЯ, возможно пора открыть свою компанию?";
} else {
HINT_TEXT.text = "Near you there is a COMPANY, perhaps it is time to open the company?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится КОМПАНИЯ, хотите открыть свою компанию?";
} else {
HINT_TEXT.text = "Nearby there is a COMPANY, want to open the company?";
}
}
} else {
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
// No condition: once accepted, type 7 is always shown.
if (HINT_.HINT_TYPE == 7) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится НЕДВИЖИМОСТЬ, посетите ее чтобы приобрести или сдать в аренду!";
} else {
HINT_TEXT.text = "Nearby there is The property, visit it to get or lease!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится НЕДВИЖИМОСТЬ, возможно пора проверить ее?";
} else {
HINT_TEXT.text = "Near you there is The property, perhaps it is time to check it?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится НЕДВИЖИМОСТЬ, хотите заехать и проверить?";
} else {
HINT_TEXT.text = "Nearby there is The property, want to come around and check?";
}
}
}
// Offered when GAME.SLEEP is under 0.5.
if (HINT_.HINT_TYPE == 8) {
if (GAME.SLEEP < 0.5f) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится ПАРКОВКА, посетите ее чтобы отдохнуть и набраться сил!";
} else {
HINT_TEXT.text = "Nearby is REST PARKING, visit it to relax and gain strength!";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится ПАРКОВКА, возможно пора отдохнуть?";
} else {
HINT_TEXT.text = "Near to you there is a REST PARKING, probably it is time to have a rest?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится ПАРКОВКА, возможно стоит отдохнуть?";
} else {
HINT_TEXT.text = "Is there a REST PARKING nearby, maybe worth a break?";
}
}
} else {
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
if (HINT_.HINT_TYPE == 9) {
if (GAME.CARGO_MODE == 0) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится МАФИЯ, хотите рискнуть и хорошо заработать?";
} else {
HINT_TEXT.text = "Nearby is MAFIA, want to take a chance and make good money?";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится МАФИЯ, возможно пора реально заработать?";
} else {
HINT_TEXT.text = "Near to you is MAFIA, perhaps it's time to really earn?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится МАФИЯ, огромные деньги но и высокий риск!";
} else {
HINT_TEXT.text = "Nearby is MAFIA, huge money but also a high risk!";
}
}
} else {
HINT_UI.SetActive(false);
HINT_TIME = 0.0f;
HINT_.HINT = false;
}
}
// Like type 7, this type has no condition.
if (HINT_.HINT_TYPE == 10) {
AudioSource.PlayClipAtPoint(POPUP_SND, UnityEngine.Camera.main.transform.position);
HINT_RND = Random.Range(0, 3);
if (HINT_RND == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Недалеко находится ПАССАЖИР, есть свободное время?";
} else {
HINT_TEXT.text = "Nearby there is PASSENGER, have free time?";
}
}
if (HINT_RND == 1) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Рядом с вам находится ПАССАЖИР, хотите помочь ему добраться?";
} else {
HINT_TEXT.text = "Next to you is PASSENGER, want to help him get there?";
}
}
if (HINT_RND == 2) {
if (GAME.LANGUAGE == "RUSSIAN") {
HINT_TEXT.text = "Поблизости находится ПАССАЖИР, есть желание помочь ему?";
} else {
HINT_TEXT.text = "Is PASSENGER around, is there a desire to help him?";
}
} 
}  
}
}
/// <summary>
/// Runs after Awake has loaded LIGHTS_LEVEL. A level of exactly 0 marks the headlights as destroyed
/// through the shared RCC_CarControllerV3.DESTROY_FARA flag, switches both beams off and locks the
/// lights button.
/// </summary>
void Start() {
if (LIGHTS_LEVEL == 0.0f) {
RCC_CarControllerV3.DESTROY_FARA = 1;
RCC_Lights.play_destr = 2;
LIGHTS.GetComponent<Button>().interactable = false;
UP_LIGHT.SetActive(false);
CAR_CONTROLLER.highBeamHeadLightsOn = false;
CAR_CONTROLLER.lowBeamHeadLightsOn = false;
} 
}

/// <summary>
/// Undoes the pause that Update applies when the tutorial timer expires. It restores the driving
/// UI, sets time scale back to 1.1 and sets listener volume to ten times the MASTER_VOLUME
/// preference. The 1.1 matters: the barrier check in Update runs only when Time.timeScale equals
/// exactly 1.1.
/// </summary>
public void CLOSE_TUROTIAL() {
BRAKE_BUTON.GetComponent<Image>().enabled = true;
UI_CANVAS.SetActive(true);
UI_CANVAS2.SetActive(true);
GAME.BLUR_UI = false;
TUTORIAL_UI.SetActive(false);
TUTORIAL_UI2.SetActive(false);
Time.timeScale = 1.1f;
AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME") * 10;
}

/// <summary>
/// Runs every frame in a fixed order: tutorial timer, start UI, hints, joystick start, panel
/// states, doze events, rank checks, the CC_ENABLE hold, the fatigue overlay, then the 50-frame
/// fuel, fatigue and distance step. Part-level effects on the controller come next and the alert
/// panel last. When that panel expires, an early return skips the SHOW_ALERT_ and crash handling
/// for that frame.
/// </summary>
void Update() {
// TUTORIAL2 restarts the 10-second countdown even if one is running, while TUTORIAL starts it only
// when none is; both flags are consumed here.
if (TUTORIAL2 == true) {
TUTORIAL2 = false;
timer_tutorial = 10.0f;
}
if (TUTORIAL == true & timer_tutorial == 0.0f) {
TUTORIAL = false;
timer_tutorial = 10.0f;
}
// deltaTime is scaled, so at the usual 1.1 scale the countdown lasts about 9.1 real seconds. When
// it ends, the driving UI is hidden and the tutorial panel for the current map style opens. Time
// is slowed to 0.001 and audio muted until CLOSE_TUROTIAL.
if (timer_tutorial > 0.0f) {
timer_tutorial -= Time.deltaTime;
if (timer_tutorial < 0.1f)
{
timer_tutorial = 0.0f;
BRAKE_BUTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
UI_CANVAS2.SetActive(false);
GAME.BLUR_UI = true;
if (MAP_CHANGER.CURRENT_MAP_SNOW == false) {
TUTORIAL_UI.SetActive(true);
} else {
TUTORIAL_UI2.SetActive(true);
}
Time.timeScale = 0.001f;
AudioListener.volume = 0.0f;
}
}
// While ENGINE_RUN is visible after a fresh start-up, the driving canvas stays hidden; STOP_KEY
// lets a stopped engine keep it.
if (ENGINE_RUN.activeInHierarchy == true & UI_CANVAS.activeInHierarchy == true & STOP_KEY == false) {
BRAKE_BUTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
}
if (ENGINE_RUN.activeInHierarchy == true & eng_snd == false) {
AudioSource.PlayClipAtPoint(KEY_JANGLE, UnityEngine.Camera.main.transform.position);
eng_snd = true;
}
// Slides the start scrollbar back at 2 units per second after a failed ENGINE_START_. From 0.8 it
// drops below 0.1 in 0.35 seconds and then snaps to 0.
if (SCRL_DELAY > 0.0f) {
ENG_SCROLLBAR.GetComponent<Scrollbar>().value -= Time.deltaTime * 2.0f;
if (ENG_SCROLLBAR.GetComponent<Scrollbar>().value < 0.1f)
{
ENG_SCROLLBAR.GetComponent<Scrollbar>().value = 0.0f;
SCRL_DELAY = 0.0f;
}
} 
HINTS();
// Joystick path: the START_ENGINE button runs the same start sequence as ENGINE_RUN_, but leaves
// the camera orbit components enabled.
if (ENGINE_RUN.activeInHierarchy == true & GAME.JOYSTICK_ENABLE == 1 & Input.GetButtonDown("START_ENGINE")) {
TURNTRUCK = 0;
ENGINE_RUN.SetActive(false);
AudioSource.PlayClipAtPoint(ENGINE_SND, UnityEngine.Camera.main.transform.position);
StartCoroutine(RUN_ENGINE());
}
// While TURNTRUCK is 1 the panel is reopened every frame, and the achievement is reported every
// frame when the local user is authenticated. TURNRTUCK_EDN_OK ends this by setting 2.
if (TURNTRUCK == 1) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_TURN_TRUCK", 100.0, (bool success) =>
{
});
}
TURBTRUCK_END_UI.SetActive(true);
}
// Holds full brake while the out-of-fuel panel is open.
if (BENZ_END_UI.activeInHierarchy) CAR_CONTROLLER.brakeInput = 1.0f;
// While _911_UI is open the engine is kept off and the car-level bar is refreshed.
if (_911_UI.activeInHierarchy) {
CAR_CONTROLLER.engineRunning = false;
CAR_LEVEL = KUZOV_LEVEL + RUL_LEVEL + BRAKE_LEVEL + GEAR_LEVEL + ENGINE_LEVEL;
CAR_LEVEL /= 5;
CAR_LEVEL_IMG.GetComponent<Image>().fillAmount = CAR_LEVEL;
}
// Deep doze: with GAME.SLEEP under 0.1 and CAR_SPEED over 35, each frame has a 1 in 3700 chance of
// starting one, since ds_rnd is a whole number from 0 to 3699. It lasts 4 or 5 seconds, with
// steering held at a whole value from -3 to 2.
if (GAME.SLEEP < 0.1f & DEEP_SLEEP == false & RCC_CarControllerV3.CAR_SPEED > 35) { 
ds_rnd = Random.Range(0, 3700);
if (ds_rnd == 1) {
DEEP_SLEEP = true;
ds_timer = Random.Range(4,6);
ds_turn = Random.Range(-3,3);
AudioSource.PlayClipAtPoint(SLEEP_SND2, UnityEngine.Camera.main.transform.position);
}
}
// During the doze the player loses control: gas is pinned at 1, steering at ds_turn and the
// controls are hidden. They are restored when the timer ends.
if (ds_timer > 0.0f) {
SLEEP_SPR3.SetActive(true);
SLEEP_SPR3.GetComponent<Animator>().enabled = false;
SLEEP_SPR3.GetComponent<Animator>().enabled = true;
BRAKE_BUTON.GetComponent<Image>().enabled = false;
UI_CANVAS.SetActive(false);
CAR_CONTROLLER.gasInput = 1.0f;
CAR_CONTROLLER.steerInput = ds_turn;
ds_timer -= Time.deltaTime;
if (ds_timer < 0.1f)
{
UI_CANVAS.SetActive(true);
BRAKE_BUTON.GetComponent<Image>().enabled = true;
ds_timer = 0.0f;
DEEP_SLEEP = false;
SLEEP_SPR3.SetActive(false);
}
}
// Every 5000th frame the rank is checked. The checks run in order, and each one tests the status
// the previous check may just have raised, so one pass can promote several ranks. At 120 distance
// units and status 0 the first two checks fire, giving 2, and SHOW_DRIVER_STATUS runs twice with
// the last text winning. Thresholds run from 50 to 4000.
if (Time.frameCount%5000 == 0) {
if (GAME.KILOMETER_ALL > 49 & GAME.PLAYER_DRIVER_STATUS == 0) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 99 & GAME.PLAYER_DRIVER_STATUS == 1) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 199 & GAME.PLAYER_DRIVER_STATUS == 2) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 299 & GAME.PLAYER_DRIVER_STATUS == 3) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 499 & GAME.PLAYER_DRIVER_STATUS == 4) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 699 & GAME.PLAYER_DRIVER_STATUS == 5) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 999 & GAME.PLAYER_DRIVER_STATUS == 6) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 1249 & GAME.PLAYER_DRIVER_STATUS == 7) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 1749 & GAME.PLAYER_DRIVER_STATUS == 8) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 2499 & GAME.PLAYER_DRIVER_STATUS == 9) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 2999 & GAME.PLAYER_DRIVER_STATUS == 10) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
if (GAME.KILOMETER_ALL > 3999 & GAME.PLAYER_DRIVER_STATUS == 11) {
GAME.PLAYER_DRIVER_STATUS ++;
SHOW_DRIVER_STATUS();
GAME.SAVE_GAME = true;
}
}
// Any blurred menu, XP window or _911_UI hides both warnings and resets their timers to 0.
if (GAME.BLUR_UI == true | XP_WINDOW.activeInHierarchy == true | _911_UI.activeInHierarchy == true) {
BENZ_UI.SetActive(false);
BENZ_UI_TIME = 0.0f;
SLEEP_UI.SetActive(false);
SLEEP_UI_TIME = 0.0f;
} 
// While CC_ENABLE is set, gas is pinned at 0.8 whenever speed is below CC_SPEED; above it the
// player's own input is left alone.
if (CC_ENABLE) {
if (CAR_CONTROLLER.speed < CC_SPEED) {
CAR_CONTROLLER.gasInput = 0.8f;
}
CC.GetComponent<Image>().color = new Color (0.2f, 0.7f, 0.2f);
} else {
CC.GetComponent<Image>().color = new Color (0.8f, 0.8f, 0.8f);
}
if (GAME.SLEEP < 0.25f & GAME.BLUR_UI == false) {
if (sleep_alpha  > 0.0f)
{
SLEEP_SPR.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, sleep_alpha);
SLEEP_SPR2.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, sleep_alpha);
}
// The fade-out starts only after the hold ends, and SLEEP_OBJ is hidden once alpha drops under
// 0.02.
if (SLEEP_GO == 0 & sleep_alpha > 0.0f & sleep_delay == 0) {
sleep_alpha -= Time.deltaTime / 2.0f;
if (sleep_alpha < 0.02f) {
sleep_alpha = 0.0f;
SLEEP_OBJ.SetActive(false);
}
}
// The hold counts down at half speed, so a hold of 4 lasts about 7.8 seconds before it snaps to 0.
if (sleep_delay > 0.0f) {
sleep_delay -= Time.deltaTime / 2.0f;
if (sleep_delay < 0.1f) {
sleep_delay = 0.0f;
}
}
// Fade-in: with a peak of 0.6 the check passes at 0.58, about 1.16 seconds in. The hold is then
// set to 4 when SLEEP is under 0.15, otherwise 3.
if (SLEEP_GO == 1 & sleep_alpha < max_alpha) {
sleep_alpha += Time.deltaTime / 2.0f;
if (sleep_alpha > max_alpha - 0.02f) {
SLEEP_GO = 0;
if (GAME.SLEEP < 0.15f) {
sleep_delay = 4.0f;
} else {
sleep_delay = 3.0f;
}
}
}
sleep_ += Time.deltaTime;
if (sleep_ > 3.0f) {
sleep_ = Random.Range(-50, -100);
SLEEP_GO = 1;
sleep_alpha = 0.0f;
if (GAME.SLEEP > 0.15f) {
max_alpha = Random.Range(0.5f, 0.6f);
} else {
max_alpha = Random.Range(0.8f, 1.0f);
}
SLEEP_SPR.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
SLEEP_SPR2.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
SLEEP_OBJ.SetActive(true);
AudioSource.PlayClipAtPoint(SLEEP_SND, UnityEngine.Camera.main.transform.position);
}
} else {
// Rested or in a menu: the overlay is reset and hidden at once, and the 3-second wait starts over.
sleep_ = 0;
SLEEP_GO = 0;
sleep_alpha = 0.0f;
SLEEP_SPR.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
SLEEP_SPR2.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
SLEEP_OBJ.SetActive(false);
}
// Every 50th frame: barrier message, fuel and fatigue use, warning panels and distance. Each step
// adds one frame's Time.deltaTime, so the rates below are per step, not per second. At 60 frames
// per second a step comes about every 0.83 seconds.
if (Time.frameCount%50 == 0) {
// BARRIER_, raised elsewhere, shows BARRIER_MSG only while the engine runs with no gas, no brake
// and near-zero speed. It also needs no DPS search, no blur, a time scale of 1.1 and no visit at
// CTO_SERVICE, BASE_SERVICE or SLEEP_SERVICE. Once those hold, any gas, brake or movement clears
// the flag.
if (BARRIER_CONTROL.BARRIER_ == 1 & DPS_SERVICE_.DPS_SEARCH_TIME == 0.0f & GAME.BLUR_UI == false & Time.timeScale == 1.1f & CTO_SERVICE.V_CTO == 0 & BASE_SERVICE.V_BASE == 0 & SLEEP_SERVICE.V_STOYANKE == 0) {
if (CAR_CONTROLLER.gasInput == 0.0f & CAR_CONTROLLER.speed < 1.0f & CAR_CONTROLLER.brakeInput == 0.0f & CAR_CONTROLLER.engineRunning == true) {
BARRIER_MSG.SetActive(true);
} else {
BARRIER_CONTROL.BARRIER_ = 0;
BARRIER_MSG.SetActive(false);
}
} else {
BARRIER_MSG.SetActive(false);
}
if (CAR_CONTROLLER.engineRunning)
{
// With a joystick, gas is read from the GAS_JOYSTICK axis only on these steps.
if (GAME.JOYSTICK_ENABLE == 1) CAR_CONTROLLER.gasInput = Input.GetAxis("GAS_JOYSTICK"); 
// Fatigue also grows by gas times steer divided by 625; opposite signs make this term negative.
sleep_float = sleep_float + CAR_CONTROLLER.gasInput / 25 * CAR_CONTROLLER.steerInput / 25;
// Fuel use per step is deltaTime times gas times a factor set by PLAYER_XP_ECO and PRISADKA_: 7 or
// 6 at level 0, down to 1 or 1/1.5 at level 3. At level 0 without PRISADKA_, full gas and a 1/60 s
// frame add about 0.117, so a unit burns every 9 steps.
if (GAME.PLAYER_XP_ECO == 0) {
if (PRISADKA_ == 0) {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput * 7.0f;
} else {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput * 6.0f;
}
}
if (GAME.PLAYER_XP_ECO == 1) {
if (PRISADKA_ == 0) {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput * 5.0f;
} else {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput * 4.0f;
}
}
if (GAME.PLAYER_XP_ECO == 2) {
if (PRISADKA_ == 0) {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput * 3.0f;
} else {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput * 2.0f;
}
}
if (GAME.PLAYER_XP_ECO == 3) {
if (PRISADKA_ == 0) {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput;
} else {
benzin_float += Time.deltaTime * CAR_CONTROLLER.gasInput / 1.5f;
}
}
// Base fatigue rate per step for PLAYER_XP_STAMINA levels 0 to 3 is 2, 1.5, 1 and 1 times
// deltaTime; other values add nothing.
if (GAME.PLAYER_XP_STAMINA == 0) {
sleep_float += Time.deltaTime * 2.0f;
}
if (GAME.PLAYER_XP_STAMINA == 1) {
sleep_float += Time.deltaTime * 1.5f;
}
if (GAME.PLAYER_XP_STAMINA == 2) {
sleep_float += Time.deltaTime * 1.0f;
}
if (GAME.PLAYER_XP_STAMINA == 3) {
sleep_float += Time.deltaTime;
}
// Outside arcade mode, each full unit of sleep_float takes 0.015 from GAME.SLEEP, clamped at 0. In
// arcade mode nothing is taken and the accumulator keeps growing.
if (sleep_float > 1.0f & GAME.ARCADE_MODE == 0) {
GAME.SLEEP -= 0.015f; 
if (GAME.SLEEP < 0.0f) {
GAME.SLEEP = 0.0f;
}
sleep_float = 0.0f;
}
// One unit of fuel is used, counted into CARGO_MODE.ROAD_FUEL during cargo mode, and the fuel UI
// is redrawn.
if (benzin_float > 1.0f & GAME.ARCADE_MODE == 0) {
if (GAME.CARGO_MODE == 1) {CARGO_MODE.ROAD_FUEL ++;}
GAME.BENZIN_CURRENT --;
if (GAME.BENZIN_CURRENT < 0) {
GAME.BENZIN_CURRENT = 0;
}
UPDATE_BENZIN_UI();
benzin_float = 0.0f;
}
// While the fuel warning is visible its timer falls by 9 deltaTime per step, or a net 7 while the
// climb below also runs. It hides early if the sleep warning or XP window shows. On hiding the
// timer is parked at -12, so at 2 deltaTime per step it needs about 390 steps at 60 frames per
// second to show again.
if (BENZ_UI.activeInHierarchy == true & BENZ_UI_TIME > 0) {
BENZ_UI_TIME -= Time.deltaTime * 9.0f;
if (SLEEP_UI.activeInHierarchy == true | XP_WINDOW.activeInHierarchy == true) {
BENZ_UI.SetActive(false);
BENZ_UI_TIME = -12.0f;
}
if (BENZ_UI_TIME < 0.1f)
{
BENZ_UI.SetActive(false);
BENZ_UI_TIME = -12.0f;
}
} 
// With fuel under 40 and not yet empty, the warning shows once the timer climbs past 1.
if (GAME.BENZIN_CURRENT < 40 & BENZ_END_UI.activeInHierarchy == false) {
BENZ_UI_TIME += Time.deltaTime * 2.0f;
if (BENZ_UI_TIME > 1.0f & GAME.BENZIN_CURRENT > 0) {
BENZ_UI.SetActive(true);
}
} 
// The sleep warning uses the same scheme, parked at -14 when hidden. Each warning closes on the
// next step if the other one is open.
if (SLEEP_UI.activeInHierarchy == true & SLEEP_UI_TIME > 0.0f) {
SLEEP_UI_TIME -= Time.deltaTime * 9.0f;
if (BENZ_UI.activeInHierarchy == true | XP_WINDOW.activeInHierarchy == true) {
SLEEP_UI.SetActive(false);
SLEEP_UI_TIME = -14.0f;
}
if (SLEEP_UI_TIME < 0.1f)
{
SLEEP_UI.SetActive(false);
SLEEP_UI_TIME = -14.0f;
}
} 
// Sleep warning climb; the panel is not opened during a deep doze.
if (GAME.SLEEP < 0.3f & GAME.BLUR_UI == false & SLEEP_UI.activeInHierarchy == false) { 
SLEEP_UI_TIME += Time.deltaTime * 2.0f;
if (SLEEP_UI_TIME > 1.0f & DEEP_SLEEP == false) {
SLEEP_UI.SetActive(true);
}
}
// At the fuel station or with an engine-off panel open, the fuel warning is hidden and its timer
// reset to 0 rather than parked, so it can return sooner; the sleep warning below is treated the
// same way.
if (BENZIN_SERVICE.V_ZAPRAVKE == 1 | ENGINE_OFF_UI.activeInHierarchy == true | ENGINE_OFF_UI2.activeInHierarchy == true) {
BENZ_UI.SetActive(false);
BENZ_UI_TIME = 0;
}
if (SLEEP_SERVICE.V_STOYANKE == 1 | ENGINE_OFF_UI2.activeInHierarchy == true | ENGINE_OFF_UI.activeInHierarchy == true) {
SLEEP_UI.SetActive(false);
SLEEP_UI_TIME = 0;
}
// Empty tank: the engine is stopped and BENZ_END_UI opened, which makes Update hold full brake.
if (GAME.BENZIN_CURRENT < 1) {
GAME.BENZIN_CURRENT = 0;
CAR_CONTROLLER.engineRunning = false;
BENZ_END_UI.SetActive(true);
}
} else {
// With the engine off, UP_LIGHT is hidden on these steps.
UP_LIGHT.SetActive(false);
}
if (CAR_CONTROLLER.speed > 0.0f)
{
kilometr += Time.deltaTime * CAR_CONTROLLER.speed / 20;
if (kilometr > 1.0f) {
kilometr = 0;
GAME.KILOMETER_ALL ++;
if (GAME.CARGO_MODE == 1) {CARGO_MODE.PROBEG ++;} else {
km_xp ++;
if (km_xp > 19) {
XP_FREE_UP.SetActive(true);
GAME.PLAYER_XP += 0.1f;
km_xp = 0;
}
}
if (GAME.KILOMETER_ALL > 9999) {
GAME.KILOMETER_ALL = 0;
}
if (GAME.KILOMETER_ALL < 10000) {
KILOMETERS.text = "0" + GAME.KILOMETER_ALL;
}     
if (GAME.KILOMETER_ALL < 1000) {
KILOMETERS.text = "00" + GAME.KILOMETER_ALL;
}     
if (GAME.KILOMETER_ALL < 100) {
KILOMETERS.text = "000" + GAME.KILOMETER_ALL;
}     
if (GAME.KILOMETER_ALL < 10) {
KILOMETERS.text = "0000" + GAME.KILOMETER_ALL;
}
}
}
}

if (KUZOV_LEVEL < 0.5f) {
BREAK_GLAS1.SetActive(true);
if (KUZOV_LEVEL < 0.15f) {
BREAK_GLAS1.SetActive(false);
BREAK_GLAS2.SetActive(true);
}
} else {
BREAK_GLAS2.SetActive(false);
BREAK_GLAS1.SetActive(false);
}
if (KUZOV_BRONA == 1) {
BREAK_GLAS2.SetActive(false);
BREAK_GLAS1.SetActive(false);
}
// Headlights are locked off when DESTROY_FARA is 1 or LIGHTS_LEVEL is under 0.1. The second check
// below has the final say on the button's interactable state.
if (RCC_CarControllerV3.DESTROY_FARA == 1) {
LIGHTS.GetComponent<Button>().interactable = false;
UP_LIGHT.SetActive(false);
CAR_CONTROLLER.highBeamHeadLightsOn = false;
CAR_CONTROLLER.lowBeamHeadLightsOn = false;
} else {
if (RCC_CarControllerV3.DESTROY_FARA == 0 & LIGHTS.GetComponent<Button>().interactable == false) {
LIGHTS.GetComponent<Button>().interactable = true;
}
}
if (LIGHTS_LEVEL < 0.1f | RCC_CarControllerV3.DESTROY_FARA == 1) {
CAR_CONTROLLER.highBeamHeadLightsOn = false;
CAR_CONTROLLER.lowBeamHeadLightsOn = false;
UP_LIGHT.SetActive(false);
LIGHTS.GetComponent<Button>().interactable = false;
} else {
LIGHTS.GetComponent<Button>().interactable = true;
}
// Below 0.1 the DVORNIK button is locked and Dvorniki.SWITCH is forced off.
if (DVORN_LEVEL < 0.1f) {
DVORNIK.GetComponent<Button>().interactable = false;
Dvorniki.SWITCH = false;
} else {
DVORNIK.GetComponent<Button>().interactable = true;
}
// After the eighth stall, once recovery has hidden DAMAGED_OBJ, ENGINE_r holds the engine off for
// 9999 seconds and ENGINE_END_UI opens. Status 9 blocks further stalls.
if (ENGINE_DANGER_STATUS == 8 & DAMAGED_OBJ.activeInHierarchy == false) {
ENGINE_r = 9999.0f;
ENGINE_DANGER_STATUS = 9;
ENGINE_END_UI.SetActive(true);
DAMAGED_OBJ.SetActive(false);
CAR_CONTROLLER.engineRunning = false;
}
// Stall countdown: the engine is forced off every frame and restarts at the end only if
// ENGINE_LEVEL and fuel are both above 0. Otherwise ENGINE_r goes negative, so the engine is no
// longer forced off here, but nothing restarts it either and DAMAGED_OBJ stays visible.
if (ENGINE_r > 0.0f) {
CAR_CONTROLLER.engineRunning = false;
ENGINE_r -= Time.deltaTime;
if (ENGINE_r < 0.1f && ENGINE_LEVEL > 0.0f & GAME.BENZIN_CURRENT > 0) {
CAR_CONTROLLER.engineRunning = true;
ENGINE_r = 0.0f;
ENGINE_rnd = 0;
DAMAGED_OBJ.SetActive(false);
}
} 
// With ENGINE_LEVEL under 0.25 and gas applied, a stall is rolled every frame. Only a 1 from the
// range 0 to 8999 triggers one, about 1 frame in 9000.
if (CAR_CONTROLLER.engineRunning == true & CAR_CONTROLLER.gasInput > 0.0f & ENGINE_LEVEL < 0.25f & ENGINE_r == 0.0f) {
ENGINE_rnd = Random.Range(0, 9000);
}
// A stall shows DAMAGED_OBJ, stops the engine for 5 seconds and counts toward
// ENGINE_DANGER_STATUS.
if (ENGINE_rnd == 1 & DAMAGED_OBJ.activeInHierarchy == false & ENGINE_r == 0.0f & CAR_CONTROLLER.engineRunning == true & ENGINE_DANGER_STATUS < 9) {
DAMAGED_OBJ.SetActive(true);
ENGINE_r = 5.0f;
ENGINE_DANGER_STATUS++;
}
if (ENGINE_LEVEL < 0.5f & CAR_CONTROLLER.speed > 5.0f & CAR_CONTROLLER.gasInput > 0.0f) {
SMOKE.GetComponent<ParticleEmitter>().emit = true;
SMOKE.GetComponent<ParticleEmitter>().minEmission = 5.0f;
SMOKE.GetComponent<ParticleEmitter>().maxEmission = 5.0f;
if (CAR_CONTROLLER.gasInput > 0.0f) {
CAR_CONTROLLER.gasInput = CAR_CONTROLLER.gasInput - Random.Range(0.1f, 0.6f);
} 
if (ENGINE_LEVEL < 0.1f) {
SMOKE.GetComponent<AudioSource>().enabled = true;
SMOKE.GetComponent<ParticleEmitter>().emit = true;
SMOKE.GetComponent<ParticleEmitter>().minEmission = 25.0f;
SMOKE.GetComponent<ParticleEmitter>().maxEmission = 25.0f;
} 
} else {
if (ENGINE_LEVEL > 0.5f & SMOKE.GetComponent<ParticleEmitter>().emit == true) {
SMOKE.GetComponent<AudioSource>().enabled = false;
SMOKE.GetComponent<ParticleEmitter>().minEmission = 0.0f;
SMOKE.GetComponent<ParticleEmitter>().maxEmission = 0.0f;
SMOKE.GetComponent<ParticleEmitter>().emit = false;
}
}
// Gear level under 0.5 above speed 5: the shift delay becomes 1 or 2, since the int range excludes
// 3. Under 0.1 there is also a 1 in 1500 chance per frame of a jump to a random gear from 0 to 4.
// Otherwise the delay is GEAR_SHIFT.
if (GEAR_LEVEL < 0.5f & CAR_CONTROLLER.speed > 5.0f) {
CAR_CONTROLLER.gearShiftingDelay = Random.Range(1, 3);
if (GEAR_LEVEL < 0.1f) {
GEAR_rnd = Random.Range(0, 1500);
if (GEAR_rnd == 1) {
CAR_CONTROLLER.currentGear = Random.Range(0, 5);
}
}
} else {
CAR_CONTROLLER.gearShiftingDelay = GEAR_SHIFT;
}
// Brake level under 0.5 above speed 15. Each frame has a 1 in 1500 chance of a forced full brake
// lasting 0.5 to 1 second, starting on the frame after its roll and skipped while braking is being
// ignored. While the player brakes, a 1 in 50 chance ignores braking for 1 second; otherwise brake
// input drops by 0.1 to 0.4. Under 0.1 a second roll and reduction follow.
if (BRAKE_LEVEL < 0.5f & CAR_CONTROLLER.speed > 15.0f) {
brake_rand = Random.Range(0, 1500);
if (CAR_CONTROLLER.brakeInput > 0.0f)
{
brake_rand2 = Random.Range(0, 50);
if (brake_rand2 == 1) {
brake_r2 = 1.0f;
}
if (brake_r2 > 0.0f)
{
CAR_CONTROLLER.brakeInput = 0.0f;
brake_r2 -= Time.deltaTime;
if (brake_r2 < 0.1f)
{
brake_r2 = 0.0f;
}
}
if (brake_r2 == 0) {
CAR_CONTROLLER.brakeInput = CAR_CONTROLLER.brakeInput - Random.Range(0.1f, 0.4f);
} 
} 
if (brake_r > 0.0f & brake_r2 == 0)
{
CAR_CONTROLLER.brakeInput = 1.0f;
brake_r -= Time.deltaTime;
if (brake_r < 0.1f)
{
brake_r = 0.0f;
}
}
if (brake_rand == 1) {
brake_r = Random.Range(0.5f, 1.0f);
}
if (BRAKE_LEVEL < 0.1f && CAR_CONTROLLER.brakeInput > 0.0f) {
brake_rand2 = Random.Range(0, 50);
if (brake_rand2 == 1) {
brake_r2 = 1.0f;
} else {
CAR_CONTROLLER.brakeInput = CAR_CONTROLLER.brakeInput - Random.Range(0.4f, 0.1f);
}
} 
} 
if (RUL_LEVEL < 0.5f & CAR_CONTROLLER.speed > 15.0f) {
rul_rand2 = Random.Range(0, 500);
if (rul_rand2 == 1) {
rul_rand = 1;
}
if (rul_rand2 == 2) {
rul_rand = 0;
}
if (RUL_LEVEL > 0.1f) {
if (rul_rand == 0) {
CAR_CONTROLLER.steerInput = CAR_CONTROLLER.steerInput + 0.15f;
}
if (rul_rand == 1) {
CAR_CONTROLLER.steerInput = CAR_CONTROLLER.steerInput - 0.15f;
}
}
if (RUL_LEVEL < 0.1f) {
if (rul_rand == 0) {
CAR_CONTROLLER.steerInput = CAR_CONTROLLER.steerInput + 0.3f;
}
if (rul_rand == 1) {
CAR_CONTROLLER.steerInput = CAR_CONTROLLER.steerInput - 0.3f;
}
}
} 
// CAR_LEVEL under 0.3 starts the blink animation; above that the tint is reset to dark grey.
if (CAR_LEVEL < 0.3f) {
CAR_LEVEL_ANIMATE.GetComponent<Animator>().enabled = true;
} else {
CAR_LEVEL_ANIMATE.GetComponent<Animator>().enabled = false;
CAR_LEVEL_ANIMATE.GetComponent<Image>().color = new Color (0.25f, 0.25f, 0.25f);
}
// Alert panel countdown: each part icon is white, yellow under 0.5 or red under 0.1, and the
// average bar is refreshed. CRASH_ is cleared here, so a crash reported while the panel is up
// causes no damage. When the timer ends the panel hides, and the return skips the rest of Update
// for that frame.
if (SHOW_ALERT > 0.0f) {
if (ENGINE_LEVEL < 0.5f) {
ENGINE_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 0.0f, 0.9f);
if (ENGINE_LEVEL < 0.1f) {
ENGINE_IMG.GetComponent<Image>().color = new Color (1.0f, 0.0f, 0.0f, 0.9f);
}
} else {
ENGINE_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
}
if (GEAR_LEVEL < 0.5f) {
GEAR_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 0.0f, 0.9f);
if (GEAR_LEVEL < 0.1f) {
GEAR_IMG.GetComponent<Image>().color = new Color (1.0f, 0.0f, 0.0f, 0.9f);
}
} else {
GEAR_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
}
if (BRAKE_LEVEL < 0.5f) {
BRAKE_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 0.0f, 0.9f);
if (BRAKE_LEVEL < 0.1f) {
BRAKE_IMG.GetComponent<Image>().color = new Color (1.0f, 0.0f, 0.0f, 0.9f);
}
} else {
BRAKE_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
}
if (LIGHTS_LEVEL < 0.5f) {
LIGHTS_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 0.0f, 0.9f);
if (LIGHTS_LEVEL < 0.1f) {
LIGHTS_IMG.GetComponent<Image>().color = new Color (1.0f, 0.0f, 0.0f, 0.9f);
}
} else {
LIGHTS_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
}
if (DVORN_LEVEL < 0.5f) {
DVORN_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 0.0f, 0.9f);
if (DVORN_LEVEL < 0.1f) {
DVORN_IMG.GetComponent<Image>().color = new Color (1.0f, 0.0f, 0.0f, 0.9f);
}
} else {
DVORN_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
}
if (RUL_LEVEL < 0.5f) {
RUL_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 0.0f, 0.9f);
if (RUL_LEVEL < 0.1f) {
RUL_IMG.GetComponent<Image>().color = new Color (1.0f, 0.0f, 0.0f, 0.9f);
}
} else {
RUL_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
}
if (KUZOV_LEVEL < 0.5f) {
KUZOV_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 0.0f, 0.9f);
if (KUZOV_LEVEL < 0.1f) {
KUZOV_IMG.GetComponent<Image>().color = new Color (1.0f, 0.0f, 0.0f, 0.9f);
}
} else {
KUZOV_IMG.GetComponent<Image>().color = new Color (1.0f, 1.0f, 1.0f, 0.9f);
}
CAR_LEVEL = KUZOV_LEVEL + RUL_LEVEL + BRAKE_LEVEL + GEAR_LEVEL + ENGINE_LEVEL;
CAR_LEVEL /= 5;
CAR_LEVEL_IMG.GetComponent<Image>().fillAmount = CAR_LEVEL;
if (CRASH_) {
CRASH_ = false;
}
CAR_LEVEL_OBJ.SetActive(true);
SHOW_ALERT -= Time.deltaTime;
if (SHOW_ALERT < 0.1f) {
SHOW_ALERT = 0.0f;
CAR_LEVEL_OBJ.SetActive(false);
return;
}   
}
// Refresh request from other scripts: opens the panel for 4 seconds, makes icons of parts under
// 0.1 blink and redraws all bars.
if (SHOW_ALERT_ == true) {
SHOW_ALERT = 4.0f;
if (ENGINE_LEVEL < 0.1f) {
ENGINE_IMG.GetComponent<Animator>().enabled = true;
} else {
ENGINE_IMG.GetComponent<Animator>().enabled = false;
}
if (GEAR_LEVEL < 0.1f) {
GEAR_IMG.GetComponent<Animator>().enabled = true;
} else {
GEAR_IMG.GetComponent<Animator>().enabled = false;
}
if (BRAKE_LEVEL < 0.1f) {
BRAKE_IMG.GetComponent<Animator>().enabled = true;
} else {
BRAKE_IMG.GetComponent<Animator>().enabled = false;
}
if (LIGHTS_LEVEL < 0.1f) {
LIGHTS_IMG.GetComponent<Animator>().enabled = true;
} else {
LIGHTS_IMG.GetComponent<Animator>().enabled = false;
}
if (DVORN_LEVEL < 0.1f) {
DVORN_IMG.GetComponent<Animator>().enabled = true;
} else {
DVORN_IMG.GetComponent<Animator>().enabled = false;
}
if (RUL_LEVEL < 0.1f) {
RUL_IMG.GetComponent<Animator>().enabled = true;
} else {
RUL_IMG.GetComponent<Animator>().enabled = false;
}
if (KUZOV_LEVEL < 0.1f) {
KUZOV_IMG.GetComponent<Animator>().enabled = true;
} else {
KUZOV_IMG.GetComponent<Animator>().enabled = false;
}
ENGINE_IMG_LEV.GetComponent<Image>().fillAmount = ENGINE_LEVEL;
GEAR_IMG_LEV.GetComponent<Image>().fillAmount = GEAR_LEVEL;
BRAKE_IMG_LEV.GetComponent<Image>().fillAmount = BRAKE_LEVEL;
LIGHTS_IMG_LEV.GetComponent<Image>().fillAmount = LIGHTS_LEVEL;
DVORN_IMG_LEV.GetComponent<Image>().fillAmount = DVORN_LEVEL;
RUL_IMG_LEV.GetComponent<Image>().fillAmount = RUL_LEVEL;
KUZOV_IMG_LEV.GetComponent<Image>().fillAmount = KUZOV_LEVEL;
SHOW_ALERT_ = false;
}
// Crash outside arcade mode: a random item from 0 to 7 is damaged. 0 matches no case in DAMAGE_UI,
// so about 1 crash in 8 does no damage but still refreshes the panel.
if (CRASH_ == true & GAME.ARCADE_MODE == 0) {
SHOW_ALERT = 4.0f;
select_item = Random.Range(0, 8);
DAMAGE_UI();
CRASH_ = false;
}  
}

/// <summary>
/// Shows the alert panel for 4 seconds without touching the part bars or blink animators.
/// </summary>
public void SHOW_ALERTS() {
SHOW_ALERT = 4.0f;
}

/// <summary>
/// Sets the rank text for the current GAME.PLAYER_DRIVER_STATUS in Russian or English and opens
/// DRIVER_STATUS_UI. For ranks 1 to 11 it also reports the matching achievement when the local user
/// is authenticated. A status with no branch keeps the previous text.
/// </summary>
void SHOW_DRIVER_STATUS() {
if (GAME.PLAYER_DRIVER_STATUS == 0) {
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Чайник";
} else {
DRIVER_STATUS_UI_text.text = "Rookie";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 1) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_1", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Новичок";
} else {
DRIVER_STATUS_UI_text.text = "Newbie";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 2) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_2", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Энтузиаст";
} else {
DRIVER_STATUS_UI_text.text = "Enthusiast";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 3) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_3", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Бывалый";
} else {
DRIVER_STATUS_UI_text.text = "Experienced";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 4) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_4", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Опытный";
} else {
DRIVER_STATUS_UI_text.text = "Skilled";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 5) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_5", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Инструктор";
} else {
DRIVER_STATUS_UI_text.text = "Instructor";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 6) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_6", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Мастер";
} else {
DRIVER_STATUS_UI_text.text = "Master";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 7) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_7", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Дальнобойщик";
} else {
DRIVER_STATUS_UI_text.text = "Trucker";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 8) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_8", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Профессионал";
} else {
DRIVER_STATUS_UI_text.text = "Professional";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 9) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_9", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Элита";
} else {
DRIVER_STATUS_UI_text.text = "Elite";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 10) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_10", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Король дорог";
} else {
DRIVER_STATUS_UI_text.text = "King of the road";
}
} 
if (GAME.PLAYER_DRIVER_STATUS == 11) {
if (UnityEngine.Social.localUser.authenticated)
{
Social.ReportProgress("ACHIEVEMENT_ID_STATUS_11", 100.0, (bool success) =>
{
});
}
if (GAME.LANGUAGE == "RUSSIAN") {
DRIVER_STATUS_UI_text.text = "Легенда";
} else {
DRIVER_STATUS_UI_text.text = "The Legend";
}
} 
DRIVER_STATUS_UI.SetActive(true);
}

/// <summary>
/// Lowers the part chosen by select_item: 1 KUZOV, 2 RUL, 3 DVORN, 4 LIGHTS, 5 BRAKE, 6 GEAR, 7
/// ENGINE. A part already at 0 re-rolls and recurses; each roll has a 1 in 8 chance of 0, which
/// matches no case and ends the chain. Afterwards every part under 0.1 is clamped to 0 and set
/// blinking, and SHOW_ALERT drops to 1 from the crash handler's 4. Example: ENGINE_LEVEL 0.35 hit
/// by 0.27 leaves 0.08, which becomes 0.
/// </summary>
void DAMAGE_UI() {
switch (select_item) {
case 1:
if (KUZOV_LEVEL > 0) {
KUZOV_LEVEL -= Random.Range(0.2f, 0.3f);
KUZOV_IMG_LEV.GetComponent<Image>().fillAmount = KUZOV_LEVEL;
} else {
select_item = Random.Range(0, 8);
DAMAGE_UI();
}
break;
case 2:
if (RUL_LEVEL > 0) {
// A new pull direction, 0 or 1, is drawn for the steering failure.
rul_rand = Random.Range(0, 2);
RUL_LEVEL -= Random.Range(0.2f, 0.3f);
RUL_IMG_LEV.GetComponent<Image>().fillAmount = RUL_LEVEL;
} else {
select_item = Random.Range(0, 8);
DAMAGE_UI();
}
break;
case 3:
if (DVORN_LEVEL > 0) {
DVORN_LEVEL -= Random.Range(0.3f, 0.4f);
DVORN_IMG_LEV.GetComponent<Image>().fillAmount = DVORN_LEVEL;
} else {
select_item = Random.Range(0, 8);
DAMAGE_UI();
}
break;
case 4:
// Besides the level loss, DESTROY_FARA is redrawn unless it is already 1. A draw of 1 breaks the
// lights, a 1 in 4 chance or 1 in 8 with the UPG_ITEM4 upgrade, and a level under 0.11 forces it.
// Breaking sets the level to 0 and plays the glass sound.
if (LIGHTS_LEVEL > 0) {
LIGHTS_LEVEL -= Random.Range(0.3f, 0.4f);
if (RCC_CarControllerV3.DESTROY_FARA != 1) {
if (PlayerPrefs.GetInt("UPG_ITEM4") == 0) {
RCC_CarControllerV3.DESTROY_FARA = Random.Range(0, 4);
} else {
RCC_CarControllerV3.DESTROY_FARA = Random.Range(0, 8);
}
if (LIGHTS_LEVEL < 0.11f) {
RCC_CarControllerV3.DESTROY_FARA = 1;
LIGHTS_LEVEL = 0.0f;
}
if (RCC_CarControllerV3.DESTROY_FARA == 1) {
LIGHTS_LEVEL = 0.0f;
AudioSource.PlayClipAtPoint(GLASS_BREAK_SND, UnityEngine.Camera.main.transform.position);
}
}
LIGHTS_IMG_LEV.GetComponent<Image>().fillAmount = LIGHTS_LEVEL;
} else {
select_item = Random.Range(0, 8);
DAMAGE_UI();
}
break;
case 5:
if (BRAKE_LEVEL > 0) {
BRAKE_LEVEL -= Random.Range(0.2f, 0.3f);
BRAKE_IMG_LEV.GetComponent<Image>().fillAmount = BRAKE_LEVEL;
} else {
select_item = Random.Range(0, 8);
DAMAGE_UI();
}
break;
case 6:
if (GEAR_LEVEL > 0) {
GEAR_LEVEL -= Random.Range(0.2f, 0.3f);
GEAR_IMG_LEV.GetComponent<Image>().fillAmount = GEAR_LEVEL;
} else {
select_item = Random.Range(0, 8);
DAMAGE_UI();
}
break;
case 7:
if (ENGINE_LEVEL > 0) {
ENGINE_LEVEL -= Random.Range(0.2f, 0.3f);
ENGINE_IMG_LEV.GetComponent<Image>().fillAmount = ENGINE_LEVEL;
} else {
select_item = Random.Range(0, 8);
DAMAGE_UI();
}
break;
}
if (ENGINE_LEVEL < 0.1f) {
ENGINE_IMG.GetComponent<Animator>().enabled = true;
ENGINE_LEVEL = 0.0f;
SHOW_ALERT = 1.0f;
} else {
ENGINE_IMG.GetComponent<Animator>().enabled = false;
}
if (GEAR_LEVEL < 0.1f) {
GEAR_IMG.GetComponent<Animator>().enabled = true;
GEAR_LEVEL = 0.0f;
SHOW_ALERT = 1.0f;
} else {
GEAR_IMG.GetComponent<Animator>().enabled = false;
}
if (BRAKE_LEVEL < 0.1f) {
BRAKE_IMG.GetComponent<Animator>().enabled = true;
BRAKE_LEVEL = 0.0f;
SHOW_ALERT = 1.0f;
} else {
BRAKE_IMG.GetComponent<Animator>().enabled = false;
}
if (LIGHTS_LEVEL < 0.1f) {
LIGHTS_IMG.GetComponent<Animator>().enabled = true;
LIGHTS_LEVEL = 0.0f;
SHOW_ALERT = 1.0f;
} else {
LIGHTS_IMG.GetComponent<Animator>().enabled = false;
}
if (DVORN_LEVEL < 0.1f) {
DVORN_IMG.GetComponent<Animator>().enabled = true;
DVORN_LEVEL = 0.0f;
SHOW_ALERT = 1.0f;
} else {
DVORN_IMG.GetComponent<Animator>().enabled = false;
}
if (RUL_LEVEL < 0.1f) {
RUL_IMG.GetComponent<Animator>().enabled = true;
RUL_LEVEL = 0.0f;
SHOW_ALERT = 1.0f;
} else {
RUL_IMG.GetComponent<Animator>().enabled = false;
}
if (KUZOV_LEVEL < 0.1f) {
KUZOV_IMG.GetComponent<Animator>().enabled = true;
KUZOV_LEVEL = 0.0f;
SHOW_ALERT = 1.0f;
} else {
KUZOV_IMG.GetComponent<Animator>().enabled = false;
}
ENGINE_IMG_LEV.GetComponent<Image>().fillAmount = ENGINE_LEVEL;
GEAR_IMG_LEV.GetComponent<Image>().fillAmount = GEAR_LEVEL;
BRAKE_IMG_LEV.GetComponent<Image>().fillAmount = BRAKE_LEVEL;
LIGHTS_IMG_LEV.GetComponent<Image>().fillAmount = LIGHTS_LEVEL;
DVORN_IMG_LEV.GetComponent<Image>().fillAmount = DVORN_LEVEL;
RUL_IMG_LEV.GetComponent<Image>().fillAmount = RUL_LEVEL;
KUZOV_IMG_LEV.GetComponent<Image>().fillAmount = KUZOV_LEVEL;
}

/// <summary>
/// Finishes a start 3 seconds of scaled time after ENGINE_RUN_ or the joystick path. It restores
/// the driving UI and lights and switches engineRunning off and then on. It clears STOP_KEY and
/// eng_snd so the next stop behaves like the first, and re-enables the stop button that STOP_ENGINE
/// or ENGINE_START_ disabled.
/// </summary>
IEnumerator RUN_ENGINE() {
yield return new WaitForSeconds(3.0f);
STOP_KEY = false;
GAME.BLUR_UI = false;
UI_CANVAS2.SetActive(true);
LIGHTS_.SetActive(true);
UI_CANVAS.SetActive(true);
BRAKE_BUTON.GetComponent<Image>().enabled = true;
CAR_CONTROLLER.engineRunning = false;
CAR_CONTROLLER.engineRunning = true;
ENGINE_PARTICLE.SetActive(true);
BRAKE_LIGHT.SetActive(true);
eng_snd = false;
STOP_KEY_.GetComponent<Button>().interactable = true;
}

/// <summary>
/// Starts the engine only when ENG_SCROLLBAR is past 0.95; otherwise SCRL_DELAY makes Update slide
/// the handle back to 0. On success the scrollbar resets, ENGINE_RUN_ runs the start sequence and
/// the stop button stays locked until RUN_ENGINE. KillOrStartEngine is then called before
/// engineRunning is set to true.
/// </summary>
public void ENGINE_START_() {
if (ENG_SCROLLBAR.GetComponent<Scrollbar>().value > 0.95) {
SCRL_DELAY = 0.0f;
ENG_SCROLLBAR.GetComponent<Scrollbar>().value = 0.0f;
ENGINE_RUN_();
STOP_KEY_.GetComponent<Button>().interactable = false;
gameObject.GetComponent<RCC_CarControllerV3>().KillOrStartEngine();
CAR_CONTROLLER.engineRunning = true;
} else {
SCRL_DELAY = 1.0f;
} 
}

/// <summary>
/// Shared start sequence: disables the bl_CameraOrbit and bl_OrbitTouch components on CAMERA,
/// clears TURNTRUCK and hides ENGINE_RUN. It then plays ENGINE_SND at the main camera and starts
/// RUN_ENGINE.
/// </summary>
public void ENGINE_RUN_() {
CAMERA.GetComponent<bl_CameraOrbit>().enabled = false;
CAMERA.GetComponent<bl_OrbitTouch>().enabled = false;
TURNTRUCK = 0;
ENGINE_RUN.SetActive(false);
ENG_SCROLLBAR.GetComponent<Scrollbar>().value = 0.0f;
AudioSource.PlayClipAtPoint(ENGINE_SND, UnityEngine.Camera.main.transform.position);
StartCoroutine(RUN_ENGINE());
}
}
