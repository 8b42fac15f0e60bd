/*
 * Drives the career menu screen. It swaps the main career panel for sub-panels (bonus, fuel,
 * repair, targets, completion, design and garage) and blurs the view while one of them is open. It
 * reads PlayerPrefs to decide which buttons and offers show. OnEnable, which CHECK_CONTINUE can
 * also trigger, sets up the starting layout. Update then re-applies the hiding rules every frame
 * and redraws the money label from the static GAME.PLAYER_MONEY, which other scripts change. Panel
 * methods come in pairs, and each close method undoes what its open method did.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CARRER_MANAGER : MonoBehaviour
{

    public GameObject PREMIUM;
    public GameObject GET_BONUS;
    public GameObject GET_FUEL;
    public GameObject GET_REMONT;
    public GameObject MONEY;
    public GameObject FUEL;
    public GameObject REMONT;


    public AudioClip CLICK;
    public ColorPicker CP;

    public Texture STANDART_TEXTURE;
    public Texture GLOSS;
    public Texture METTALIC;
    public Texture CHROME;

    public Text PLAYER_MONEY;

    float R;
    float G;
    float B;
    float A;

    public GameObject CAM1;
    public GameObject CAM2;
    public GameObject MAIN_BACKGROUND;
    public GameObject GARAGE_BACKGROUND;
    public GameObject GARAGE_UI;
    public GameObject CARRER_UI;
    public GameObject DESIGN_UI;
    public GameObject TARGETS_UI;
    public GameObject COMPLETE_UI;
    public GameObject INFO_BOX;
    public GameObject CONTINUE_BUTTON;
    public GameObject DESIGN_BUTTON;
    public GameObject TARGETS_BUTTON;
    public GameObject GARAGE_BUTTON;
    public GameObject CONTINUE_BUTTON1;
    public GameObject CONTINUE_BUTTON2;
    public GameObject NEW_GAME_BUTTON;

    public Material RUST_KUZOV;
    public Material DIRT_MAT_WHEEL;
    public Material DIRT_MAT_ZIL;

    public Material ZIL_COLOR;
    public Material ZIL_SKIN;

    public UnityStandardAssets.ImageEffects.BlurOptimized BLUR;
    public UnityStandardAssets.ImageEffects.BlurOptimized BLUR2;

    public static int BONUS_TYPE;

    /// <summary>
    /// Re-runs the OnEnable setup on demand, so the buttons and money label refresh without
    /// disabling and re-enabling the object.
    /// </summary>
    public void CHECK_CONTINUE()
    {
        OnEnable();

    }


    /// <summary>
    /// Each open method plays the click, shows its panel in place of the career panel and turns
    /// both blur effects on; the matching cancel or close method reverses all three steps.
    /// </summary>
    public void BONUS_OPEN()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        GET_BONUS.SetActive(true);
        CARRER_UI.SetActive(false);

        BLUR.enabled = true;
        BLUR2.enabled = true;

    }
    public void CANCEL_BONUS()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        GET_BONUS.SetActive(false);
        CARRER_UI.SetActive(true);

        BLUR.enabled = false;
        BLUR2.enabled = false;

    }

    public void FUEL_OPEN()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        GET_FUEL.SetActive(true);
        CARRER_UI.SetActive(false);

        BLUR.enabled = true;
        BLUR2.enabled = true;

    }
    public void CANCEL_FUEL()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        GET_FUEL.SetActive(false);
        CARRER_UI.SetActive(true);

        BLUR.enabled = false;
        BLUR2.enabled = false;

    }

    public void REMONT_OPEN()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        GET_REMONT.SetActive(true);
        CARRER_UI.SetActive(false);

        BLUR.enabled = true;
        BLUR2.enabled = true;

    }
    public void CANCEL_REMONT()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        GET_REMONT.SetActive(false);
        CARRER_UI.SetActive(true);

        BLUR.enabled = false;
        BLUR2.enabled = false;

    }


   void OnEnable()
   {

        bool IT_TRUE = true;

        // Holds the current weekday name, such as "Monday"; a stored DATE that differs from it
        // lets the money offer appear.
        string CHECK_DATE = string.Empty + DateTime.Now.DayOfWeek;

        // The non-short-circuit & evaluates every operand. The garage button state read here is
        // the one left from before, because the block below may switch it on or off afterwards.
        if(PlayerPrefs.GetString("DATE") != CHECK_DATE & GARAGE_BUTTON.activeInHierarchy == IT_TRUE & !MENU_MANAGER.PREMIUM_VERSION)
		{
            MONEY.SetActive(true);
		}



        // Reloads the balance from the save so the static copy matches it before the label is
        // built; for example, a stored 2500 shows as "2500 Rub" when the language is not Russian.
        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";
        }
        else
        {
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";
        }




        // A save without CARRER or without FIRST_LAUNCH gets the new-game layout: the extra
        // continue button shows, the new-game button moves left, and the continue, design, garage
        // and targets buttons hide.
        if (PlayerPrefs.GetInt("CARRER") == 0 || PlayerPrefs.GetInt("FIRST_LAUNCH") == 0)
        {
            CONTINUE_BUTTON2.SetActive(true);
            NEW_GAME_BUTTON.transform.localPosition = new Vector2(-777.32f, -545.3f);
            INFO_BOX.SetActive(false);
            CONTINUE_BUTTON1.SetActive(false);
            CONTINUE_BUTTON.SetActive(false);
            DESIGN_BUTTON.SetActive(false);
            GARAGE_BUTTON.SetActive(false);
            TARGETS_BUTTON.SetActive(false);
        }
        else
        {
            NEW_GAME_BUTTON.transform.localPosition = new Vector2(-419.9f, -545.3f);
            DESIGN_BUTTON.SetActive(true);
            GARAGE_BUTTON.SetActive(true);
            TARGETS_BUTTON.SetActive(true);
            CONTINUE_BUTTON2.SetActive(false);
            INFO_BOX.SetActive(true);
            CONTINUE_BUTTON1.SetActive(true);
            CONTINUE_BUTTON.SetActive(true);
        }


        // Sets rust, dirt and skin colours on the shared materials to full transparency and drops
        // the skin texture, so the menu car starts plain.
        RUST_KUZOV.color = new Color(0, 0, 0, 0);
        DIRT_MAT_WHEEL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_ZIL.color = new Color(0, 0, 0, 0);

        ZIL_SKIN.mainTexture = null;
        ZIL_SKIN.color = new Color(0, 0, 0, 0);

        // While ZADANIE_0 is still 0, the fuel and repair offers are hidden.
        if (PlayerPrefs.GetInt("ZADANIE_0") == 0)
        {
            FUEL.SetActive(false);
            REMONT.SetActive(false);
        }

        // Runs after the weekday check above, so a save without a career overrides that earlier
        // activation and keeps the money offer hidden.
        if (PlayerPrefs.GetInt("CARRER") == 0)
        {
            MONEY.SetActive(false);
        }

   }


    /// <summary>
    /// Re-applies the visibility rules every frame, so offers hidden here stay hidden even if a
    /// panel method or another script turns them on.
    /// </summary>
    void Update()
    {

        bool IT_TRUE = true;

        if (MENU_MANAGER.PREMIUM_VERSION)
        {
            MONEY.SetActive(false);
            FUEL.SetActive(false);
            REMONT.SetActive(false);
        }

        if (PlayerPrefs.GetInt("CARRER") == 0)
        {
            FUEL.SetActive(false);
            REMONT.SetActive(false);
        }

        if (PlayerPrefs.GetInt("ZADANIE_0") == 0)
        {
            REMONT.SetActive(false);
        }

        // In the premium version the PREMIUM object shows except while the garage UI is active;
        // outside premium this leaves PREMIUM as it is.
        if(GARAGE_UI.activeInHierarchy == IT_TRUE & MENU_MANAGER.PREMIUM_VERSION == IT_TRUE)
		{
            PREMIUM.SetActive(false);
        }
        else if(MENU_MANAGER.PREMIUM_VERSION)
		{
            PREMIUM.SetActive(true);
		}


        // Rebuilt every frame from GAME.PLAYER_MONEY, so changes made by other scripts appear
        // without calling OnEnable.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";
        }
        else
        {
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";
        }


        // A negative balance, such as the -10000 set by CARRER_PROFILE.HIGH_BALANS, turns the
        // label red; zero or more is white.
        if (GAME.PLAYER_MONEY < 0)
        {
            PLAYER_MONEY.color = new Color(1, 0, 0, 1);
        }
        else
        {
            PLAYER_MONEY.color = new Color(1, 1, 1, 1);
        }

    }


    /// <summary>
    /// Clears TARGETS_.COKMPLETE so the completion panel does not reappear the next time
    /// CLOSE_TARGETS runs.
    /// </summary>
    public void CLOSE_COMPLETE() {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        COMPLETE_UI.SetActive(false);
        TARGETS_.COKMPLETE = false;

        CARRER_UI.SetActive(true);

        BLUR.enabled = false;
        BLUR2.enabled = false;

    }

    public void OPEN_TARGETS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        TARGETS_UI.SetActive(true);
        CARRER_UI.SetActive(false);

        BLUR.enabled = true;
        BLUR2.enabled = true;
    }
    public void CLOSE_TARGETS()
    {
        
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        TARGETS_UI.SetActive(false);
        CARRER_UI.SetActive(true);

        BLUR.enabled = false;
        BLUR2.enabled = false;

        // When targets report completion, the completion panel immediately replaces the career
        // panel and blur goes back on, partly undoing the steps above.
        if(TARGETS_.COKMPLETE == true)
        {

            COMPLETE_UI.SetActive(true);
            CARRER_UI.SetActive(false);

            BLUR.enabled = true;
            BLUR2.enabled = true;
        }
    }

    public void OPEN_DESIGN()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        DESIGN_UI.SetActive(true);
        CARRER_UI.SetActive(false);

        BLUR.enabled = true;
        BLUR2.enabled = true;

    }
    public void CLOSE_DESIGN()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        DESIGN_UI.SetActive(false);
        CARRER_UI.SetActive(true);

        BLUR.enabled = false;
        BLUR2.enabled = false;

    }

    /// <summary>
    /// Restores the shared car materials to the default paint (0, 0.68, 1, 1) with the GLOSS
    /// cubemap. These are the same values CARRER_PROFILE saves as R_COLOR to A_COLOR. The method
    /// then swaps the garage scene back to the main menu.
    /// </summary>
    public void CLOSE_GARAGE() {

        RUST_KUZOV.color = new Color(0, 0, 0, 0);
        DIRT_MAT_WHEEL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_ZIL.color = new Color(0, 0, 0, 0);

        ZIL_COLOR.SetColor("_ReflectColor", new Color(0, 0.68f, 255f / 255f, 1));
        ZIL_COLOR.color = new Color(0, 0.68f, 255f / 255f, 1);
        ZIL_COLOR.SetTexture("_Cube", GLOSS);

        ZIL_SKIN.mainTexture = null;
        ZIL_SKIN.color = new Color(0, 0, 0, 0);

        CAM1.SetActive(true);
        CAM2.SetActive(true);

        MAIN_BACKGROUND.SetActive(true);
        GARAGE_BACKGROUND.SetActive(false);
        GARAGE_UI.SetActive(false);
        CARRER_UI.SetActive(true);
        // Turning the picker on and then off makes Unity run its OnEnable and then OnDisable
        // callbacks, if it defines them, and leaves it disabled; OPEN_GARAGE does the reverse and
        // leaves it enabled.
        CP.enabled = true;
        CP.enabled = false;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

    }

    /// <summary>
    /// Mirrors CLOSE_GARAGE: hides both cameras and the main background, and shows the garage
    /// background and UI in place of the career panel.
    /// </summary>
    public void OPEN_GARAGE()
    {

        CAM1.SetActive(false);
        CAM2.SetActive(false);

        MAIN_BACKGROUND.SetActive(false);
        GARAGE_BACKGROUND.SetActive(true);
        GARAGE_UI.SetActive(true);
        CARRER_UI.SetActive(false);
        CP.enabled = false;
        CP.enabled = true;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);


    }

}
