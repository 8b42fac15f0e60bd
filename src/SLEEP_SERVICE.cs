/*
 * Runs a paid rest stop that the player's car can park in. The trigger zone tints its highlight
 * sprites and offers an engine-stop prompt. STOP_ENGINE parks the car and opens the rest panel,
 * and ZAPRAVKA starts a rest. While the rest runs, Update restores energy in timed steps, charges
 * money and turns the camera, and OTMENA either cancels the rest or leaves the panel. SLEEP_NOW
 * marks an active rest and SLEEP builds up time between energy steps; these methods share both,
 * while the static V_STOYANKE and SleepPhase expose the parked and resting state to other scripts.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class SLEEP_SERVICE : MonoBehaviour
{

    /// <summary>
    /// Set to 1 on every energy step during a rest, and back to 0 when the rest finishes, is
    /// cancelled, or on Awake.
    /// </summary>
    public static int SleepPhase;

    public GameObject CAMERA;
   

    public Text WELCOME_TEXT;
    public Image ICON;

    public Text PERCENT_ENERGY;
    public Text OTMENA_TEXT;
    public Text STATUS_TEXT;
    public AudioClip ZAPR_END_AUDIO;
    public GameObject ZAPR_BUTTON;
    public GameObject OTMENA_BUTTON2;
    public GameObject OTMENA_BUTTON;


    public Text MY_MONEY;
    public Text SLEEP_COST;

    public GameObject ENGINE_RUN;
    public GameObject RefuelPanel;
    public GameObject UI_CANVAS;


    /// <summary>
    /// Price shown on the panel; Awake picks 6 to 19 because the int overload of Random.Range
    /// excludes its upper bound. Each energy step charges a fifth of it with integer division, so a
    /// cost of 12 takes 2 per step and a cost under 5 takes nothing.
    /// </summary>
    private int SLEEP_COST_;
    public Image BRAKE_BUTTON;
    public GameObject UI_STOP_ENGINE;
    public GameObject HighlightSprite1, HighlightSprite2, HighlightSprite3;
    public GameObject player;

    /// <summary>
    /// 1 while the car is stopped at this rest stop, from STOP_ENGINE until a collider leaves the
    /// trigger; while it is 1, OnTriggerStay keeps the engine-stop prompt hidden.
    /// </summary>
    public static int V_STOYANKE;

    private void Awake()
    {
        SleepPhase = 0;
        // Starting at -1 rather than 0 makes the first energy step of the first rest wait about
        // half a second instead of a quarter.
        SLEEP = -1f;
        SLEEP_NOW = 0;
        RefuelPanel.SetActive(false);
        UI_STOP_ENGINE.SetActive(false);
        V_STOYANKE = 0;
        SLEEP_COST_ = Random.Range(6, 20);

    }

    public void STOP_ENGINE()
    {
        // Hides the gameplay canvas and brake image and holds the car with the engine off and full
        // handbrake before the panel is filled in and shown.
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        V_STOYANKE = 1;
        RCC_Camera.CHANGE_CAM = 1;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            SLEEP_COST.text = "" + SLEEP_COST_ + " Руб";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";

            // Greetings by hour: 7 to 11 morning, 12 to 18 day, 19 and later evening, 0 to 6
            // night; the ranges do not overlap, so only one assignment takes effect.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Доброе утро! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Добрый день! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 18)
            {
                WELCOME_TEXT.text = "Добрый вечер! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Доброй ночи! Место отдыха в вашем распоряжении!";
            }

            // Energy is a 0..1 fraction shown as a truncated percentage, e.g. 0.7346 gives
            // Round(7346)/100 = 73.46, cast to 73.
            PERCENT_ENERGY.text = "Энергия: " + (int)(Mathf.Round(GAME.SLEEP * 10000) / 100) + " %";
        }
        else
        {
            SLEEP_COST.text = "" + SLEEP_COST_ + " Rub";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";

            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Good morning! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Good day! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 18)
            {
                WELCOME_TEXT.text = "Good evening! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Good night! The place of rest is at your disposal!";
            }

            PERCENT_ENERGY.text = "Energy: " + (int)(Mathf.Round(GAME.SLEEP * 10000) / 100) + " %";

        }


        SLEEP_POLOSA.GetComponent<Image>().fillAmount = GAME.SLEEP;
        ZAPR_BUTTON.SetActive(true);
        OTMENA_BUTTON.SetActive(true);

        RefuelPanel.SetActive(true);

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            OTMENA_TEXT.text = "Отмена";
            STATUS_TEXT.text = "Ожидание";
        }
        else
        {
            OTMENA_TEXT.text = "Cancel";
            STATUS_TEXT.text = "Waiting";
        }


        // Red money text flags a negative balance, which resting can produce because Update
        // deducts the charge without checking the balance.
        if (GAME.PLAYER_MONEY < 0)
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
        }
        else
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
        }


    }
    /// <summary>
    /// SLEEP_NOW chooses between two roles: during a rest it stops the rest but keeps the panel
    /// open, otherwise it closes the panel, restores the engine object and sets the save flag. The
    /// handbrake and camera are released in both cases.
    /// </summary>
    public void OTMENA()
    {
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        CAMERA.GetComponent<RCC_Camera>().enabled = true;
        Camera.main.transform.localRotation = Quaternion.Euler(-2, 0, 0);

        if (SLEEP_NOW == 1)
        {

            SleepPhase = 0;

            if (GAME.LANGUAGE == "RUSSIAN")
            {

                OTMENA_TEXT.text = "Выход";
                SLEEP_NOW = 0;
                // Zero, not -1, so a rest restarted from the panel takes its first step after
                // about a quarter second.
                SLEEP = 0;
                STATUS_TEXT.text = "Ожидание";

            }
            else
            {
                OTMENA_TEXT.text = "Quit";
                SLEEP_NOW = 0;
                SLEEP = 0;
                STATUS_TEXT.text = "Waiting";
            }

            ZAPR_BUTTON.SetActive(true);
            OTMENA_BUTTON.SetActive(true);
            OTMENA_BUTTON2.SetActive(false);
            gameObject.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
        }
        else
        {
            // V_STOYANKE stays at 1 here, so the engine-stop prompt remains hidden until the car
            // leaves the trigger.
            GAME.SAVE_GAME = true;
            GAME.BLUR_UI = false;
            gameObject.GetComponent<AudioSource>().enabled = false;
            ENGINE_RUN.SetActive(true);
            RefuelPanel.SetActive(false);
            OTMENA_BUTTON2.SetActive(false);

        }


    }
    /// <summary>
    /// Starts a rest only when energy is below full and no rest is running, so repeated presses do
    /// nothing; enabling the AudioSource plays the rest sound, and Update does the actual
    /// restoring.
    /// </summary>
    public void ZAPRAVKA()
    {
        if (GAME.SLEEP < 1 & SLEEP_NOW == 0)
        {
            CAMERA.GetComponent<RCC_Camera>().enabled = false;
            OTMENA_BUTTON.SetActive(false);

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STATUS_TEXT.text = "Отдых";

            }
            else
            {
                STATUS_TEXT.text = "Rest";
            }

            gameObject.GetComponent<AudioSource>().enabled = true;
            SLEEP_NOW = 1;
            ZAPR_BUTTON.SetActive(false);
            OTMENA_BUTTON2.SetActive(true);
        }
    }



    /// <summary>
    /// While resting, every frame refreshes the money label and turns the camera; SLEEP grows by 4
    /// per second, so an energy step happens about every quarter second.
    /// </summary>
    void Update()
    {
        if (SLEEP_NOW == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";

                if (GAME.PLAYER_MONEY < 0)
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
                }
                else
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
                }
                WELCOME_TEXT.text = "Спокойной ночи!";
            }
            else
            {
                MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";
                if (GAME.PLAYER_MONEY < 0)
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
                }
                else
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
                }

                WELCOME_TEXT.text = "Good night!";
            }

            Camera.main.transform.rotation = Quaternion.Euler(0, yy, 0);
            // yy is never reset, so each rest continues the camera rotation from where the
            // previous one stopped, at 5 degrees per second.
            yy += Time.deltaTime * 5;

            SLEEP += Time.deltaTime * 4;

            if (SLEEP > 1)
            {
                GAME.PLAYER_MONEY -= (SLEEP_COST_ / 5);

                // Half of the steps on average set TOD_Time.SET_HOUR to 1, which Street_light
                // instances read to recheck their lights.
                int qq2 = Random.Range(0, 2);
                if (qq2 == 1)
                {
                    TOD_Time.SET_HOUR = 1;
                }

                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    // This label is written before the 0.01 increment below, so it shows one step
                    // less than the fill bar.
                    PERCENT_ENERGY.text = "Энергия: " + (int)(Mathf.Round(GAME.SLEEP * 10000) / 100) + " %";
                }
                else
                {
                    PERCENT_ENERGY.text = "Energy: " + (int)(Mathf.Round(GAME.SLEEP * 10000) / 100) + " %";
                }

                SleepPhase = 1;
                // Each step adds one percent, so going from 50 % to full takes 50 steps, about
                // 12.5 seconds.
                GAME.SLEEP += 0.01f;
                SLEEP_POLOSA.GetComponent<Image>().fillAmount = GAME.SLEEP;
                SLEEP = 0;
            }


            // Checked in the same frame as the increment, so the rest ends right after the step
            // that reaches full energy.
            if (GAME.SLEEP >= 1)
            {

				if (Social.localUser.authenticated)
				{
					Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, success => { return; });
				}

				// Non-premium players see an ad after one finished rest in three (qq is 0, 1 or
				// 2); a rewarded video is tried first and an interstitial is shown when it cannot
				// be.
				if (!MENU_MANAGER.PREMIUM_VERSION)
				{
					int qq = Random.Range(0, 3);
					if (qq == 1)
					{
						if (Appodeal.canShow(Appodeal.REWARDED_VIDEO))
						{
							Appodeal.show(Appodeal.REWARDED_VIDEO);
						}
						else
						{
							Appodeal.show(Appodeal.INTERSTITIAL);
						}
					}	
				}

                SleepPhase = 0;


                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    WELCOME_TEXT.text = "Спасибо за выбор нашей парковки! Удачного пути!";
                    CAMERA.GetComponent<RCC_Camera>().enabled = true;
                    Camera.main.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    // Set to exactly 1 because the 0.01 steps can leave the value slightly above
                    // full.
                    GAME.SLEEP = 1;
                    PERCENT_ENERGY.text = "Энергия: 100 %";
                    OTMENA_TEXT.text = "Готово";
                    STATUS_TEXT.text = "Ожидание";
                }
                else
                {
                    WELCOME_TEXT.text = "Thank you for choosing our parking! Have a good day!";
                    CAMERA.GetComponent<RCC_Camera>().enabled = true;
                    Camera.main.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    GAME.SLEEP = 1;
                    PERCENT_ENERGY.text = "Energy: 100 %";
                    OTMENA_TEXT.text = "Complete";
                    STATUS_TEXT.text = "Waiting";
                }
                    SLEEP_NOW = 0;
                    SLEEP = 0;

                    gameObject.GetComponent<AudioSource>().enabled = false;
                    AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
                }
            }

        }




    /// <summary>
    /// Roll that decides whether the price changes when the car leaves.
    /// </summary>
    int cost_rnd;
            /// <summary>
            /// Camera yaw in degrees while resting.
            /// </summary>
            float yy;
            /// <summary>
            /// Scaled time toward the next energy step; a step fires once it passes 1 and resets it
            /// to 0.
            /// </summary>
            float SLEEP;
            /// <summary>
            /// 1 while a rest is in progress; it gates Update's work, ZAPRAVKA and the branch
            /// OTMENA takes.
            /// </summary>
            int SLEEP_NOW;
            public Image SLEEP_POLOSA;
        /// <summary>
        /// Runs on each physics step while a collider stays in the trigger, but only the
        /// Player-tagged car changes anything.
        /// </summary>
        void OnTriggerStay(Collider car)
{
    if (car.gameObject.tag == "Player")
    {
        //проверка для выезда со стоянки для фидбек индикатора 
        if (DPS_PATRUL.CHASE || PASSENGER_SERVICE.PASSENGER_PICKUP )
        {
            // Red tint marks that resting is unavailable now, since a police chase or passenger
            // pickup also blocks the engine-stop prompt below.
            HighlightSprite1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
            HighlightSprite2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
             gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
            HighlightSprite3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
        }
        else
        {
            HighlightSprite1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            HighlightSprite2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            HighlightSprite3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
        }



        //проверка только для покидания транспортного средства
        if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & !RefuelPanel.activeInHierarchy &
            V_STOYANKE == 0 & !DPS_PATRUL.CHASE & !PASSENGER_SERVICE.PASSENGER_PICKUP & !GAME.BLUR_UI)
        {
            // Offered only when the car is almost still, the panel is closed, it is not already
            // parked here, no chase or pickup is active and no UI blur is on.
            UI_STOP_ENGINE.SetActive(true);
            RCC_Camera.CHANGE_CAM = 1;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                OTMENA_TEXT.text = "Выход";
            }
            else
            {
                OTMENA_TEXT.text = "Quit";
            }
        }
        else
        {
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
/// <summary>
/// V_STOYANKE and SLEEP are reset before the tag check, so any collider leaving the zone clears
/// them, not only the player.
/// </summary>
void OnTriggerExit(Collider car)
{
    V_STOYANKE = 0;
    SLEEP = -1;
    if (car.gameObject.tag == "Player")
    {
        HighlightSprite1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
        HighlightSprite2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
        gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
        HighlightSprite3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
        UI_STOP_ENGINE.SetActive(false);

        // One exit in five (cost_rnd is 0 to 4) re-rolls the price to 5 to 14.
        cost_rnd = Random.Range(0, 5);
        if (cost_rnd == 1)
        {
            SLEEP_COST_ = Random.Range(5, 15);
        }
    }
}


}
