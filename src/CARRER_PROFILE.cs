/*
 * Runs the new-career setup. Enabling the object overwrites the saved career progress in
 * PlayerPrefs with starting values and shows the first of three stages. The player then picks a
 * starting balance (moving from stage 1 to stage 2) and a mode (moving from stage 2 to stage 3),
 * enters a plate number and region, and creates the profile, which hides all stages. Each choice
 * is saved at once, and the balance choices also update the static GAME.PLAYER_MONEY so other
 * screens see the new amount. The create button unlocks only after both text fields have been
 * accepted with text.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CARRER_PROFILE : MonoBehaviour
{

	public GameObject STADIA1_;
	public GameObject STADIA2_;
	public GameObject STADIA3_;

	public Button CREATE_BUTTON;

	public InputField FILED1;
	public InputField FILED2;

    public AudioClip CLICK;
    public AudioClip CREATE_CLIP;


    /// <summary>
    /// Set once the plate number and region fields have been accepted with text; nothing in this
    /// class clears them, so once both are true the create button stays unlocked.
    /// </summary>
    bool T1;
	bool T2;

    /// <summary>
    /// An empty field is ignored and leaves the default plate DEMO89 that OnEnable saved.
    /// </summary>
    public void END_NOMER()
	{

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        if (FILED1.GetComponent<InputField>().text.Length > 0)
		{
			T1 = true;
			PlayerPrefs.SetString("NOMER", FILED1.GetComponent<InputField>().text);
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Works like END_NOMER for the region; an empty field keeps the default 18.
	/// </summary>
	public void END_NOMER2()
	{

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        if (FILED2.GetComponent<InputField>().text.Length > 0)
		{
			T2 = true;
			PlayerPrefs.SetString("REGION", FILED2.GetComponent<InputField>().text);
			PlayerPrefs.Save();
		}
	}


	// Update is called once per frame
	void Update()
    {
        // This only ever turns the button on, and the & evaluates both flags.
        if (T2 == true & T1 == true)
        {
			CREATE_BUTTON.interactable = true;
        }
    }


    /// <summary>
    /// Every activation of this object wipes progress, not just the first, because each key below
    /// is overwritten and saved without checking what was stored.
    /// </summary>
    void OnEnable()
    {



        PlayerPrefs.SetInt("CURRENT_MAP", 0);

        PlayerPrefs.SetInt("TUTORIAL_2", 0);

        // Region flags and their per-region entries are reset here; the suffixes differ from
        // region to region, and only the keys listed are reset.
        PlayerPrefs.SetInt("REGION_0", 0);
        PlayerPrefs.SetInt("REGION_1", 0);
        PlayerPrefs.SetInt("REGION_2", 0);
        PlayerPrefs.SetInt("REGION_3", 0);
        PlayerPrefs.SetInt("REGION_4", 0);
        PlayerPrefs.SetInt("REGION_5", 0);

        PlayerPrefs.SetInt("REGION_0_2", 0);
        PlayerPrefs.SetInt("REGION_0_3", 0);
        PlayerPrefs.SetInt("REGION_0_4", 0);
        PlayerPrefs.SetInt("REGION_0_7", 0);
        PlayerPrefs.SetInt("REGION_0_8", 0);


        PlayerPrefs.SetInt("REGION_1_2", 0);
        PlayerPrefs.SetInt("REGION_1_3", 0);
        PlayerPrefs.SetInt("REGION_1_4", 0);
        PlayerPrefs.SetInt("REGION_1_7", 0);
        PlayerPrefs.SetInt("REGION_1_8", 0);


        PlayerPrefs.SetInt("REGION_2_2", 0);
        PlayerPrefs.SetInt("REGION_2_4", 0);
        PlayerPrefs.SetInt("REGION_2_6", 0);
        PlayerPrefs.SetInt("REGION_2_7", 0);

        PlayerPrefs.SetInt("REGION_3_1", 0);
        PlayerPrefs.SetInt("REGION_3_2", 0);
        PlayerPrefs.SetInt("REGION_3_3", 0);
        PlayerPrefs.SetInt("REGION_3_4", 0);
        PlayerPrefs.SetInt("REGION_3_5", 0);
        PlayerPrefs.SetInt("REGION_3_6", 0);
        PlayerPrefs.SetInt("REGION_3_7", 0);
        PlayerPrefs.SetInt("REGION_3_8", 0);

        PlayerPrefs.SetInt("REGION_4_2", 0);
        PlayerPrefs.SetInt("REGION_4_4", 0);
        PlayerPrefs.SetInt("REGION_4_7", 0);

        PlayerPrefs.SetInt("REGION_5_1", 0);
        PlayerPrefs.SetInt("REGION_5_2", 0);
        PlayerPrefs.SetInt("REGION_5_3", 0);
        PlayerPrefs.SetInt("REGION_5_4", 0);
        PlayerPrefs.SetInt("REGION_5_5", 0);
        PlayerPrefs.SetInt("REGION_5_6", 0);
        PlayerPrefs.SetInt("REGION_5_7", 0);

		PlayerPrefs.SetInt("COMPLETE_CARRER", 0);


        // Loop bounds are exclusive: PAZL_PART0 to PAZL_PART24 (25 keys), BOOK_0 to BOOK_16, and
        // UPG_ITEM1 to UPG_ITEM11, which starts from 1.
        for (int i = 0; i < 25; i++)
        {
            PlayerPrefs.SetInt("PAZL_PART" + i, 0);
        }

        PlayerPrefs.SetFloat("BACK_WHEELS", 0);
        PlayerPrefs.SetFloat("FRONT_WHEELS", 0);

        // CARRER is already written as 1 here, before the player finishes, so CARRER_MANAGER's
        // CARRER == 0 test fails once this object has been enabled.
        PlayerPrefs.SetInt("CARRER", 1);
        PlayerPrefs.SetInt("CURRENT_TIME", 7);

        for (int i = 0; i < 17; i++)
        {
            PlayerPrefs.SetInt("BOOK_" + i, 0);
        }

        for (int i = 1; i < 12; i++)
        {
            PlayerPrefs.SetInt("UPG_ITEM" + i, 0);
        }

        PlayerPrefs.SetInt("COMPLETE_STORY", 0);



        // Part condition levels start as fractions, for example 0.7 for the engine and 0.4 for the
        // wipers, while the integer upgrade levels below start at 0.
        PlayerPrefs.SetFloat("ENGINE_LEVEL_", 0.7f);
        PlayerPrefs.SetFloat("GEAR_LEVEL_", 0.6f);
        PlayerPrefs.SetFloat("BRAKE_LEVEL_", 0.5f);
        PlayerPrefs.SetFloat("LIGHTS_LEVEL_", 0.8f);
        PlayerPrefs.SetFloat("DVORN_LEVEL_", 0.4f);
        PlayerPrefs.SetFloat("RUL_LEVEL_", 0.8f);
        PlayerPrefs.SetFloat("KUZOV_LEVEL_", 0.5f);
        PlayerPrefs.SetFloat("HAND_BRAKE_", 1);
        PlayerPrefs.SetInt("RUST_TYPE", 1);


        PlayerPrefs.SetInt("ENGINE_LEVEL", 0);
        PlayerPrefs.SetInt("BRAKE_LEVEL", 0);
        PlayerPrefs.SetInt("CONTROL_LEVEL", 0);
        PlayerPrefs.SetInt("GEAR_LEVEL", 0);
        PlayerPrefs.SetInt("AERO_LEVEL", 0);



        PlayerPrefs.SetInt("WHEELS_TYPE", 0);

        PlayerPrefs.SetInt("FIRST_GRUZ", 0);

        PlayerPrefs.SetInt("COMPANY", 0);

        PlayerPrefs.SetInt("COMPANY_MONEY24", 0);
        PlayerPrefs.SetInt("COMPANY_MONEY_ALL", 0);
        PlayerPrefs.SetInt("COMPANY_GRUZ_ALL", 0);


        PlayerPrefs.SetString("MY_COMPANY_NAME", String.Empty);
        PlayerPrefs.SetInt("CARGO_ALL", 0);
        PlayerPrefs.SetInt("DRIVER_1", 0);
        PlayerPrefs.SetInt("ORDERS", 0);
        PlayerPrefs.SetInt("DRIVER_2", 0);
        PlayerPrefs.SetInt("DRIVER_3", 0);
        PlayerPrefs.SetInt("DRIVER_4", 0);
        PlayerPrefs.SetInt("DRIVER_5", 0);
        PlayerPrefs.SetInt("ALL_BOOK", 0);
        PlayerPrefs.SetInt("MAXIMUM_UPGRADE", 0);
        PlayerPrefs.SetInt("COMPLETE_CARRER", 0);



        PlayerPrefs.SetString("DRIVER_1_NAME", String.Empty);
        PlayerPrefs.SetString("DRIVER_2_NAME", String.Empty);
        PlayerPrefs.SetString("DRIVER_3_NAME", String.Empty);
        PlayerPrefs.SetString("DRIVER_4_NAME", String.Empty);
        PlayerPrefs.SetString("DRIVER_5_NAME", String.Empty);

        PlayerPrefs.SetInt("DRIVER_1_XP", 0);
        PlayerPrefs.SetInt("DRIVER_2_XP", 0);
        PlayerPrefs.SetInt("DRIVER_3_XP", 0);
        PlayerPrefs.SetInt("DRIVER_4_XP", 0);
        PlayerPrefs.SetInt("DRIVER_5_XP", 0);


        PlayerPrefs.SetInt("DRIVER_1_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_2_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_3_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_4_MONEY", 0);
        PlayerPrefs.SetInt("DRIVER_5_MONEY", 0);


        // Starts at -1, outside the 0 to 29 range of the SKIN keys reset below.
        PlayerPrefs.SetInt("CURRENT_SKIN", -1);

        PlayerPrefs.SetInt("HORN", 0);


        // Resets ZADANIE_0 to ZADANIE_30; with ZADANIE_0 at 0, CARRER_MANAGER keeps the fuel and
        // repair offers hidden.
        for (int i = 0; i < 31; i++)
        {
            PlayerPrefs.SetInt("ZADANIE_" + i, 0);
        }


        // HOUSE_ and HOUSE_ARENDA keys run from 1 to 9, SKIN keys from 0 to 29 and ITEM_ keys from
        // 0 to 22.
        for (int i = 1; i < 10; i++)
        {
            PlayerPrefs.SetInt("HOUSE_" + i, 0);
        }
        for (int i = 1; i < 10; i++)
        {
            PlayerPrefs.SetInt("HOUSE_ARENDA" + i, 0);
        }
        for (int i = 0; i < 30; i++)
        {
            PlayerPrefs.SetInt("SKIN" + i, 0);
        }
        for (int i = 0; i < 23; i++)
        {
            PlayerPrefs.SetInt("ITEM_" + i, 0);
        }

        PlayerPrefs.SetInt("GARAGE_DESIGN", 0);

        PlayerPrefs.SetInt("RACIA_INCOMING", 1);

        PlayerPrefs.SetFloat("PLAYER_RUST", 1);
        PlayerPrefs.SetFloat("POLIROVKA", 0);
        PlayerPrefs.SetInt("POLIROVKA_TYPE", 0);
        
        PlayerPrefs.SetFloat("ANTIDIRT", 0);


        PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 1);
        PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 1);
        PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0);

        // Default plate and region, replaced when END_NOMER or END_NOMER2 accepts text, since
        // those run after this reset.
        PlayerPrefs.SetString("NOMER", "DEMO89");
        PlayerPrefs.SetString("REGION", "18");

        // Default paint colour, the same value that CARRER_MANAGER.CLOSE_GARAGE writes to the car
        // material.
        PlayerPrefs.SetFloat("R_COLOR", 0f);
        PlayerPrefs.SetFloat("G_COLOR", 0.68f);
        PlayerPrefs.SetFloat("B_COLOR", 1f);
        PlayerPrefs.SetFloat("A_COLOR", 1f);
        PlayerPrefs.SetInt("PLAYER_XP_ECO", 0);
        PlayerPrefs.SetInt("PLAYER_XP_STAMINA", 0);
        PlayerPrefs.SetInt("PLAYER_XP_ELOQ", 0);
        PlayerPrefs.SetInt("PLAYER_XP_LIDER", 0);
        PlayerPrefs.SetInt("PLAYER_XP_ANTIC", 0);
        PlayerPrefs.SetFloat("PLAYER_SLEEP", 1f);
        PlayerPrefs.SetInt("PLAYER_LEVEL", 0);
		// Starting balance of 2500, which one of the balance choices replaces in stage 1.
		PlayerPrefs.SetInt("PLAYER_MONEY", 2500);
		PlayerPrefs.SetFloat("PLAYER_XP", 0f);
        PlayerPrefs.SetInt("LICENSE", 0);
        PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", 0);
        PlayerPrefs.SetInt("PLAYER_POINTS", 0);
        // Current fuel starts equal to the total, both at 175.
        PlayerPrefs.SetInt("BENZIN_ALL", 175);
        PlayerPrefs.SetInt("BENZIN_CURRENT", 175);
        PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", 0);
        PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", 0);
        PlayerPrefs.SetInt("DTP_ALL", 0);
        PlayerPrefs.SetInt("RESPECT", 5);
        // Saves every value above in one write before the first stage shows.
        PlayerPrefs.Save();

        STADIA1_.SetActive(true);
        STADIA2_.SetActive(false);
        STADIA3_.SetActive(false);

    }

    /// <summary>
    /// The three balance choices differ only in the amount saved: 10000, 5000 or -10000. Each reads
    /// the value back into GAME.PLAYER_MONEY, so CARRER_MANAGER's label shows it, in red for the
    /// negative one.
    /// </summary>
    public void LOW_BALANS()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        STADIA1_.SetActive(false);
        STADIA2_.SetActive(true);
        STADIA3_.SetActive(false);

        PlayerPrefs.SetInt("PLAYER_MONEY", 10000);

        PlayerPrefs.Save();

        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");

    }
    public void MED_BALANS()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        STADIA1_.SetActive(false);
        STADIA2_.SetActive(true);
        STADIA3_.SetActive(false);

        PlayerPrefs.SetInt("PLAYER_MONEY", 5000);
        PlayerPrefs.Save();
        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");

    }
    public void HIGH_BALANS()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        STADIA1_.SetActive(false);
        STADIA2_.SetActive(true);
        STADIA3_.SetActive(false);
        PlayerPrefs.SetInt("PLAYER_MONEY", -10000);
        PlayerPrefs.Save();
        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");
    }

    /// <summary>
    /// ARCADE saves CARRER_MODE 1 and SIMULATOR saves 0; both move on to the third stage.
    /// </summary>
    public void ARCADE()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        STADIA1_.SetActive(false);
        STADIA2_.SetActive(false);
        STADIA3_.SetActive(true);

        PlayerPrefs.SetInt("CARRER_MODE", 1);
		PlayerPrefs.Save();

	}
	public void SIMULATOR()
	{

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        STADIA1_.SetActive(false);
		STADIA2_.SetActive(false);
		STADIA3_.SetActive(true);

		PlayerPrefs.SetInt("CARRER_MODE", 0);
		PlayerPrefs.Save();

	}



	/// <summary>
	/// Hides all three stages; CARRER is already 1 from OnEnable, so writing it again only repeats
	/// that flag.
	/// </summary>
	public void CREATE_PROFILE()
	{

        AudioSource.PlayClipAtPoint(CREATE_CLIP, Camera.main.transform.position);

        STADIA1_.SetActive(false);
		STADIA2_.SetActive(false);
		STADIA3_.SetActive(false);

        PlayerPrefs.SetInt("CARRER", 1);
		PlayerPrefs.Save();

	}
}
