/*
 * Drives the rescue-service call dialog. OnEnable greets the player by game hour and language,
 * clears the three service toggles and rolls new prices for evacuation and engine repair. It rolls
 * a fuel price only when the tank holds under 50. SEL_ works out the label and stored total from
 * whichever toggles are on, and sets the static ONLY_BENZ and ONLY_ENGINE flags. Update closes the
 * dialog during a blur or police chase and decides which controls can be used. CALL_ applies the
 * chosen services, charges the stored total and flags a save.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class _911 : MonoBehaviour
{
    public AudioClip EVAC_SND;
    public AudioClip ENG_REMONT;
    public AudioClip BENZ_REMONT;
    public Toggle EVAC_TOGL;
    public Toggle BENZ_TOGL;
    public Toggle ENGINE_TOGL;
    public Text EVAC_TOGL_COST;
    public Text BENZ_TOGL__COST;
    public Text ENGINE_TOGL_COST;
    public Text ITOG_COST;
    public GameObject CANCEL_BUTTON;
    public GameObject CALL_BUTTON;
    /// <summary>
    /// Rolled prices for fuel, evacuation and engine repair; _911_itog holds the amount CALL_ will
    /// subtract from the player's money.
    /// </summary>
    private int benz_;
    private int evac_;
    private int engine_;
    private int _911_itog;
    /// <summary>
    /// Static so other scripts can see whether only fuel, only engine repair, or both without
    /// evacuation were chosen.
    /// </summary>
    public static bool ONLY_BENZ;
    public static bool ONLY_ENGINE;
    public Text welcome;

    void OnEnable()
    {
        // The call button starts disabled; Update re-enables it once a qualifying toggle is on.
        CALL_BUTTON.GetComponent<Button>().interactable = false;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            // The hour bands are 7–11 morning, 12–18 day, 19–23 evening and 0–6 night. At hour 6
            // only the night test passes.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) { welcome.text = "Доброе утро! Вас приветствует служба спасения, выберите вид помощи!"; }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) { welcome.text = "Добрый день! Вас приветствует служба спасения, выберите вид помощи!"; }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) { welcome.text = "Добрый вечер! Вас приветствует служба спасения, выберите вид помощи!"; }
            if (TOD_Time.GAME_HOUR >= 00 & TOD_Time.GAME_HOUR < 07) { welcome.text = "Доброй ночи! Вас приветствует служба спасения, выберите вид помощи!"; }
        }
        else
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) { welcome.text = "Good morning! Welcome to the rescue service, choose the type of assistance!"; }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) { welcome.text = "Good day! Welcome to the rescue service, choose the type of assistance!"; }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) { welcome.text = "Good evening! Welcome to the rescue service, choose the type of assistance!"; }
            if (TOD_Time.GAME_HOUR >= 00 & TOD_Time.GAME_HOUR < 07) { welcome.text = "Good night! Welcome to the rescue service, choose the type of assistance!"; }
        }
        EVAC_TOGL.isOn = false;
        BENZ_TOGL.isOn = false;
        ENGINE_TOGL.isOn = false;
        // With 50 or more fuel, benz_ keeps its previous value (0 on first use). Update then shows
        // the fuel price as 0 and locks that toggle anyway.
        if (GAME.BENZIN_CURRENT < 50)
        {
            // Range(20, 35) yields 20..34, so the fuel price runs from 1000 to 1700 in steps of
            // 50. For example, 27 gives 1350.
            benz_ = 50 * UnityEngine.Random.Range(20, 35);
        }
        // Evacuation costs 1000–2999 and engine repair 1000–1999, rolled each time the dialog
        // opens.
        evac_ = UnityEngine.Random.Range(1000, 3000);
        engine_ = UnityEngine.Random.Range(1000, 2000);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            EVAC_TOGL_COST.text = evac_ + " Руб";
            BENZ_TOGL__COST.text = benz_ + " Руб";
            ENGINE_TOGL_COST.text = engine_ + " Руб";
            ITOG_COST.text = "0 Руб";
        }
        else
        {
            EVAC_TOGL_COST.text = evac_ + " Rub";
            BENZ_TOGL__COST.text = benz_ + " Rub";
            ENGINE_TOGL_COST.text = engine_ + " Rub";
            ITOG_COST.text = "0 Rub";
        }
        // The stored total starts as the sum of all three prices while the label shows 0; SEL_
        // overwrites it when it runs.
        _911_itog = evac_ + benz_ + engine_;
        ONLY_BENZ = false;
        ONLY_ENGINE = false;
    }

    //CALL
    public void CALL_()
    {
        // The screen fade covers the repair or tow, and each chosen service plays its own sound at
        // the camera.
        Camera.main.GetComponent<ScreenFader>().enabled = true;
        if (BENZ_TOGL.isOn == true)
        {
            // Adds 50 fuel, which lifts the tank to at least 50 from anything under 50. That is
            // why Update then locks the fuel toggle.
            GAME.BENZIN_CURRENT = GAME.BENZIN_CURRENT + 50;
            AudioSource.PlayClipAtPoint(BENZ_REMONT, Camera.main.transform.position);
        }
        if (ENGINE_TOGL.isOn == true)
        {
            AudioSource.PlayClipAtPoint(ENG_REMONT, Camera.main.transform.position);
            // Setting the engine level to 1 puts it above the 0.5 threshold in Update, so the
            // engine toggle locks after a repair.
            DAMAGE_SYSTEM.ENGINE_LEVEL = 1;
            DAMAGE_SYSTEM.SHOW_ALERT_ = true;
        }
        // The evacuation sound plays only when neither fuel nor engine repair was chosen, even if
        // evacuation was toggled with them.
        if (BENZ_TOGL.isOn == false & ENGINE_TOGL.isOn == false)
        {
            AudioSource.PlayClipAtPoint(EVAC_SND, Camera.main.transform.position);
        }
        GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - _911_itog;
        GAME.SAVE_GAME = true;
        // Range(0, 3) gives 0, 1 or 2, so non-premium players see an ad on about one call in
        // three. Ad type 128 is used when Appodeal reports it can be shown, and type 3 otherwise.
        int i = UnityEngine.Random.Range(0, 3);

        if (i == 1 && !MENU_MANAGER.PREMIUM_VERSION)
        {
            if (Appodeal.canShow(128))
            {
                Appodeal.show(128);
            }
            else
            {
                Appodeal.show(3);
            }
        }
    }
    //CALL

    public void SEL_()
    {
        // The blocks below run in sequence and a later match overwrites earlier results. For
        // example, with engine only and engine_ = 1500, the label reads "1500 Rub", the total is
        // 1500 and ONLY_ENGINE is true.
        if (BENZ_TOGL.isOn == false & EVAC_TOGL.isOn == false & ENGINE_TOGL.isOn)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = engine_ + " Руб";
            }
            else
            {
                ITOG_COST.text = engine_ + " Rub";
            }
            _911_itog = engine_;
            ONLY_ENGINE = true;
        }
        else
        {
            ONLY_ENGINE = false;
        }
        if (BENZ_TOGL.isOn & EVAC_TOGL.isOn & ENGINE_TOGL.isOn)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = evac_ + benz_ + engine_ + " Руб";
            }
            else
            {
                ITOG_COST.text = evac_ + benz_ + engine_ + " Rub";
            }
            _911_itog = evac_ + benz_ + engine_;
        }
        // The else branch clears ONLY_BENZ for every other combination, so the fuel-plus-engine
        // block further down must come after it to set both flags true.
        if (BENZ_TOGL.isOn & EVAC_TOGL.isOn == false & ENGINE_TOGL.isOn == false)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = benz_ + " Руб";
            }
            else { ITOG_COST.text = benz_ + " Rub";}
            _911_itog = benz_;
            ONLY_BENZ = true;
        }
        else { ONLY_BENZ = false; }
        // This repeats the engine-only test and its else resets ONLY_ENGINE; it runs before the
        // fuel-plus-engine block, which then sets the flag back to true.
        if (BENZ_TOGL.isOn == false & EVAC_TOGL.isOn == false & ENGINE_TOGL.isOn)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = engine_ + " Руб";
            }
            else
            {
                ITOG_COST.text = engine_ + " Rub";
            }
            _911_itog = engine_;
            ONLY_ENGINE = true;
        }
        else
        {
            ONLY_ENGINE = false;
        }
        // Fuel and engine without evacuation is the only combination that sets both static flags.
        if (BENZ_TOGL.isOn & EVAC_TOGL.isOn == false & ENGINE_TOGL.isOn)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = benz_ + engine_ + " Руб";
            }
            else
            {
                ITOG_COST.text = benz_ + engine_ + " Rub";
            }
            _911_itog = benz_ + engine_;
            ONLY_BENZ = true;
            ONLY_ENGINE = true;
        }

        if (BENZ_TOGL.isOn == false & EVAC_TOGL.isOn & ENGINE_TOGL.isOn)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = evac_ + engine_ + " Руб";
            }
            else
            {
                ITOG_COST.text = evac_ + engine_ + " Rub";
            }
            _911_itog = evac_ + engine_;
        }
        if (BENZ_TOGL.isOn & EVAC_TOGL.isOn & ENGINE_TOGL.isOn == false)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = evac_ + benz_ + " Руб";
            }
            else
            {
                ITOG_COST.text = evac_ + benz_ + " Rub";
            }
            _911_itog = evac_ + benz_;
        }
        if (BENZ_TOGL.isOn == false & EVAC_TOGL.isOn & ENGINE_TOGL.isOn == false)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ITOG_COST.text = evac_ + " Руб";
            }
            else
            {
                ITOG_COST.text = evac_ + " Rub";
            }
            _911_itog = evac_;
        }
        if (BENZ_TOGL.isOn == false & EVAC_TOGL.isOn == false & ENGINE_TOGL.isOn == false)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                _911_itog = 0;
                ITOG_COST.text = "0 Руб";
            }
            else
            {
                ITOG_COST.text = "0 Rub";
            }
        }
    }

    void Update()
    {
        // SetActive(false) does not stop the rest of this Update; the button and toggle states are
        // still refreshed this frame.
        if (GAME.BLUR_UI || DPS_PATRUL.CHASE)
        {
            gameObject.SetActive(false);
        }
        // The call button is usable when evacuation or engine is on, or when fuel is on and the
        // fuel and evacuation prices sum above zero.
        if ((evac_ + benz_ > 0 & BENZ_TOGL.isOn) || EVAC_TOGL.isOn == true || ENGINE_TOGL.isOn == true)
        {
            CALL_BUTTON.GetComponent<Button>().interactable = true;
        }
        else
        {
            CALL_BUTTON.GetComponent<Button>().interactable = false;
        }
        // Locking a toggle does not change its isOn state, so a toggle already on stays counted in
        // SEL_ and CALL_.
        if (GAME.BENZIN_CURRENT > 49)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                BENZ_TOGL__COST.text = "0 Руб";
            }
            else
            {
                BENZ_TOGL__COST.text = "0 Rub";
            }
            BENZ_TOGL.interactable = false;
        }
        else
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                BENZ_TOGL__COST.text = benz_ + " Руб";
            }
            else
            {
                BENZ_TOGL__COST.text = benz_ + " Rub";
            }
            BENZ_TOGL.interactable = true;
        }
        // Engine repair is offered only while the engine level is at or below 0.5.
        if (DAMAGE_SYSTEM.ENGINE_LEVEL > 0.5f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ENGINE_TOGL_COST.text = "0 Руб";
            }
            else
            {
                ENGINE_TOGL_COST.text = "0 Rub";
            }
            ENGINE_TOGL.interactable = false;
        }
        else
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                ENGINE_TOGL_COST.text = engine_ + " Руб";
            }
            else
            {
                ENGINE_TOGL_COST.text = engine_ + " Rub";
            }
            ENGINE_TOGL.interactable = true;
        }
    }
}
