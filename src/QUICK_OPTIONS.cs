/*
 * Drives an in-game quick settings panel. When the panel is enabled it shows the saved PlayerPrefs
 * choices as highlighted buttons and slider positions, and each public handler writes one choice
 * back to PlayerPrefs, copies it into static fields on GAME, RCC_Settings or DAMAGE_SYSTEM, and
 * recolours the buttons of its group. A choice is shown by colour alone: the picked button in a
 * group gets a green tint and the rest a dim one, so every handler repaints the whole group and
 * not just the pressed button. OnEnable also returns navigation to the main page, and the
 * OPEN_/CLOSE_ methods swap between it and a subpage. Whether a gamepad is present is checked on
 * enable and then polled in Update, and that decides whether the fourth control option can be
 * picked.
 */
using UnityEngine;
using UnityEngine.UI;

public class QUICK_OPTIONS : MonoBehaviour
{
    /// <summary>
    /// Checks for a gamepad on a slow cadence rather than every frame, and keeps button 4 and its
    /// label in step with pads being plugged in or removed while the panel stays active. Unlike
    /// OnEnable, it never switches away from mode 3 when the pad disappears: the current mode stays
    /// selected and its button stays usable.
    /// </summary>
    void Update()
    {
        // Time.frameCount counts frames since start, so the body runs on frames 0, 50, 100 and so
        // on; at 60 fps that is a little more than once per second.
        if (Time.frameCount % 50 == 0)
        {
            // Any entry in the joystick name array counts as a connected pad.
            if (Input.GetJoystickNames().Length > 0)
            {
                CONTROL_4_BUT.GetComponent<Button>().interactable = true;

                // Repaint to the unselected white only when mode 3 is not the active mode, so a
                // selected gamepad button keeps its green highlight.
                if (GAME.CONTROL_TYPE != 3)
                {
                    CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
                }
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CONTROL_4_BUT_TXT.text = "Подключен";
                }
                else
                {
                    CONTROL_4_BUT_TXT.text = "Connected";
                }
                // The label turns green to mark the pad as present.
                CONTROL_4_BUT_TXT.GetComponent<Text>().color = new Color(0, 1, 0, 1);
            }
            else
            {
                // When mode 3 is active, this branch leaves the button enabled and its label as it
                // was.
                if (GAME.CONTROL_TYPE != 3)
                {
                    CONTROL_4_BUT.GetComponent<Button>().interactable = false;

                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        CONTROL_4_BUT_TXT.text = "Не найден";
                    }
                    else
                    {
                        CONTROL_4_BUT_TXT.text = "Not found";
                    }
                }
            }
        }
    }

    /// <summary>
    /// RADIO_VOLUME is the only reference here checked for null before use, and it must carry an
    /// AudioSource. PLAYER_UI is switched on by the three touch control modes.
    /// </summary>
    public GameObject RADIO_VOLUME;
    public GameObject PLAYER_UI;

    /// <summary>
    /// OnEnable shows MAIN_PAGE alone, and each OPEN_/CLOSE_ pair swaps MAIN_PAGE with one of the
    /// other three.
    /// </summary>
    public GameObject MAIN_PAGE;
    public GameObject GAME_PAGE;
    public GameObject CONTROL_PAGE;
    public GameObject SOUND_PAGE;

    /// <summary>
    /// One indicator set per steering style; each SET_CONTROL_ handler activates exactly one of
    /// them and hides the other two.
    /// </summary>
    public GameObject INDICATORS;
    public GameObject INDICATORS_WHEEL;
    public GameObject INDICATORS_ACC;

    /// <summary>
    /// Buttons 1 to 4 match GAME.CONTROL_TYPE 0 to 3. Button 4's interactable flag and its label,
    /// CONTROL_4_BUT_TXT, follow whether a gamepad is present.
    /// </summary>
    public Button CONTROL_1_BUT;
    public Button CONTROL_2_BUT;
    public Button CONTROL_3_BUT;
    public Button CONTROL_4_BUT;
    public Text CONTROL_4_BUT_TXT;



    /// <summary>
    /// These sliders hold 100 times the stored volume fractions.
    /// </summary>
    public Slider MASTER_VOLUME_;
    public Slider RADIO_VOLUME_;
    public Slider ENGINE_VOLUME_;

    /// <summary>
    /// These sliders hold 10 times the stored sensitivities.
    /// </summary>
    public Slider SPEED_CONTROL_;
    public Slider ACS_SPEED_;

    /// <summary>
    /// The matching preference values are 0.6, 0.8 and 1, and DAMAGE_SYSTEM.CC_SPEED gets 60, 80
    /// and 100.
    /// </summary>
    public Button CC_60KM;
    public Button CC_80KM;
    public Button CC_100KM;

    /// <summary>
    /// Two-button toggles; the button for the stored state is tinted green and the other dimmed.
    /// </summary>
    public GameObject VIBRATE_OFF;
    public GameObject VIBRATE_ON;
    public GameObject HINTS_OFF;
    public GameObject HINTS_ON;

    /// <summary>
    /// Three-level groups backed by stored ints 0, 1 and 2, mapped to LOW, MED and HIGH.
    /// </summary>
    public GameObject RAIN_LOW;
    public GameObject RAIN_MED;
    public GameObject RAIN_HIGH;

    public GameObject TIME_LOW;
    public GameObject TIME_MED;
    public GameObject TIME_HIGH;

    public GameObject EVENTS_LOW;
    public GameObject EVENTS_MED;
    public GameObject EVENTS_HIGH;

    /// <summary>
    /// Runs each time the panel becomes active, so it rebuilds the whole view from PlayerPrefs.
    /// Order matters at the end: CONTROL_TYPE is loaded and the control buttons painted before the
    /// gamepad check, because that check may call SET_CONTROL_1, which repaints them and overwrites
    /// the saved mode.
    /// </summary>
    void OnEnable()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so on first run the OFF or LOW button of
        // each int group shows as chosen. A stored value outside the handled range, such as 5,
        // matches no branch and leaves that group's buttons in whatever colours they last had.
        if (PlayerPrefs.GetInt("VIBRATE") == 0)
        {
            VIBRATE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIBRATE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIBRATE") == 1)
        {
            VIBRATE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIBRATE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }

        if (PlayerPrefs.GetInt("HINTS") == 0)
        {
            HINTS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            HINTS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("HINTS") == 1)
        {
            HINTS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            HINTS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }

        if (PlayerPrefs.GetInt("RAIN") == 0)
        {
            RAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RAIN") == 1)
        {
            RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RAIN") == 2)
        {
            RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            RAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }

        if (PlayerPrefs.GetInt("TIME_OF_DAY") == 0)
        {
            TIME_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TIME_OF_DAY") == 1)
        {
            TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TIME_OF_DAY") == 2)
        {
            TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TIME_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }

        if (PlayerPrefs.GetInt("EVENTS") == 0)
        {
            EVENTS_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("EVENTS") == 1)
        {
            EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("EVENTS") == 2)
        {
            EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            EVENTS_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }

        // Exact float comparison works because the CC handlers store only the literals 0.6f, 0.8f
        // and 1f, which read back unchanged. A missing key reads as 0, which matches no branch, so
        // no speed button is highlighted until one is picked. DAMAGE_SYSTEM.CC_SPEED is not set
        // here; only the handlers set it.
        if (PlayerPrefs.GetFloat("CC_SPEED") == 0.6f)
        {
            CC_60KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
            CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
            CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        }
        if (PlayerPrefs.GetFloat("CC_SPEED") == 0.8f)
        {
            CC_80KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
            CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
            CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        }
        if (PlayerPrefs.GetFloat("CC_SPEED") == 1)
        {
            CC_100KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
            CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
            CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        }
        // Reopening the panel always lands on the main page, whichever subpage was open when it
        // was hidden.
        MAIN_PAGE.SetActive(true);
        GAME_PAGE.SetActive(false);
        CONTROL_PAGE.SetActive(false);
        SOUND_PAGE.SetActive(false);


        // Volumes are stored as 0 to 1 fractions and shown multiplied by 100, so a saved 0.75 puts
        // the slider at 75. Setting Slider.value raises onValueChanged when the value changes, so
        // any handler bound to these sliders also runs during OnEnable.
        MASTER_VOLUME_.value = PlayerPrefs.GetFloat("MASTER_VOLUME") * 100;
        RADIO_VOLUME_.value = PlayerPrefs.GetFloat("RADIO_VOLUME") * 100;
        ENGINE_VOLUME_.value = PlayerPrefs.GetFloat("ENGINE_VOLUME") * 100;

        // Sensitivities use a factor of 10 instead, so a stored 0.4 shows as 4. The change
        // handlers store 0.1 when the slider is at 0, so a zero setting reopens as 1.
        SPEED_CONTROL_.value = PlayerPrefs.GetFloat("CONTROL_SPEED") * 10;
        ACS_SPEED_.value = PlayerPrefs.GetFloat("ACS_SPEED") * 10;



        // Modes 0 to 3 map onto buttons 1 to 4 and onto SET_CONTROL_1 through SET_CONTROL_4.
        GAME.CONTROL_TYPE = PlayerPrefs.GetInt("CONTROL");

        // The selected control button gets solid green and the others near-opaque white, the same
        // scheme the SET_CONTROL_ handlers use.
        if (GAME.CONTROL_TYPE == 0)
        {
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);


        }
        if (GAME.CONTROL_TYPE == 1)
        {
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);

        }
        if (GAME.CONTROL_TYPE == 2)
        {
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);

        }
        if (GAME.CONTROL_TYPE == 3)
        {
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        }




        // Same presence test as Update, applied at once so button 4 is correct without waiting for
        // the 50-frame poll.
        if (Input.GetJoystickNames().Length > 0)
        {
            CONTROL_4_BUT.GetComponent<Button>().interactable = true;
            if (GAME.CONTROL_TYPE != 3)
            {
                CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CONTROL_4_BUT_TXT.text = "Подключен";
            }
            else
            {
                CONTROL_4_BUT_TXT.text = "Connected";
            }
            CONTROL_4_BUT_TXT.GetComponent<Text>().color = new Color(0, 1, 0, 1);
        }
        else
        {
            // A saved gamepad mode with no pad attached falls back to mode 0 through
            // SET_CONTROL_1, which also saves mode 0 and its settings to PlayerPrefs. For any
            // other mode nothing changes here, and the next Update poll disables the button.
            if (GAME.CONTROL_TYPE == 3)
            {

                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CONTROL_4_BUT_TXT.text = "Не найден";
                }
                else
                {
                    CONTROL_4_BUT_TXT.text = "Not found";
                }
                CONTROL_4_BUT.GetComponent<Button>().interactable = false;
                SET_CONTROL_1();
            }
        }
    }
    /// <summary>
    /// Each EVENTS setter repaints all three buttons, stores 0, 1 or 2, copies the stored value
    /// into GAME.EVENTS by reading it back, then calls PlayerPrefs.Save so the choice is written to
    /// disk at once. The read-back returns the value just set, so GAME and PlayerPrefs always
    /// agree.
    /// </summary>
    public void SET_EVENTS_LOW()
    {
        EVENTS_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("EVENTS", 0);
        GAME.EVENTS = PlayerPrefs.GetInt("EVENTS");
        PlayerPrefs.Save();

    }
    /// <summary>
    /// Same pattern, with value 1 and the MED button.
    /// </summary>
    public void SET_EVENTS_MED()
    {
        EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("EVENTS", 1);
        GAME.EVENTS = PlayerPrefs.GetInt("EVENTS");
        PlayerPrefs.Save();

    }
    /// <summary>
    /// Same pattern, with value 2 and the HIGH button.
    /// </summary>
    public void SET_EVENTS_HIGH()
    {
        EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);

        PlayerPrefs.SetInt("EVENTS", 2);
        GAME.EVENTS = PlayerPrefs.GetInt("EVENTS");
        PlayerPrefs.Save();

    }

    /// <summary>
    /// TIME_OF_DAY setters follow the EVENTS pattern, writing 0, 1 or 2 and mirroring it into
    /// GAME.TIME_OF_DAY_.
    /// </summary>
    public void SET_TIME_OF_DAY_LOW()
    {
        TIME_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("TIME_OF_DAY", 0);
        GAME.TIME_OF_DAY_ = PlayerPrefs.GetInt("TIME_OF_DAY");
        PlayerPrefs.Save();

    }
    public void SET_TIME_OF_DAY_MED()
    {
        TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("TIME_OF_DAY", 1);
        GAME.TIME_OF_DAY_ = PlayerPrefs.GetInt("TIME_OF_DAY");
        PlayerPrefs.Save();

    }

    public void SET_TIME_OF_DAY_HIGH()
    {
        TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);

        PlayerPrefs.SetInt("TIME_OF_DAY", 2);
        GAME.TIME_OF_DAY_ = PlayerPrefs.GetInt("TIME_OF_DAY");
        PlayerPrefs.Save();

    }

    /// <summary>
    /// RAIN setters follow the same pattern and mirror into GAME.RAIN_.
    /// </summary>
    public void SET_RAIN_LOW()
    {
        RAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("RAIN", 0);
        GAME.RAIN_ = PlayerPrefs.GetInt("RAIN");
        PlayerPrefs.Save();

    }
    public void SET_RAIN_MED()
    {
        RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("RAIN", 1);
        GAME.RAIN_ = PlayerPrefs.GetInt("RAIN");
        PlayerPrefs.Save();

    }

    public void SET_RAIN_HIGH()
    {
        RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);

        PlayerPrefs.SetInt("RAIN", 2);
        GAME.RAIN_ = PlayerPrefs.GetInt("RAIN");
        PlayerPrefs.Save();

    }



    /// <summary>
    /// HINTS stores 0 or 1 and mirrors it into GAME.HITS_; the two buttons swap tints.
    /// </summary>
    public void SET_HINTS_OFF()
    {
        HINTS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HINTS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("HINTS", 0);
        GAME.HITS_ = PlayerPrefs.GetInt("HINTS");
        PlayerPrefs.Save();

    }
    public void SET_HINTS_ON()
    {
        HINTS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HINTS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("HINTS", 1);
        GAME.HITS_ = PlayerPrefs.GetInt("HINTS");
        PlayerPrefs.Save();

    }



    /// <summary>
    /// VIBRATE stores 0 or 1 and mirrors it into GAME.VIBRATE, matching the tints OnEnable
    /// restores.
    /// </summary>
    public void SET_VIBRATE_OFF()
    {
        VIBRATE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIBRATE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("VIBRATE", 0);
        GAME.VIBRATE = PlayerPrefs.GetInt("VIBRATE");
        PlayerPrefs.Save();

    }
    public void SET_VIBRATE_ON()
    {
        VIBRATE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIBRATE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("VIBRATE", 1);
        GAME.VIBRATE = PlayerPrefs.GetInt("VIBRATE");
        PlayerPrefs.Save();

    }

    /// <summary>
    /// Dividing by 100f gives a fraction, so a slider at 75 stores 0.75 in both GAME.MASTER_VOLUME
    /// and the MASTER_VOLUME key.
    /// </summary>
    public void CHANGE_MASTER_VOLUME()
    {
        GAME.MASTER_VOLUME = MASTER_VOLUME_.GetComponent<Slider>().value / 100f;
        PlayerPrefs.SetFloat("MASTER_VOLUME", GAME.MASTER_VOLUME);
        AudioListener.volume = 0;
        PlayerPrefs.Save();
    }

    /// <summary>
    /// A slider at 10 stores 0.1, and the radio AudioSource gets 0.1 × 10 = 1.0. If RADIO_VOLUME is
    /// unassigned, only the preference and GAME.RADIO_VOLUME change.
    /// </summary>
    public void CHANGE_RADIO_VOLUME()
    {
        GAME.RADIO_VOLUME = RADIO_VOLUME_.GetComponent<Slider>().value / 100f;
        PlayerPrefs.SetFloat("RADIO_VOLUME", GAME.RADIO_VOLUME);
        if (RADIO_VOLUME != null)
        {
            RADIO_VOLUME.GetComponent<AudioSource>().volume = GAME.RADIO_VOLUME * 10;
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Only stores and mirrors the fraction; no audio object is touched here.
    /// </summary>
    public void CHANGE_ENGINE_VOLUME()
    {
        GAME.ENGINE_VOLUME = ENGINE_VOLUME_.GetComponent<Slider>().value / 100f;
        PlayerPrefs.SetFloat("ENGINE_VOLUME", GAME.ENGINE_VOLUME);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The slider value divided by 10 becomes the sensitivity: slider 4 gives 0.4, and
    /// UIButtonSensitivity becomes 0.4 × 1.5 = 0.6. At 0 the stored preference and the sensitivity
    /// are raised to 0.1, while GAME.SPEED_CONTROl keeps the 0 set on the first line.
    /// </summary>
    public void CHANGE_CONTROL_SPEED()
    {
        GAME.SPEED_CONTROl = SPEED_CONTROL_.GetComponent<Slider>().value / 10f;
        if (SPEED_CONTROL_.GetComponent<Slider>().value == 0)
        {
            PlayerPrefs.SetFloat("CONTROL_SPEED", 0.1f);

            RCC_Settings.instance.UIButtonSensitivity = 0.1f;
        }
        else
        {
            PlayerPrefs.SetFloat("CONTROL_SPEED", GAME.SPEED_CONTROl);

            RCC_Settings.instance.UIButtonSensitivity = GAME.SPEED_CONTROl * 1.5f;
        }


        PlayerPrefs.Save();
    }

    /// <summary>
    /// As with control speed, GAME.SPEED_ACS keeps 0 when the slider is at 0; only the preference
    /// and gyroSensitivity get 0.1, so the slider reopens at 1.
    /// </summary>
    public void CHANGE_ACS_SPEED()
    {
        GAME.SPEED_ACS = ACS_SPEED_.GetComponent<Slider>().value / 10f;
        // Same zero guard as for control speed. Tilt sensitivity is scaled by 6 as GAME applies
        // the stored value at start, so slider 4 gives 2.4.
        if (ACS_SPEED_.GetComponent<Slider>().value == 0)
        {
            PlayerPrefs.SetFloat("ACS_SPEED", 0.1f);

            RCC_Settings.instance.gyroSensitivity = 0.1f;
        }
        else
        {
            PlayerPrefs.SetFloat("ACS_SPEED", GAME.SPEED_ACS);

            RCC_Settings.instance.gyroSensitivity = GAME.SPEED_ACS * 6f;
        }

        PlayerPrefs.Save();
    }






    /// <summary>
    /// Mode 0 uses the Mobile controller type with wheel and accelerometer steering both off, and
    /// shows INDICATORS. OnEnable also calls this as the fallback when a saved gamepad mode has no
    /// pad.
    /// </summary>
    public void SET_CONTROL_1()
    {
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        INDICATORS_ACC.SetActive(false);
        INDICATORS_WHEEL.SetActive(false);
        INDICATORS.SetActive(true);
        GAME.CONTROL_TYPE = 0;
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        // The three touch modes all clear GAME_JOYSTICK; only SET_CONTROL_4 sets it to 1.
        GAME.JOYSTICK_ENABLE = 0;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);

        PlayerPrefs.Save();
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        // The touch modes turn PLAYER_UI on after saving and repainting.
        PLAYER_UI.SetActive(true);

    }
    /// <summary>
    /// Mode 1 turns on steering-wheel steering and the wheel indicators, with the Mobile controller
    /// type.
    /// </summary>
    public void SET_CONTROL_2()
    {
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        INDICATORS_ACC.SetActive(false);
        INDICATORS_WHEEL.SetActive(true);
        INDICATORS.SetActive(false);
        GAME.CONTROL_TYPE = 1;
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        GAME.JOYSTICK_ENABLE = 0;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);

        PlayerPrefs.Save();
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        PLAYER_UI.SetActive(true);
    }
    /// <summary>
    /// Mode 2 turns on accelerometer steering and the accelerometer indicators, with the Mobile
    /// controller type.
    /// </summary>
    public void SET_CONTROL_3()
    {
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        INDICATORS_WHEEL.SetActive(false);
        INDICATORS.SetActive(false);
        INDICATORS_ACC.SetActive(true);
        GAME.CONTROL_TYPE = 2;
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;

        GAME.JOYSTICK_ENABLE = 0;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);

        PlayerPrefs.Save();
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        PLAYER_UI.SetActive(true);
    }

    /// <summary>
    /// Mode 3 switches RCC to the Custom controller type, sets GAME_JOYSTICK to 1 and shows the
    /// accelerometer indicators with the accelerometer flag on. Unlike the other modes it leaves
    /// PLAYER_UI's active state as it is. It can only be reached through button 4, which Update and
    /// OnEnable enable only while a pad is present.
    /// </summary>
    public void SET_CONTROL_4()
    {
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
        INDICATORS_WHEEL.SetActive(false);
        INDICATORS.SetActive(false);
        INDICATORS_ACC.SetActive(true);
        GAME.CONTROL_TYPE = 3;

        GAME.JOYSTICK_ENABLE = 1;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);

        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;
        PlayerPrefs.Save();
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(0, 1, 0, 1);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1, 1, 1, 0.95f);
    }
    /// <summary>
    /// Stores the fraction 0.6 in prefs and 60 directly in DAMAGE_SYSTEM.CC_SPEED, so the
    /// preference times 100 equals the static value.
    /// </summary>
    public void CHANGE_CC_60()
    {

        PlayerPrefs.SetFloat("CC_SPEED", 0.6f);
        PlayerPrefs.Save();
        CC_60KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
        CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        DAMAGE_SYSTEM.CC_SPEED = 60;

    }

    /// <summary>
    /// Same as CHANGE_CC_60 with 0.8 and 80.
    /// </summary>
    public void CHANGE_CC_80()
    {
        PlayerPrefs.SetFloat("CC_SPEED", 0.8f);
        PlayerPrefs.Save();
        CC_80KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
        CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        DAMAGE_SYSTEM.CC_SPEED = 80;



    }

    /// <summary>
    /// Same pattern with 1 and 100; OnEnable compares against the float 1.
    /// </summary>
    public void CHANGE_CC_100()
    {
        PlayerPrefs.SetFloat("CC_SPEED", 1f);
        PlayerPrefs.Save();
        CC_100KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
        CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        DAMAGE_SYSTEM.CC_SPEED = 100;
    }




    /// <summary>
    /// Each OPEN_ hides the main page and shows one subpage, and the matching CLOSE_ reverses
    /// exactly those two calls.
    /// </summary>
    public void OPEN_GAME_PAGE()
    {
        MAIN_PAGE.SetActive(false);
        GAME_PAGE.SetActive(true);
    }

    public void CLOSE_GAME_PAGE()
    {
        MAIN_PAGE.SetActive(true);
        GAME_PAGE.SetActive(false);
    }

    public void OPEN_SOUND_PAGE()
    {
        MAIN_PAGE.SetActive(false);
        SOUND_PAGE.SetActive(true);
    }

    public void CLOSE_SOUND_PAGE()
    {
        MAIN_PAGE.SetActive(true);
        SOUND_PAGE.SetActive(false);
    }

    public void OPEN_CONTROL_PAGE()
    {
        MAIN_PAGE.SetActive(false);
        CONTROL_PAGE.SetActive(true);
    }

    public void CLOSE_CONTROL_PAGE()
    {
        MAIN_PAGE.SetActive(true);
        CONTROL_PAGE.SetActive(false);
    }
}
