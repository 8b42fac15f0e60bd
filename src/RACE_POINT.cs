/*
 * Runs a stadium race entry zone: while the player's car sits almost still inside the trigger, a
 * stop-engine button appears; pressing it spawns the stadium and an AI car and opens a panel for
 * choosing the bet and laps. Bet, laps, prizes and the race-taken flag are static, so they keep
 * their values across instances. START charges the bet and starts the race. QUIT__ and QUIT_ hand
 * control back to free driving, and most of their paths also delete objects tagged STADIUM_OBJ and
 * move the car back outside.
 */
using UnityEngine;
using UnityEngine.UI;

public class RACE_POINT : MonoBehaviour
{
    public GameObject LOGIC;
    public GameObject STADIUM;
    public GameObject ZIL_AI;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject player;
    public GameObject CAM;
    /// <summary>
    /// Set to 1 by STOP_ENGINE and reset to 0 by OnTriggerExit; while it is 1, OnTriggerStay keeps
    /// the stop-engine button hidden.
    /// </summary>
    static public int V_STADIUM;
    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject ENGINE_RUN;

    public GameObject STADIUM_UI;
    public GameObject STADIUM_UI_CLOSED;
    public Text GOLD_NAGRADA;
    public Text SILVER_NAGRADA;
    public Text BRONZE_NAGRADA;
    public Text BET;
    public Text LAP;
    /// <summary>
    /// Kept between 1000 and 5000 in steps of 1000 by HIGH_BET and LOW_BET, which wrap around at
    /// both ends.
    /// </summary>
    static public int BET_;
    /// <summary>
    /// Kept between 3 and 5 by HIGH_LAP and LOW_LAP, which wrap around at both ends.
    /// </summary>
    static public int LAP_;
    /// <summary>
    /// Gold is four times the bet, silver is half of gold and bronze a quarter of gold; for a bet
    /// of 2000 they are 8000, 4000 and 2000.
    /// </summary>
    static public int GOLD_NAGR;
    static public int SILVER_NAGR;
    static public int BRONZE_NAGR;
    /// <summary>
    /// Set to true by START and never cleared in this class; while it is true, STOP_ENGINE shows
    /// the closed panel instead of building a new race.
    /// </summary>
    static public bool RACE_TODAY;
    public GameObject FINISH_UI;
    public UnityEngine.UI.Button PLAY;

    /// <summary>
    /// The Play button is only updated while BLUR_UI is true, which STOP_ENGINE sets. With a bet of
    /// 3000 and 2500 money, Play is disabled.
    /// </summary>
    void Update()
    {
       if(GAME.BLUR_UI == true){
        if(BET_>GAME.PLAYER_MONEY){
            PLAY.interactable = false;
        } else {
            PLAY.interactable = true;
        }
       }
    }

    /// <summary>
    /// Wraps upward, so 5 + 1 = 6 becomes 3. The lower check catches values below the range: a LAP_
    /// of 0 becomes 1, then 5.
    /// </summary>
    public void HIGH_LAP(){
      LAP_ = LAP_ + 1;
      if(LAP_ > 5){
        LAP_ = 3;
      }
      if(LAP_<3){
        LAP_ = 5;
      }
      LAP.text = LAP_ + "" ;
    }
    /// <summary>
    /// Wraps downward, so 3 - 1 = 2 becomes 5.
    /// </summary>
    public void LOW_LAP(){
      LAP_ = LAP_ - 1;
      if(LAP_ > 5){
        LAP_ = 3;
      }
      if(LAP_<3){
        LAP_ = 5;
      }
      LAP.text = LAP_ + "" ;
    }

    /// <summary>
    /// Wraps upward, so 5000 + 1000 = 6000 becomes 1000. It then recomputes the three prizes and
    /// writes the labels with the Russian or the Latin currency suffix.
    /// </summary>
    public void HIGH_BET(){
      BET_ = BET_ + 1000;
      if(BET_ > 5000){
        BET_ = 1000;
      }
      if(BET_<1000){
        BET_ = 5000;
      }
      GOLD_NAGR = BET_ + BET_ + BET_ + BET_;
      SILVER_NAGR = GOLD_NAGR/2;
      BRONZE_NAGR = GOLD_NAGR/4;
    if(GAME.LANGUAGE == "RUSSIAN"){
      BET.text = BET_ + " Руб";
        GOLD_NAGRADA.text = GOLD_NAGR + " Руб";
        SILVER_NAGRADA.text = SILVER_NAGR + " Руб";
        BRONZE_NAGRADA.text = BRONZE_NAGR + " Руб";
    } else {
      BET.text = BET_ + " Rub";
        GOLD_NAGRADA.text = GOLD_NAGR + " Rub";
        SILVER_NAGRADA.text = SILVER_NAGR + " Rub";
        BRONZE_NAGRADA.text = BRONZE_NAGR + " Rub";
    }
    }
    /// <summary>
    /// Wraps downward, so 1000 - 1000 = 0 becomes 5000. The rest matches HIGH_BET.
    /// </summary>
    public void LOW_BET(){
      BET_ = BET_ - 1000;
      if(BET_ > 5000){
        BET_ = 1000;
      }
      if(BET_<1000){
        BET_ = 5000;
      }
      GOLD_NAGR = BET_ + BET_ + BET_ + BET_;
      SILVER_NAGR = GOLD_NAGR/2;
      BRONZE_NAGR = GOLD_NAGR/4;
    if(GAME.LANGUAGE == "RUSSIAN"){
      BET.text = BET_ + " Руб";
        GOLD_NAGRADA.text = GOLD_NAGR + " Руб";
        SILVER_NAGRADA.text = SILVER_NAGR + " Руб";
        BRONZE_NAGRADA.text = BRONZE_NAGR + " Руб";
    } else {
      BET.text = BET_ + " Rub";
        GOLD_NAGRADA.text = GOLD_NAGR + " Rub";
        SILVER_NAGRADA.text = SILVER_NAGR + " Rub";
        BRONZE_NAGRADA.text = BRONZE_NAGR + " Rub";
    }
    }

    /// <summary>
    /// The bet is taken from the player's money and saved to PlayerPrefs right away, before the
    /// race is run. The prizes are recomputed from BET_ here as well.
    /// </summary>
    public void START(){
      GAME.PLAYER_MONEY =  GAME.PLAYER_MONEY - BET_;
      PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
      PlayerPrefs.Save();
      GOLD_NAGR = BET_ + BET_ + BET_ + BET_;
      SILVER_NAGR = GOLD_NAGR/2;
      BRONZE_NAGR = GOLD_NAGR/4;
      RACE_TODAY = true;
        LOGIC.SetActive(true);
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        player.GetComponent<RCC_CarControllerV3>().engineRunning = true;

        STADIUM_UI.SetActive(false);

          BRAKE_BUTTON.GetComponent<Image>().enabled = true;
          UI_CANVAS.SetActive(true);
         // Clearing BLUR_UI stops Update from toggling the Play button during the race.
         GAME.BLUR_UI = false;
        RACING_MANAGMENT.START_RACING = 1;
    }
    /// <summary>
    /// Full exit: it stops the car, hides the race UI and deactivates LOGIC. It also sets
    /// Time.timeScale to 1.1, puts the car at a fixed spot and destroys every STADIUM_OBJ-tagged
    /// object.
    /// </summary>
    public void QUIT__(){
      FINISH_UI.SetActive(false);
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      player.GetComponent<RCC_CarControllerV3>().engineRunning = false;

        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
      LOGIC.SetActive(false);
      RACING_COMTROL.RACE_NOW = false;
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      STADIUM_UI.SetActive(false);
      GAME.SAVE_GAME = true;
      GAME.BLUR_UI = false;
      Time.timeScale = 1.1f;
    ENGINE_RUN.SetActive(true);
      player.gameObject.transform.position = new Vector3(1204.4f,26.53f,1266.89f);
      player.gameObject.transform.rotation = Quaternion.Euler(0f,-88.6f,0f);

    GameObject[] objectListToDestory = GameObject.FindGameObjectsWithTag("STADIUM_OBJ");
     foreach (GameObject item in objectListToDestory)
     Destroy(item);
    }
    /// <summary>
    /// Picks one of three exits depending on whether the finish panel is showing and whether a race
    /// was already taken. Unlike QUIT__, it never changes Time.timeScale.
    /// </summary>
    public void QUIT_(){
      if(FINISH_UI.activeInHierarchy == false)
    {
    // Finish panel hidden and no race taken yet: the stadium was built by STOP_ENGINE, so it is
    // torn down and the car is moved out.
    if(RACE_TODAY == false)
    {
      FINISH_UI.SetActive(false);
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      player.GetComponent<RCC_CarControllerV3>().engineRunning = false;

        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
      LOGIC.SetActive(false);
      RACING_COMTROL.RACE_NOW = false;
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      STADIUM_UI.SetActive(false);
      GAME.SAVE_GAME = true;
      GAME.BLUR_UI = false;
    ENGINE_RUN.SetActive(true);
      player.gameObject.transform.position = new Vector3(1204.4f,26.53f,1266.89f);
      player.gameObject.transform.rotation = Quaternion.Euler(0f,-88.6f,0f);

    GameObject[] objectListToDestory = GameObject.FindGameObjectsWithTag("STADIUM_OBJ");

     foreach (GameObject item in objectListToDestory)
     Destroy(item);
    } else {
      // A race was already taken, so STOP_ENGINE only opened the closed panel. Only that panel and
      // the car/UI state are reset; LOGIC, the car's position and the stadium objects stay as they
      // are.
      STADIUM_UI_CLOSED.SetActive(false);
      FINISH_UI.SetActive(false);
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      player.GetComponent<RCC_CarControllerV3>().engineRunning = false;

        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
      RACING_COMTROL.RACE_NOW = false;
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      GAME.SAVE_GAME = true;
      GAME.BLUR_UI = false;
    ENGINE_RUN.SetActive(true);
    }
    } else {

      // Finish panel showing: same full teardown as the first branch.
      FINISH_UI.SetActive(false);
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      player.GetComponent<RCC_CarControllerV3>().engineRunning = false;

        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
      LOGIC.SetActive(false);
      RACING_COMTROL.RACE_NOW = false;
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
      STADIUM_UI.SetActive(false);
      GAME.SAVE_GAME = true;
      GAME.BLUR_UI = false;
    ENGINE_RUN.SetActive(true);
      player.gameObject.transform.position = new Vector3(1204.4f,26.53f,1266.89f);
      player.gameObject.transform.rotation = Quaternion.Euler(0f,-88.6f,0f);

    GameObject[] objectListToDestory = GameObject.FindGameObjectsWithTag("STADIUM_OBJ");

     foreach (GameObject item in objectListToDestory)
     Destroy(item);
    }

    }

    /// <summary>
    /// Called from the stop-engine button. It holds the car with the handbrake, sets BLUR_UI so
    /// Update starts checking the bet against money, and sets V_STADIUM to keep the button hidden.
    /// </summary>
    public void STOP_ENGINE()
    {
      RACING_TRACK_CONTROL.START_NOW = false;
      GAME.BLUR_UI = true;
    UI_STOP_ENGINE.SetActive(false);

    BRAKE_BUTTON.GetComponent<Image>().enabled = false;
    UI_CANVAS.SetActive(false);
      player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
      V_STADIUM = 1;
      RCC_Camera.CHANGE_CAM = 1;
      if(RACE_TODAY == false)
      {
      STADIUM_UI.SetActive(true);
      // Copies of the STADIUM and ZIL_AI templates are placed at the templates' own positions and
      // rotations.
      GameObject STADIUM_1 = Instantiate(STADIUM, STADIUM.transform.position, STADIUM.transform.rotation) as GameObject;
      GameObject ZIL_AI_1 = Instantiate(ZIL_AI, ZIL_AI.transform.position, ZIL_AI.transform.rotation) as GameObject;

      player.gameObject.transform.position = new Vector3(1189.1f,20.81f,952.76f);
      // A yaw of -401.8 degrees is the same heading as -41.8 degrees.
      player.gameObject.transform.rotation = Quaternion.Euler(0f,-401.8f,0f);
      CAM.gameObject.transform.position = new Vector3(1193f,21.81f,944f);
    // Each new visit resets the bet to 1000 and laps to 3, which gives prizes of 4000, 2000 and
    // 1000.
    BET_ = 1000;
      LAP_ = 3;
    GOLD_NAGR = BET_ + BET_ + BET_ + BET_;
    SILVER_NAGR = GOLD_NAGR/2;
    BRONZE_NAGR = GOLD_NAGR/4;
    if(GAME.LANGUAGE == "RUSSIAN"){
      BET.text = BET_ + " Руб";
        GOLD_NAGRADA.text = GOLD_NAGR + " Руб";
        SILVER_NAGRADA.text = SILVER_NAGR + " Руб";
        BRONZE_NAGRADA.text = BRONZE_NAGR + " Руб";
    } else {
      BET.text = BET_ + " Rub";
        GOLD_NAGRADA.text = GOLD_NAGR + " Rub";
        SILVER_NAGRADA.text = SILVER_NAGR + " Rub";
        BRONZE_NAGRADA.text = BRONZE_NAGR + " Rub";
    }
      LAP.text = LAP_ + "" ;
      }else {
        STADIUM_UI_CLOSED.SetActive(true);
      }

    }

    /// <summary>
    /// Tints the marker and the three extra sprites translucent green while the player is inside
    /// the zone.
    /// </summary>
    private void OnTriggerStay(Collider car)
    {
        if(car.gameObject.tag == "Player")
        {
          if(DPS_PATRUL.CHASE == true)
          {
      SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
      SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
      gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
      SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
          } else {
      SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
      SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
      gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
      SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,1, 0, 0.6f);
          }
          // Uses non-short-circuit &, so every condition is evaluated. The button is shown only
          // when the car is nearly stopped, no stadium session is open, and no chase, cargo,
          // mission or passenger job is active.
          if(player.GetComponent<RCC_CarControllerV3>().speed < 1 & V_STADIUM == 0 & DPS_PATRUL.CHASE == false & GAME.CARGO_MODE == 0 & MISSION_MANAGER.IN_MISSION == false & PASSENGER_SERVICE.V_PASSENGER == 0)
          {
            RCC_Camera.CHANGE_CAM = 1;
            UI_STOP_ENGINE.SetActive(true);
          } else {
            UI_STOP_ENGINE.SetActive(false);
          }
        }
    }

    void OnTriggerExit (Collider car)
    {
      // Cleared before the tag check, so any collider leaving the trigger resets V_STADIUM, not
      // just the player.
      V_STADIUM = 0;
        if(car.gameObject.tag == "Player")
        {

    SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255, 255, 0.9f);
      SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255, 255, 0.9f);
      gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255, 255, 0.9f);
      SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255, 255, 0.9f);

      UI_STOP_ENGINE.SetActive(false);
        }
    }
}
