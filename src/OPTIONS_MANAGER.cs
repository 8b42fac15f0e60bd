/*
 * Runs an options menu made of panels of buttons, where the button for the active choice is drawn
 * in a highlight colour and the others are dimmed. Each setter writes one PlayerPrefs key, saves
 * at once and recolours its group. Some setters also apply the choice straight away: quality
 * level, filtering, frame pacing, resolution, camera effects, shadow objects, controller mode and
 * volume. OnEnable does the reverse: it reads the same keys back and repaints each group, so the
 * integer codes a setter writes must be among those OnEnable tests. Update polls for a gamepad
 * every 50 frames, and two reset routines rewrite whole sets of keys before the app quits.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Every public field is set in the Inspector. OnEnable dereferences most of them through
/// GetComponent with no null checks, so one missing reference throws and stops the rest of OnEnable
/// from repainting.
/// </summary>
public class OPTIONS_MANAGER : MonoBehaviour {
    /// <summary>
    /// The three camera objects must each carry both a UBSimplesNoisePE and a CC_Vintage component.
    /// The noise and vintage setters call GetComponent on all three and set enabled directly, so a
    /// missing component throws partway through the toggle.
    /// </summary>
    public GameObject CAM1;
    public GameObject CAM2;
    public GameObject CAM3;

    /// <summary>
    /// Played by nearly every button handler through AudioSource.PlayClipAtPoint at Camera.main's
    /// position. This needs a camera tagged MainCamera in the scene, or Camera.main is null and the
    /// handler throws before it does any work.
    /// </summary>
    public AudioClip CLICK;
    /// <summary>
    /// Confirmation panels for the two resets. Each is shown in place of the MISC panel and hidden
    /// again on cancel or confirm.
    /// </summary>
    public GameObject DELETE_ALL_SETTING;
    public GameObject DELETE_ALL_SAVES;
    public GameObject BLOOM;
    public GameObject BLOOM2;
    /// <summary>
    /// MAIN is the root menu. VIDEO, AUDIO, CONTROLS and MISC are subpanels that open in its place,
    /// and OnEnable returns the menu to MAIN with all four subpanels hidden.
    /// </summary>
    public GameObject MAIN;
    public GameObject VIDEO;
    public GameObject AUDIO;
    public GameObject CONTROLS;
    public GameObject MISC;
    /// <summary>
    /// Selection is shown only by each Image's colour: lime (0.5, 0.9, 0, 0.85) marks the active
    /// choice and translucent black (0, 0, 0, 0.4) marks the rest. The graphics, video, texture,
    /// distance, terrain, filter and on/off groups all use this pair.
    /// </summary>
    public GameObject GRAPHICS_PROFILE_LOW;
    public GameObject GRAPHICS_PROFILE_MED;
    public GameObject GRAPHICS_PROFILE_HIGH;
    /// <summary>
    /// The five buttons map to RESOLUTION values 60, 70, 80, 90 and 100, which are percentages of
    /// the stored screen size.
    /// </summary>
    public GameObject VIDEO_QUALITY_60;
    public GameObject VIDEO_QUALITY_70;
    public GameObject VIDEO_QUALITY_80;
    public GameObject VIDEO_QUALITY_90;
    public GameObject VIDEO_QUALITY_100;
    public GameObject TEXTURE_QUALITY_LOW;
    public GameObject TEXTURE_QUALITY_MED;
    public GameObject TEXTURE_QUALITY_HIGH;
    /// <summary>
    /// View distance and terrain each have four levels, stored as 0 to 3 under VIEW_DISTANCE and
    /// TERRAIN.
    /// </summary>
    public GameObject VIEW_DISTANCE_LOW;
    public GameObject VIEW_DISTANCE_MED;
    public GameObject VIEW_DISTANCE_HIGH;
    public GameObject VIEW_DISTANCE_ULTRA;
    public GameObject TERRAIN_LOW;
    public GameObject TERRAIN_MED;
    public GameObject TERRAIN_HIGH;
    public GameObject TERRAIN_ULTRA;
    public GameObject FILTER_LOW;
    public GameObject FILTER_MED;
    public GameObject FILTER_HIGH;
    /// <summary>
    /// SHADOW_OFF and SHADOW_ON are the two buttons. SHADOW and SHADOW2 are scene objects that the
    /// shadow setters switch on and off together.
    /// </summary>
    public GameObject SHADOW_OFF;
    public GameObject SHADOW_ON;
    public GameObject SHADOW;
    public GameObject SHADOW2;
    public GameObject VINTAGE_OFF;
    public GameObject VINTAGE_ON;
    public GameObject TRAFFIC_LOW;
    public GameObject TRAFFIC_MED;
    public GameObject TRAFFIC_HIGH;
    public GameObject ANIMALS_OFF;
    public GameObject ANIMALS_ON;
    public GameObject CITIZEN_OFF;
    public GameObject CITIZEN_ON;
    public GameObject PEDESTR_OFF;
    public GameObject PEDESTR_ON;
    public GameObject LIGHT_LOW;
    public GameObject LIGHT_HIGH;

    /// <summary>
    /// The volume sliders work on a 0-100 scale, while the keys hold a hundredth of that value. For
    /// example, a stored 0.1 shows as 10.
    /// </summary>
    public Slider MASTER_VOLUME_;
    public Slider RADIO_VOLUME_;
    public Slider ENGINE_VOLUME_;

    /// <summary>
    /// Buttons for control modes 0 to 3. The active one is pure green (0, 1, 0, 1) and the others
    /// near-opaque white. The fourth is the gamepad mode, and its label text reports whether a
    /// gamepad is connected.
    /// </summary>
    public Button CONTROL_1_BUT;
    public Button CONTROL_2_BUT;
    public Button CONTROL_3_BUT;
    public Button CONTROL_4_BUT;
    public Text CONTROL_4_BUT_TXT;

    /// <summary>
    /// The sensitivity sliders work on a 0-10 scale, while the CONTROL_SPEED and ACS_SPEED keys
    /// hold a tenth of that value.
    /// </summary>
    public Slider SPEED_CONTROL_;
    public Slider ACS_SPEED_;

    /// <summary>
    /// Cruise-speed buttons, highlighted with their own colours: green (0, 0.8, 0, 0.9) when active
    /// and grey (0.3, 0.3, 0.3, 0.6) otherwise.
    /// </summary>
    public Button CC_60KM;
    public Button CC_80KM;
    public Button CC_100KM;

    public GameObject LANGUAGE_RUS;
    public GameObject LANGUAGE_ENG;

    public GameObject VIBRATE_OFF;
    public GameObject VIBRATE_ON;
    public GameObject HINTS_OFF;
    public GameObject HINTS_ON;

    public GameObject RAIN_LOW;
    public GameObject RAIN_MED;
    public GameObject RAIN_HIGH;
    public GameObject TIME_LOW;
    public GameObject TIME_MED;
    public GameObject TIME_HIGH;
    public GameObject EVENTS_LOW;
    public GameObject EVENTS_MED;
    public GameObject EVENTS_HIGH;
    public GameObject NOISE_OFF;
    public GameObject NOISE_ON;
    /// <summary>
    /// START_POSITION uses three codes: 0 for OFF, 1 for ON and 2 for NORMAL.
    /// </summary>
    public GameObject POSITION_OFF;
    public GameObject POSITION_ON;
    public GameObject POSITION_NORMAL;
    /// <summary>
    /// The GEAR key is inverted against the button names: 1 highlights GEAR_OFF and 0 highlights
    /// GEAR_ON.
    /// </summary>
    public GameObject GEAR_OFF;
    public GameObject GEAR_ON;

    public GameObject LEAVES_OFF;
    public GameObject LEAVES_ON;

    public GameObject WEATHER_OFF;
    public GameObject WEATHER_ON;

    public GameObject HANDS_OFF;
    public GameObject HANDS_ON;

    public GameObject KUZOV_OFF;
    public GameObject KUZOV_ON;

    /// <summary>
    /// These buttons drive the WAYPOINT_ key, which is also inverted: 1 highlights METKA_OFF and 0
    /// highlights METKA_ON.
    /// </summary>
    public GameObject METKA_OFF;
    public GameObject METKA_ON;

    public GameObject BLOOM_OFF;
    public GameObject BLOOM_ON;


    /// <summary>
    /// Resets every progress key to its starting value and saves; the confirm button then quits the
    /// app, and MENU_MANAGER runs it on the first launch. Settings keys
    /// are not touched here, except BLOOM, BACK_WHEELS and FRONT_WHEELS, which the settings reset
    /// also writes. Some keys, such as CURRENT_MAP and CARGO_ALL, are written twice with the same
    /// value.
    /// </summary>
    public void DELETE_ALL_SAVES_()
    {
        PlayerPrefs.SetInt("BLOOM", 0);

        PlayerPrefs.SetInt("CURRENT_MAP", 0);

        PlayerPrefs.SetInt("TUTORIAL_2", 0);

        // Region keys are listed by hand rather than generated, and only the index pairs named
        // here are reset. Any region key not in this list keeps its old value.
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

        // CURRENT_MAP is written again with the same 0, so this second write does not change the
        // result.
        PlayerPrefs.SetInt("CURRENT_MAP", 0);

        PlayerPrefs.SetInt("CARRER_MODE", 0);

        PlayerPrefs.SetInt("CARRER", 0);
        // Zeroes BOOK_0 through BOOK_16, which is 17 keys, since the loop runs while a is less
        // than 17.
        for (int a = 0; a < 17; a++)
        {
            PlayerPrefs.SetInt("BOOK_" + a, 0);
        }
        // This loop starts at 1, so it resets UPG_ITEM1 through UPG_ITEM11 and never touches an
        // UPG_ITEM0 key.
        for (int up_i = 1; up_i < 12; up_i++)
        {
            PlayerPrefs.SetInt("UPG_ITEM" + up_i, 0);
        }
        PlayerPrefs.SetInt("GARAGE_DESIGN", 0);

        // Each of the five event kinds has three season keys, and each is set back to 0.
        PlayerPrefs.SetInt("PARKING_SEASON_1", 0);
        PlayerPrefs.SetInt("PARKING_SEASON_2", 0);
        PlayerPrefs.SetInt("PARKING_SEASON_3", 0);

        PlayerPrefs.SetInt("RALLY_SEASON_1", 0);
        PlayerPrefs.SetInt("RALLY_SEASON_2", 0);
        PlayerPrefs.SetInt("RALLY_SEASON_3", 0);

        PlayerPrefs.SetInt("RACING_SEASON_1", 0);
        PlayerPrefs.SetInt("RACING_SEASON_2", 0);
        PlayerPrefs.SetInt("RACING_SEASON_3", 0);

        PlayerPrefs.SetInt("HILL_SEASON_1", 0);
        PlayerPrefs.SetInt("HILL_SEASON_2", 0);
        PlayerPrefs.SetInt("HILL_SEASON_3", 0);

        PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 0);
        PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 0);
        PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 0);

        // Clears 64 parking record slots, PARKING_REC0 to PARKING_REC63.
        for (int P_R = 0; P_R < 64; P_R++)
        {
            PlayerPrefs.SetInt("PARKING_REC" + P_R, 0);
        }

        // First locks all 64 parking slots with 0. The three writes below then reopen slots 0, 21
        // and 42. The order matters: if the loop ran after those writes, it would lock them again.
        for (int P = 0; P < 64; P++)
        {
            PlayerPrefs.SetInt("PARKING" + P, 0);
        }

        PlayerPrefs.SetInt("PARKING0", 1);
        PlayerPrefs.SetInt("PARKING21", 1);
        PlayerPrefs.SetInt("PARKING42", 1);

        for (int PM = 0; PM < 64; PM++)
        {
            // Every parking medal slot is reset to 4, not 0, so the starting medal code here is 4.
            PlayerPrefs.SetInt("PARKING_MEDAL" + PM, 4);
        }

        // Same lock-then-reopen pattern as parking: TRAFFIC0 to TRAFFIC63 become 0, then TRAFFIC0,
        // TRAFFIC21 and TRAFFIC42 are set to 1.
        for (int P_Tr = 0; P_Tr < 64; P_Tr++)
        {
            PlayerPrefs.SetInt("TRAFFIC" + P_Tr, 0);
        }

        PlayerPrefs.SetInt("TRAFFIC0", 1);
        PlayerPrefs.SetInt("TRAFFIC21", 1);
        PlayerPrefs.SetInt("TRAFFIC42", 1);

        // Resets 25 puzzle part flags, PAZL_PART0 to PAZL_PART24.
        for (int PP = 0; PP < 25; PP++)
        {
            PlayerPrefs.SetInt("PAZL_PART" + PP, 0);
        }

        // Racing follows the same pattern: 64 slots locked, then 0, 21 and 42 reopened. The medal
        // loop below also uses 4 as its reset code.
        for (int R = 0; R < 64; R++)
        {
            PlayerPrefs.SetInt("RACING" + R, 0);
        }

        PlayerPrefs.SetInt("RACING0", 1);
        PlayerPrefs.SetInt("RACING21", 1);
        PlayerPrefs.SetInt("RACING42", 1);

        for (int RM = 0; RM < 64; RM++)
        {
            PlayerPrefs.SetInt("RACING_MEDAL" + RM, 4);
        }

        // Hill uses 68 slots rather than 64, and its reopened slots are 0, 22 and 44. Anyone
        // changing slot counts must keep these indices in step with the loop bound.
        for (int Hill = 0; Hill < 68; Hill++)
        {
            PlayerPrefs.SetInt("HILL" + Hill, 0);
        }

        PlayerPrefs.SetInt("HILL0", 1);
        PlayerPrefs.SetInt("HILL22", 1);
        PlayerPrefs.SetInt("HILL44", 1);

        // Rally repeats the 64-slot pattern with slots 0, 21 and 42 reopened, and its medals are
        // reset to 4.
        for (int Ra = 0; Ra < 64; Ra++)
        {
            PlayerPrefs.SetInt("RALLY" + Ra, 0);
        }

        PlayerPrefs.SetInt("RALLY0", 1);
        PlayerPrefs.SetInt("RALLY21", 1);
        PlayerPrefs.SetInt("RALLY42", 1);

        for (int RaM = 0; RaM < 64; RaM++)
        {
            PlayerPrefs.SetInt("RALLY_MEDAL" + RaM, 4);
        }

        // Starting condition levels are stored as floats in the 0-1 range, with a different value
        // per part. These keys end in an underscore and are separate from the integer upgrade keys
        // of the same base name below.
        PlayerPrefs.SetFloat("ENGINE_LEVEL_", 0.7f);
        PlayerPrefs.SetFloat("GEAR_LEVEL_", 0.6f);
        PlayerPrefs.SetFloat("BRAKE_LEVEL_", 0.5f);
        PlayerPrefs.SetFloat("LIGHTS_LEVEL_", 0.8f);
        PlayerPrefs.SetFloat("DVORN_LEVEL_", 0.4f);
        PlayerPrefs.SetFloat("RUL_LEVEL_", 0.8f);
        PlayerPrefs.SetFloat("KUZOV_LEVEL_", 0.5f);
        PlayerPrefs.SetFloat("HAND_BRAKE_", 1f);

        // Integer upgrade tiers all start at 0, and so do the first-cargo flag and the wheel type.
        PlayerPrefs.SetInt("ENGINE_LEVEL", 0);
        PlayerPrefs.SetInt("BRAKE_LEVEL", 0);
        PlayerPrefs.SetInt("CONTROL_LEVEL", 0);
        PlayerPrefs.SetInt("GEAR_LEVEL", 0);
        PlayerPrefs.SetInt("AERO_LEVEL", 0);
        PlayerPrefs.SetInt("WHEELS_TYPE", 0);
        PlayerPrefs.SetInt("FIRST_GRUZ", 0);

        // Company progress is cleared: its counters go to 0 and the stored name becomes an empty
        // string.
        PlayerPrefs.SetInt("COMPANY", 0);
        PlayerPrefs.SetInt("COMPANY_MONEY24", 0);
        PlayerPrefs.SetInt("COMPANY_MONEY_ALL", 0);
        PlayerPrefs.SetInt("COMPANY_GRUZ_ALL", 0);
        PlayerPrefs.SetString("MY_COMPANY_NAME", "");

        // Five driver slots, each with a flag, a name, an XP value and a money value. The four
        // groups below reset every field for slots 1 to 5.
        PlayerPrefs.SetInt("DRIVER_1", 0);
        PlayerPrefs.SetInt("DRIVER_2", 0);
        PlayerPrefs.SetInt("DRIVER_3", 0);
        PlayerPrefs.SetInt("DRIVER_4", 0);
        PlayerPrefs.SetInt("DRIVER_5", 0);
        PlayerPrefs.SetInt("HORN", 0);
        PlayerPrefs.SetInt("CARGO_ALL", 0);

        PlayerPrefs.SetString("DRIVER_1_NAME", "");
        PlayerPrefs.SetString("DRIVER_2_NAME", "");
        PlayerPrefs.SetString("DRIVER_3_NAME", "");
        PlayerPrefs.SetString("DRIVER_4_NAME", "");
        PlayerPrefs.SetString("DRIVER_5_NAME", "");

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

        // Uses -1 rather than 0 for the current skin, so the reset state is distinct from skin
        // index 0.
        PlayerPrefs.SetInt("CURRENT_SKIN", -1);

        // The loop covers ZADANIE_0 to ZADANIE_30, and the explicit lines after it cover 31 to 38,
        // so task keys 0 to 38 all end at 0.
        for (int Z_0 = 0; Z_0 < 31; Z_0++)
        {
            PlayerPrefs.SetInt("ZADANIE_" + Z_0, 0);
        }

        PlayerPrefs.SetInt("ZADANIE_31", 0);
        PlayerPrefs.SetInt("ZADANIE_32", 0);
        PlayerPrefs.SetInt("ZADANIE_33", 0);
        PlayerPrefs.SetInt("ZADANIE_34", 0);
        PlayerPrefs.SetInt("ZADANIE_35", 0);
        PlayerPrefs.SetInt("ZADANIE_36", 0);
        PlayerPrefs.SetInt("ZADANIE_37", 0);
        PlayerPrefs.SetInt("ZADANIE_38", 0);

        // Both house loops start at 1 and stop before 10, so they reset keys 1 through 9 only.
        for (int h = 1; h < 10; h++)
        {
            PlayerPrefs.SetInt("HOUSE_" + h, 0);
        }

        for (int ha = 1; ha < 10; ha++)
        {
            PlayerPrefs.SetInt("HOUSE_ARENDA" + ha, 0);
        }

        // Resets 30 skin ownership flags, SKIN0 to SKIN29, and 23 item flags, ITEM_0 to ITEM_22.
        for (int i_skin = 0; i_skin < 30; i_skin++)
        {
            PlayerPrefs.SetInt("SKIN" + i_skin, 0);
        }

        for (int item_i = 0; item_i < 23; item_i++)
        {
            PlayerPrefs.SetInt("ITEM_" + item_i, 0);
        }

        PlayerPrefs.SetFloat("BACK_WHEELS", 0);
        PlayerPrefs.SetFloat("FRONT_WHEELS", 0);

        PlayerPrefs.SetInt("COMPLETE_STORY", 0);

        // Appearance values are mostly in the 0-1 range. Rust and the main and wheel dirt start at
        // 1, while polish, anti-dirt and body dirt start at 0.
        PlayerPrefs.SetFloat("PLAYER_RUST", 1);
        PlayerPrefs.SetFloat("POLIROVKA", 0);
        PlayerPrefs.SetInt("POLIROVKA_TYPE", 0);
        PlayerPrefs.SetFloat("ANTIDIRT", 0);
        PlayerPrefs.SetInt("RUST_TYPE", 1);

        PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 1);
        PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 1);
        PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0);

        // Both values are stored as strings: NOMER gets a fixed text and REGION the text "18", not
        // an integer.
        PlayerPrefs.SetString("NOMER", "А435НР");
        PlayerPrefs.SetString("REGION", "18");

        // The vehicle colour is four 0-1 components, starting at (0, 0.68, 1, 1).
        PlayerPrefs.SetFloat("R_COLOR", 0);
        PlayerPrefs.SetFloat("G_COLOR", 0.68f);
        PlayerPrefs.SetFloat("B_COLOR", 1);
        PlayerPrefs.SetFloat("A_COLOR", 1);

        PlayerPrefs.SetInt("ORDERS", 0);

        PlayerPrefs.SetInt("PLAYER_XP_ECO", 0);
        PlayerPrefs.SetInt("PLAYER_XP_STAMINA", 0);
        PlayerPrefs.SetInt("PLAYER_XP_ELOQ", 0);
        PlayerPrefs.SetInt("PLAYER_XP_LIDER", 0);
        PlayerPrefs.SetInt("PLAYER_XP_ANTIC", 0);

        // Starting economy: 2500 money, 175 for both the fuel capacity and current fuel keys, 5
        // respect, and sleep at 1. The rest start at 0.
        PlayerPrefs.SetFloat("PLAYER_SLEEP", 1);
        PlayerPrefs.SetInt("PLAYER_LEVEL", 0);
        PlayerPrefs.SetInt("PLAYER_MONEY", 2500);
        PlayerPrefs.SetFloat("PLAYER_XP", 0);
        PlayerPrefs.SetInt("LICENSE", 0);
        PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", 0);
        PlayerPrefs.SetInt("PLAYER_POINTS", 0);
        PlayerPrefs.SetInt("BENZIN_ALL", 175);
        PlayerPrefs.SetInt("BENZIN_CURRENT", 175);
        PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", 0);
        PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", 0);
        PlayerPrefs.SetInt("DTP_ALL", 0);
        PlayerPrefs.SetInt("RESPECT", 5);
        PlayerPrefs.SetInt("CARGO_ALL", 0);

        PlayerPrefs.SetInt("ALL_BOOK", 0);
        PlayerPrefs.SetInt("MAXIMUM_UPGRADE", 0);
        PlayerPrefs.SetInt("COMPLETE_CARRER", 0);

        // Writes the store to disk right away, so the values are on disk when the confirm handler
        // calls Application.Quit.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Restores the default settings and saves; the confirm button then quits, so the next launch
    /// reads the defaults, and MENU_MANAGER runs it on the first launch. The
    /// reset values must be among those OnEnable tests, or the buttons show no highlight.
    /// </summary>
    public void DELETE_ALL_SETINGS()
    {
        // With WAYPOINT_ reset to 0, OnEnable highlights METKA_ON, because of the inverted
        // mapping.
        PlayerPrefs.SetInt("WAYPOINT_", 0);
        PlayerPrefs.SetInt("KUZOV", 0);
        // START_POSITION 2 is the NORMAL choice, so the reset selects POSITION_NORMAL.
        PlayerPrefs.SetInt("START_POSITION", 2);
        PlayerPrefs.SetInt("CONTROL", 0);
        // The sensitivity keys use the tenths scale, so 0.5 shows as 5 on their sliders when
        // OnEnable next runs.
        PlayerPrefs.SetFloat("CONTROL_SPEED", 0.5f);
        PlayerPrefs.SetFloat("ACS_SPEED", 0.5f);

        // 0.8 is the same literal CHANGE_CC_80 writes, so OnEnable's exact float comparison picks
        // the 80 button.
        PlayerPrefs.SetFloat("CC_SPEED", 0.8f);

        // On the 0-100 slider scale these defaults show as 10, 6 and 10.
        PlayerPrefs.SetFloat("MASTER_VOLUME", 0.1f);
        PlayerPrefs.SetFloat("RADIO_VOLUME", 0.06f);
        PlayerPrefs.SetFloat("ENGINE_VOLUME", 0.1f);

        // Resets to touch control mode 0 with the gamepad flag off, which matches what
        // SET_CONTROL_1 writes.
        PlayerPrefs.SetInt("GAME_JOYSTICK", 0);
        PlayerPrefs.SetInt("VIBRATE", 0);

        // Time of day, rain and events reset to level 1 (MED). Weather effects, leaves and hints
        // reset to on.
        PlayerPrefs.SetInt("TIME_OF_DAY", 1);
        PlayerPrefs.SetInt("RAIN", 1);
        PlayerPrefs.SetInt("WEATHER_EFFECTS", 1);
        PlayerPrefs.SetInt("LEAVES", 1);
        PlayerPrefs.SetInt("HINTS", 1);

        // CURRENT_TIME is not read anywhere in this class.
        PlayerPrefs.SetInt("CURRENT_TIME", 8);

        // The language string must be exactly ENGLISH or RUSSIAN for OnEnable to highlight a
        // language button.
        PlayerPrefs.SetString("LANGUAGE", "ENGLISH");

        PlayerPrefs.SetInt("RACIA_INCOMING", 1);

        // Resets to 80 percent resolution, TEXTURE 2 (HIGH) and graphics profile 1 (MED). The
        // stored codes change, but the quality level and screen size already in effect are not
        // reapplied here.
        PlayerPrefs.SetInt("RESOLUTION", 80);
        PlayerPrefs.SetInt("TEXTURE", 2);
        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 1);
        PlayerPrefs.SetInt("VIEW_DISTANCE", 1);
        PlayerPrefs.SetInt("TERRAIN", 1);
        PlayerPrefs.SetInt("FILTER", 1);
        // These codes match OnEnable's tests: vintage off, traffic MED, animals on, hands on and
        // light LOW.
        PlayerPrefs.SetInt("VINTAGE", 0);
        PlayerPrefs.SetInt("TRAFFIC", 1);
        PlayerPrefs.SetInt("ANIMAL", 1);
        PlayerPrefs.SetInt("HANDS", 1);
        PlayerPrefs.SetInt("LIGHT_QUALITY", 0);
        // SCREEN is written but no code in this class reads it.
        PlayerPrefs.SetInt("SCREEN", 0);
        // Shadow, noise and GEAR reset to 0. For GEAR that highlights GEAR_ON, because of the
        // inverted mapping.
        PlayerPrefs.SetInt("SHADOW", 0);
        PlayerPrefs.SetInt("CITIZENS", 1);
        PlayerPrefs.SetInt("PEDESTRIAN", 1);
        PlayerPrefs.SetInt("EVENTS", 1);
        PlayerPrefs.SetInt("NOISE", 0);
        PlayerPrefs.SetInt("GEAR", 0);

        PlayerPrefs.SetFloat("BACK_WHEELS", 0);
        PlayerPrefs.SetFloat("FRONT_WHEELS", 0);

        PlayerPrefs.Save();
    }

    void Update()
    {
        // Runs on every 50th frame rather than every frame, so the joystick list is polled only a
        // few times a second.
        if (Time.frameCount % 50 == 0)
        {
            // A non-empty name array counts as a connected gamepad.
            if (Input.GetJoystickNames().Length > 0)
            {
                // Makes the gamepad button clickable while a pad is present.
                CONTROL_4_BUT.GetComponent<Button>().interactable = true;
                // Whitens the gamepad button only when it is not the active mode, so the green
                // selection colour is not overwritten.
                if (GAME.CONTROL_TYPE != 3)
                {
                    CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
                }
                // Compares GAME.LANGUAGE, the static field, not the LANGUAGE key. The label
                // follows whichever value GAME currently holds.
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
                // With no pad, the button is disabled and labelled only when gamepad mode is not
                // the active mode. In gamepad mode this branch changes nothing, and OnEnable
                // handles the fallback instead.
                if (GAME.CONTROL_TYPE != 3)
                {
                    CONTROL_4_BUT.GetComponent<Button>().interactable = false;
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        CONTROL_4_BUT_TXT.text = "не найден";
                    }
                    else
                    {
                        CONTROL_4_BUT_TXT.text = "not found";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Swaps the MISC panel for the settings-reset confirmation. CLOSE and CANCEL below undo the
    /// swap in the same way.
    /// </summary>
    public void OPEN_DELETE_ALL_SETTING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(false);
        DELETE_ALL_SETTING.SetActive(true);
    }

    public void CLOSE_DELETE_ALL_SETTING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SETTING.SetActive(false);
    }

    /// <summary>
    /// Hides both panels, rewrites the settings keys and quits. The new values only show after a
    /// restart, because OnEnable does not run in between.
    /// </summary>
    public void CONFIRM_DELETE_ALL_SETTING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(false);

        DELETE_ALL_SETTING.SetActive(false);
        DELETE_ALL_SETINGS();
        Application.Quit();
    }

    public void CANCEL_DELETE_ALL_SETTING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SETTING.SetActive(false);
    }

    public void OPEN_DELETE_ALL_SAVES()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(false);
        DELETE_ALL_SAVES.SetActive(true);
    }

    public void CLOSE_DELETE_ALL_SAVES()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SAVES.SetActive(false);
    }

    /// <summary>
    /// Same flow as the settings reset, but it runs the progress reset before quitting.
    /// </summary>
    public void CONFIRM_DELETE_ALL_SAVES()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        MISC.SetActive(false);
        DELETE_ALL_SAVES.SetActive(false);

        DELETE_ALL_SAVES_();
        Application.Quit();
    }

    public void CANCEL_DELETE_ALL_SAVES()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MISC.SetActive(true);
        DELETE_ALL_SAVES.SetActive(false);
    }

    public void OPEN_VIDEO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(false);
        VIDEO.SetActive(true);
    }

    /// <summary>
    /// Calls OnEnable directly to repaint every button group from the stored keys before returning
    /// to MAIN. OnEnable already activates MAIN and hides VIDEO, so the two lines after it repeat
    /// that state.
    /// </summary>
    public void CLOSE_VIDEO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        OnEnable();
        MAIN.SetActive(true);
        VIDEO.SetActive(false);
    }

    /// <summary>
    /// The panel openers and closers below only swap visibility between MAIN and one subpanel and
    /// play the click. They write no keys.
    /// </summary>
    public void OPEN_MISC()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(false);
        MISC.SetActive(true);
    }

    public void CLOSE_MISC()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(true);
        MISC.SetActive(false);
    }

    public void OPEN_AUDIO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(false);
        AUDIO.SetActive(true);
    }

    public void CLOSE_AUDIO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(true);
        AUDIO.SetActive(false);
    }

    public void OPEN_CONTROL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(false);
        CONTROLS.SetActive(true);
    }

    public void CLOSE_CONTROL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN.SetActive(true);
        CONTROLS.SetActive(false);
    }

    /// <summary>
    /// Mode 0: mobile controller type with both steering wheel and accelerometer steering off. Both
    /// CONTROL and GAME_JOYSTICK are written before the single Save.
    /// </summary>
    public void SET_CONTROL_1()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        GAME.CONTROL_TYPE = 0;
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        GAME.JOYSTICK_ENABLE = 0;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);

        PlayerPrefs.Save();
        // Paints this mode green and the other three white. The same four-way paint appears in
        // OnEnable for each stored CONTROL value.
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
    }

    /// <summary>
    /// Mode 1: mobile controller type with on-screen steering wheel steering on and accelerometer
    /// steering off.
    /// </summary>
    public void SET_CONTROL_2()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        GAME.CONTROL_TYPE = 1;
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = true;
        RCC_Settings.instance.useAccelerometerForSteering = false;

        GAME.JOYSTICK_ENABLE = 0;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);

        PlayerPrefs.Save();
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
    }

    /// <summary>
    /// Mode 2: mobile controller type with accelerometer steering on and steering wheel steering
    /// off.
    /// </summary>
    public void SET_CONTROL_3()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
        GAME.CONTROL_TYPE = 2;
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;

        GAME.JOYSTICK_ENABLE = 0;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);

        PlayerPrefs.Save();
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
    }

    /// <summary>
    /// Mode 3: switches RCC to the Custom controller type and sets GAME_JOYSTICK to 1. It is the
    /// only mode that does so, and OnEnable falls back from it when no pad is found.
    /// </summary>
    public void SET_CONTROL_4()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;

        GAME.CONTROL_TYPE = 3;
        GAME.JOYSTICK_ENABLE = 1;
        PlayerPrefs.SetInt("GAME_JOYSTICK", GAME.JOYSTICK_ENABLE);
        PlayerPrefs.SetInt("CONTROL", GAME.CONTROL_TYPE);
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = true;
        PlayerPrefs.Save();
        CONTROL_4_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
        CONTROL_3_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_2_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        CONTROL_1_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
    }

    public void CHANGE_CONTROL_SPEED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // Divides the 0-10 slider value by 10. For example, a slider at 7 gives 0.7, which is
        // stored and placed in GAME.SPEED_CONTROl.
        GAME.SPEED_CONTROl = SPEED_CONTROL_.GetComponent<Slider>().value / 10;
        // A zero slider stores 0.1 instead of 0 and sets the RCC button sensitivity to 0.1.
        // GAME.SPEED_CONTROl still holds 0, and on reopening OnEnable shows the slider at 1.
        if (SPEED_CONTROL_.GetComponent<Slider>().value == 0)
        {
            PlayerPrefs.SetFloat("CONTROL_SPEED", 0.1f);
            RCC_Settings.instance.UIButtonSensitivity = 0.1f;
        }
        else
        {
            PlayerPrefs.SetFloat("CONTROL_SPEED", GAME.SPEED_CONTROl);
        }
        PlayerPrefs.Save();
    }

    public void CHANGE_ACS_SPEED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // Same tenths scaling as CHANGE_CONTROL_SPEED, applied to GAME.SPEED_ACS.
        GAME.SPEED_ACS = ACS_SPEED_.GetComponent<Slider>().value / 10;
        // A zero slider stores 0.1 and sets the gyro sensitivity to 0.1. A nonzero value is stored
        // without touching RCC here.
        if (ACS_SPEED_.GetComponent<Slider>().value == 0)
        {
            PlayerPrefs.SetFloat("ACS_SPEED", 0.1f);
            RCC_Settings.instance.gyroSensitivity = 0.1f;
        }
        else
        {
            PlayerPrefs.SetFloat("ACS_SPEED", GAME.SPEED_ACS);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Stores 0.6 in the key and 60 in DAMAGE_SYSTEM.CC_SPEED. The float code and the integer speed
    /// must stay paired (0.6/60, 0.8/80, 1.0/100) for OnEnable to highlight the right button.
    /// </summary>
    public void CHANGE_CC_60()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        PlayerPrefs.SetFloat("CC_SPEED", 0.6f);
        PlayerPrefs.Save();
        CC_60KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
        CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        DAMAGE_SYSTEM.CC_SPEED = 60;
    }

    public void CHANGE_CC_80()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        PlayerPrefs.SetFloat("CC_SPEED", 0.8f);
        PlayerPrefs.Save();
        CC_80KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
        CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        CC_100KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        DAMAGE_SYSTEM.CC_SPEED = 80;
    }

    public void CHANGE_CC_100()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        PlayerPrefs.SetFloat("CC_SPEED", 1.0f);
        PlayerPrefs.Save();
        CC_100KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
        CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        DAMAGE_SYSTEM.CC_SPEED = 100;
    }

    private void OnEnable()
    {
        // Each time the menu becomes active it opens on MAIN with every subpanel hidden.
        // CLOSE_VIDEO relies on this when it calls OnEnable.
        MAIN.SetActive(true);
        VIDEO.SetActive(false);
        AUDIO.SetActive(false);
        CONTROLS.SetActive(false);
        MISC.SetActive(false);

        // Converts stored tenths back to the 0-10 slider scale. For example, 0.5 becomes 5. A key
        // never written reads as 0.
        SPEED_CONTROL_.value = PlayerPrefs.GetFloat("CONTROL_SPEED") * 10;
        ACS_SPEED_.value = PlayerPrefs.GetFloat("ACS_SPEED") * 10;

        // Loads the mode into GAME.CONTROL_TYPE before painting, because both the colour chain
        // below and the gamepad check read this field. A missing key reads as 0, the touch mode.
        GAME.CONTROL_TYPE = PlayerPrefs.GetInt("CONTROL");
        GAME.GEAR = PlayerPrefs.GetInt("GEAR");

        // Each block repaints all four control buttons. Values outside 0-3 match no block and
        // leave the colours as they were.
        if (GAME.CONTROL_TYPE == 0)
        {
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        }
        if (GAME.CONTROL_TYPE == 1)
        {
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        }
        if (GAME.CONTROL_TYPE == 2)
        {
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        }
        if (GAME.CONTROL_TYPE == 3)
        {
            CONTROL_4_BUT.GetComponent<Image>().color = new Color(0.0f, 1.0f, 0.0f, 1f);
            CONTROL_3_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_2_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
            CONTROL_1_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
        }

        // Repeats Update's connected-pad handling at once, so the label is correct on the first
        // frame rather than after up to 50 frames.
        if (Input.GetJoystickNames().Length > 0)
        {
            CONTROL_4_BUT.GetComponent<Button>().interactable = true;
            if (GAME.CONTROL_TYPE != 3)
            {
                CONTROL_4_BUT.GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f, 0.95f);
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
            // When gamepad mode is saved but no pad is connected, the button is disabled and
            // SET_CONTROL_1 is called. That rewrites CONTROL and GAME_JOYSTICK to touch mode and
            // saves, so opening the menu can change stored settings.
            if (GAME.CONTROL_TYPE == 3)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    CONTROL_4_BUT_TXT.text = "не найден";
                }
                else
                {
                    CONTROL_4_BUT_TXT.text = "not found";
                }
                CONTROL_4_BUT.GetComponent<Button>().interactable = false;
                SET_CONTROL_1();
            }
        }

        // Exact float equality works here because the setters store these same literals. Any other
        // stored value, or a missing key (0), leaves all three buttons uncoloured.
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

        if (PlayerPrefs.GetFloat("CC_SPEED") == 1.0f)
        {
            CC_100KM.GetComponent<Image>().color = new Color(0, 0.8f, 0, 0.9f);
            CC_60KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
            CC_80KM.GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.6f);
        }
        // The graphics profile codes are 0, 1 and 2, the same ones the profile setters write. An
        // unlisted value leaves the buttons as they are.
        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 0)
        {
            GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 1)
        {
            GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 2)
        {
            GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }

        // RESOLUTION is stored as the percentage itself, so the tests use 60 to 100 rather than
        // indices. A value of 0 or anything else highlights nothing.
        if (PlayerPrefs.GetInt("RESOLUTION") == 60)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 70)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 80)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 90)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("RESOLUTION") == 100)
        {
            VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // TEXTURE codes 0 to 2 are also the QualitySettings level indices the texture setters
        // apply.
        if (PlayerPrefs.GetInt("TEXTURE") == 0)
        {
            TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TEXTURE") == 1)
        {
            TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TEXTURE") == 2)
        {
            TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // Four-level groups test 0 to 3, in the same order as the LOW, MED, HIGH and ULTRA
        // buttons.
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 0)
        {
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 1)
        {
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 2)
        {
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VIEW_DISTANCE") == 3)
        {
            VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 0)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 1)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 2)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TERRAIN") == 3)
        {
            TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("FILTER") == 0)
        {
            FILTER_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("FILTER") == 1)
        {
            FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("FILTER") == 2)
        {
            FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            FILTER_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // Two-state groups test only 0 and 1. Any other stored value leaves both buttons in their
        // current colours.
        if (PlayerPrefs.GetInt("SHADOW") == 0)
        {
            SHADOW_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            SHADOW_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("SHADOW") == 1)
        {
            SHADOW_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            SHADOW_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("VINTAGE") == 0)
        {
            VINTAGE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            VINTAGE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("VINTAGE") == 1)
        {
            VINTAGE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            VINTAGE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("TRAFFIC") == 0)
        {
            TRAFFIC_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TRAFFIC") == 1)
        {
            TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("TRAFFIC") == 2)
        {
            TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("ANIMAL") == 0)
        {
            ANIMALS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            ANIMALS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("ANIMAL") == 1)
        {
            ANIMALS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            ANIMALS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("CITIZENS") == 0)
        {
            CITIZEN_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            CITIZEN_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("CITIZENS") == 1)
        {
            CITIZEN_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            CITIZEN_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("PEDESTRIAN") == 0)
        {
            PEDESTR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            PEDESTR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("PEDESTRIAN") == 1)
        {
            PEDESTR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            PEDESTR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("LIGHT_QUALITY") == 0)
        {
            LIGHT_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            LIGHT_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("LIGHT_QUALITY") == 1)
        {
            LIGHT_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            LIGHT_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // Matches the exact strings the language setters write. A missing key reads as an empty
        // string, which matches neither.
        if (PlayerPrefs.GetString("LANGUAGE") == "ENGLISH")
        {
            LANGUAGE_ENG.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            LANGUAGE_RUS.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetString("LANGUAGE") == "RUSSIAN")
        {
            LANGUAGE_ENG.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            LANGUAGE_RUS.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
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
        if (PlayerPrefs.GetInt("NOISE") == 0)
        {
            NOISE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            NOISE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("NOISE") == 1)
        {
            NOISE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            NOISE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // Repaints all three position buttons for codes 0 (OFF), 1 (ON) and 2 (NORMAL).
        if (PlayerPrefs.GetInt("START_POSITION") == 0)
        {
            POSITION_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("START_POSITION") == 1)
        {
            POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("START_POSITION") == 2)
        {
            POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            POSITION_NORMAL.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // Inverted test: GEAR 1 lights GEAR_OFF and 0 lights GEAR_ON, matching SET_GEAR_OFF
        // writing 1.
        if (PlayerPrefs.GetInt("GEAR") == 1)
        {
            GEAR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            GEAR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("GEAR") == 0)
        {
            GEAR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            GEAR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("LEAVES") == 0)
        {
            LEAVES_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            LEAVES_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("LEAVES") == 1)
        {
            LEAVES_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            LEAVES_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("WEATHER_EFFECTS") == 0)
        {
            WEATHER_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            WEATHER_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("WEATHER_EFFECTS") == 1)
        {
            WEATHER_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            WEATHER_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("HANDS") == 0)
        {
            HANDS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            HANDS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("HANDS") == 1)
        {
            HANDS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            HANDS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        if (PlayerPrefs.GetInt("KUZOV") == 0)
        {
            KUZOV_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            KUZOV_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("KUZOV") == 1)
        {
            KUZOV_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            KUZOV_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // Also inverted: WAYPOINT_ 1 lights METKA_OFF and 0 lights METKA_ON.
        if (PlayerPrefs.GetInt("WAYPOINT_") == 1)
        {
            METKA_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            METKA_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("WAYPOINT_") == 0)
        {
            METKA_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            METKA_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // BLOOM is also reset by the progress reset, so after a save wipe this group shows OFF.
        if (PlayerPrefs.GetInt("BLOOM") == 0)
        {
            BLOOM_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
            BLOOM_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        }
        if (PlayerPrefs.GetInt("BLOOM") == 1)
        {
            BLOOM_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
            BLOOM_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        }
        // Scales the stored volumes back to the 0-100 sliders. For example, 0.06 becomes 6. If a
        // slider's change event fires the CHANGE_*_VOLUME handlers, assigning value here writes
        // the same number back.
        MASTER_VOLUME_.value = PlayerPrefs.GetFloat("MASTER_VOLUME") * 100;
        RADIO_VOLUME_.value = PlayerPrefs.GetFloat("RADIO_VOLUME") * 100;
        ENGINE_VOLUME_.value = PlayerPrefs.GetFloat("ENGINE_VOLUME") * 100;
    }

    /// <summary>
    /// The OFF button stores 1 and the ON button stores 0, mirroring OnEnable's inverted test.
    /// </summary>
    public void SET_METKA_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        METKA_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        METKA_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("WAYPOINT_", 1);
        PlayerPrefs.Save();
    }

    public void SET_METKA_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        METKA_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        METKA_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("WAYPOINT_", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// KUZOV uses the direct mapping: 0 for OFF, 1 for ON.
    /// </summary>
    public void SET_KUZOV_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        KUZOV_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        KUZOV_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("KUZOV", 0);
        PlayerPrefs.Save();
    }

    public void SET_KUZOV_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        KUZOV_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        KUZOV_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("KUZOV", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// GEAR is inverted: OFF stores 1 and ON stores 0. Unlike OnEnable, this setter does not update
    /// GAME.GEAR.
    /// </summary>
    public void SET_GEAR_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GEAR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        GEAR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("GEAR", 1);
        PlayerPrefs.Save();
    }

    public void SET_GEAR_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GEAR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GEAR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("GEAR", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes the key, then reads it back into GAME.LEAVES so the static field changes without
    /// waiting for a reload.
    /// </summary>
    public void SET_LEAVES_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        LEAVES_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LEAVES_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("LEAVES", 0);
        GAME.LEAVES = PlayerPrefs.GetInt("LEAVES");
        PlayerPrefs.Save();
    }

    public void SET_LEAVES_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        LEAVES_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        LEAVES_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("LEAVES", 1);
        GAME.LEAVES = PlayerPrefs.GetInt("LEAVES");
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Same write-then-read-back into a static field, here GAME.WEATHER_EFFECTS.
    /// </summary>
    public void SET_WEATHER_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        WEATHER_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        WEATHER_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("WEATHER_EFFECTS", 0);
        GAME.WEATHER_EFFECTS = PlayerPrefs.GetInt("WEATHER_EFFECTS");
        PlayerPrefs.Save();
    }

    public void SET_WEATHER_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        WEATHER_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        WEATHER_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("WEATHER_EFFECTS", 1);
        GAME.WEATHER_EFFECTS = PlayerPrefs.GetInt("WEATHER_EFFECTS");
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Same pattern, mirrored into GAME.HANDS.
    /// </summary>
    public void SET_HANDS_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        HANDS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HANDS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("HANDS", 0);
        GAME.HANDS = PlayerPrefs.GetInt("HANDS");
        PlayerPrefs.Save();
    }

    public void SET_HANDS_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        HANDS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        HANDS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("HANDS", 1);
        GAME.HANDS = PlayerPrefs.GetInt("HANDS");
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The three position setters each repaint all three buttons and write one of 0, 1 or 2.
    /// </summary>
    public void SET_POSITION_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        POSITION_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("START_POSITION", 0);
        PlayerPrefs.Save();
    }

    public void SET_POSITION_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        POSITION_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        POSITION_NORMAL.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("START_POSITION", 1);
        PlayerPrefs.Save();
    }

    public void SET_POSITION_NORMAL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        POSITION_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        POSITION_NORMAL.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        POSITION_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("START_POSITION", 2);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Event levels are written as 0, 1 and 2 with no static field updated.
    /// </summary>
    public void SET_EVENTS_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        EVENTS_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("EVENTS", 0);
        PlayerPrefs.Save();
    }

    public void SET_EVENTS_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("EVENTS", 1);
        PlayerPrefs.Save();
    }

    public void SET_EVENTS_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        EVENTS_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        EVENTS_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("EVENTS", 2);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Time-of-day levels are stored as 0 to 2. That value is separate from CURRENT_TIME, which the
    /// settings reset sets to 8.
    /// </summary>
    public void SET_TIME_OF_DAY_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TIME_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TIME_OF_DAY", 0);
        PlayerPrefs.Save();
    }

    public void SET_TIME_OF_DAY_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TIME_OF_DAY", 1);
        PlayerPrefs.Save();
    }

    public void SET_TIME_OF_DAY_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TIME_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TIME_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("TIME_OF_DAY", 2);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Rain levels are stored as 0 to 2 with no immediate effect applied here.
    /// </summary>
    public void SET_RAIN_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("RAIN", 0);
        PlayerPrefs.Save();
    }

    public void SET_RAIN_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("RAIN", 1);
        PlayerPrefs.Save();
    }

    public void SET_RAIN_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        RAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("RAIN", 2);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Besides storing 0, it disables the noise effect on all three cameras at once, so the change
    /// shows without a reload.
    /// </summary>
    public void SET_NOISE_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        NOISE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        NOISE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("NOISE", 0);
        CAM1.GetComponent<UBSimplesNoisePE>().enabled = false;
        CAM2.GetComponent<UBSimplesNoisePE>().enabled = false;
        CAM3.GetComponent<UBSimplesNoisePE>().enabled = false;

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Stores 1 and enables the noise component on the three cameras.
    /// </summary>
    public void SET_NOISE_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        NOISE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        NOISE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("NOISE", 1);
        CAM1.GetComponent<UBSimplesNoisePE>().enabled = true;
        CAM2.GetComponent<UBSimplesNoisePE>().enabled = true;
        CAM3.GetComponent<UBSimplesNoisePE>().enabled = true;

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Hints are stored only and mirrored into no static field, unlike the vibration setters below.
    /// </summary>
    public void SET_HINTS_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        HINTS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HINTS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("HINTS", 0);
        PlayerPrefs.Save();
    }

    public void SET_HINTS_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        HINTS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        HINTS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("HINTS", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Vibration is written, then read back into GAME.VIBRATE so it applies immediately.
    /// </summary>
    public void SET_VIBRATE_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIBRATE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIBRATE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("VIBRATE", 0);
        GAME.VIBRATE = PlayerPrefs.GetInt("VIBRATE");
        PlayerPrefs.Save();
    }

    public void SET_VIBRATE_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIBRATE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIBRATE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("VIBRATE", 1);
        GAME.VIBRATE = PlayerPrefs.GetInt("VIBRATE");
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Saves before reloading scene index 0, so the scene that loads reads the new language. The
    /// button recolour just before is lost when the scene reloads.
    /// </summary>
    public void SET_LANGUAGE_ENG()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        LANGUAGE_ENG.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LANGUAGE_RUS.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetString("LANGUAGE", "ENGLISH");
        PlayerPrefs.Save();
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Same flow for Russian: store, save, then reload scene 0.
    /// </summary>
    public void SET_LANGUAGE_RUS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        LANGUAGE_RUS.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LANGUAGE_ENG.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetString("LANGUAGE", "RUSSIAN");
        PlayerPrefs.Save();
        Application.LoadLevel(0);
    }

    public void CHANGE_MASTER_VOLUME()
    {
        // The slider's 0-100 value becomes a fraction. For example, 10 gives 0.1, which is stored.
        GAME.MASTER_VOLUME = MASTER_VOLUME_.GetComponent<Slider>().value / 100;
        PlayerPrefs.SetFloat("MASTER_VOLUME", GAME.MASTER_VOLUME);
        PlayerPrefs.Save();
        // The listener volume is ten times the stored fraction. The default 0.1 gives 1.0, and a
        // slider at 5 gives 0.5. Slider values above 10 give a result above 1.
        AudioListener.volume = GAME.MASTER_VOLUME * 10;
    }

    /// <summary>
    /// Radio and engine volumes are only stored and copied into GAME, and AudioListener is not
    /// touched here.
    /// </summary>
    public void CHANGE_RADIO_VOLUME()
    {
        GAME.RADIO_VOLUME = RADIO_VOLUME_.GetComponent<Slider>().value / 100;
        PlayerPrefs.SetFloat("RADIO_VOLUME", GAME.RADIO_VOLUME);
        PlayerPrefs.Save();
    }

    public void CHANGE_ENGINE_VOLUME()
    {
        GAME.ENGINE_VOLUME = ENGINE_VOLUME_.GetComponent<Slider>().value / 100;
        PlayerPrefs.SetFloat("ENGINE_VOLUME", GAME.ENGINE_VOLUME);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Light quality has two codes, 0 for LOW and 1 for HIGH, and is stored only.
    /// </summary>
    public void SET_LIGHT_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        LIGHT_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        LIGHT_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("LIGHT_QUALITY", 0);
        PlayerPrefs.Save();
    }

    public void SET_LIGHT_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        LIGHT_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        LIGHT_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("LIGHT_QUALITY", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Pedestrian, citizen and animal toggles each store 0 or 1 and apply nothing else here.
    /// </summary>
    public void SET_PEDESTRIAN_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        PEDESTR_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PEDESTR_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("PEDESTRIAN", 0);
        PlayerPrefs.Save();
    }

    public void SET_PEDESTRIAN_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        PEDESTR_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PEDESTR_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("PEDESTRIAN", 1);
        PlayerPrefs.Save();
    }

    public void SET_CITIZEN_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CITIZEN_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        CITIZEN_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("CITIZENS", 0);
        PlayerPrefs.Save();
    }

    public void SET_CITIZEN_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CITIZEN_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        CITIZEN_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("CITIZENS", 1);
        PlayerPrefs.Save();
    }

    public void SET_ANIMAL_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ANIMALS_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        ANIMALS_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("ANIMAL", 0);
        PlayerPrefs.Save();
    }

    public void SET_ANIMAL_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ANIMALS_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        ANIMALS_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("ANIMAL", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Traffic density codes: HIGH 2, MED 1, LOW 0. OnEnable paints from the same codes.
    /// </summary>
    public void SET_TRAFFIC_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("TRAFFIC", 2);
        PlayerPrefs.Save();
    }

    public void SET_TRAFFIC_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TRAFFIC_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TRAFFIC", 1);
        PlayerPrefs.Save();
    }

    public void SET_TRAFFIC_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TRAFFIC_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TRAFFIC_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TRAFFIC_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TRAFFIC", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Disables CC_Vintage on all three cameras before recolouring and storing 0.
    /// </summary>
    public void SET_VINTAGE_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CAM1.GetComponent<CC_Vintage>().enabled = false;
        CAM2.GetComponent<CC_Vintage>().enabled = false;
        CAM3.GetComponent<CC_Vintage>().enabled = false;
        VINTAGE_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VINTAGE_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("VINTAGE", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Enables CC_Vintage on the three cameras and stores 1.
    /// </summary>
    public void SET_VINTAGE_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CAM1.GetComponent<CC_Vintage>().enabled = true;
        CAM2.GetComponent<CC_Vintage>().enabled = true;
        CAM3.GetComponent<CC_Vintage>().enabled = true;
        VINTAGE_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VINTAGE_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("VINTAGE", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Deactivates both shadow objects along with storing 0.
    /// </summary>
    public void SET_SHADOW_OFF()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        SHADOW_OFF.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        SHADOW_ON.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("SHADOW", 0);
        SHADOW2.SetActive(false);
        SHADOW.SetActive(false);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Reactivates both shadow objects and stores 1.
    /// </summary>
    public void SET_SHADOW_ON()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        SHADOW_OFF.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        SHADOW_ON.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("SHADOW", 1);
        SHADOW2.SetActive(true);
        SHADOW.SetActive(true);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Filter codes map to AnisotropicFiltering: 0 to Disable, 1 to Enable and 2 to ForceEnable,
    /// applied at once through QualitySettings.
    /// </summary>
    public void SET_FILTER_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        FILTER_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("FILTER", 0);
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        PlayerPrefs.Save();
    }

    public void SET_FILTER_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        FILTER_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("FILTER", 1);
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        PlayerPrefs.Save();
    }

    public void SET_FILTER_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        FILTER_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        FILTER_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        // Here the filtering mode is applied before the key is written, the reverse of the LOW and
        // MED setters. Both happen before the Save.
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        PlayerPrefs.SetInt("FILTER", 2);
        PlayerPrefs.Save();

    }

    /// <summary>
    /// Terrain levels 0 to 3 are stored only. Nothing in this class applies them.
    /// </summary>
    public void SET_TERRAIN_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TERRAIN", 0);
        PlayerPrefs.Save();
    }

    public void SET_TERRAIN_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TERRAIN", 1);
        PlayerPrefs.Save();
    }

    public void SET_TERRAIN_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TERRAIN", 2);
        PlayerPrefs.Save();
    }

    public void SET_TERRAIN_ULTRA()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TERRAIN_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TERRAIN_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("TERRAIN", 3);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// View distance levels 0 to 3 are stored only. Nothing here changes camera clip planes.
    /// </summary>
    public void SET_DISTANCE_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("VIEW_DISTANCE", 0);
        PlayerPrefs.Save();
    }

    public void SET_DISTANCE_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("VIEW_DISTANCE", 1);
        PlayerPrefs.Save();
    }

    public void SET_DISTANCE_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("VIEW_DISTANCE", 2);
        PlayerPrefs.Save();
    }

    public void SET_DISTANCE_ULTRA()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("VIEW_DISTANCE", 3);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// LOW syncs to every second vertical blank. While vSyncCount is nonzero, Unity ignores
    /// targetFrameRate, so -1 only resets it to the platform default.
    /// </summary>
    public void SET_GRAPHICS_PROFILE_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 0);
        QualitySettings.vSyncCount = 2;
        Application.targetFrameRate = -1;
        PlayerPrefs.Save();
    }

    /// <summary>
    /// MED turns vSync off, so the explicit cap of 45 frames per second takes effect.
    /// </summary>
    public void SET_GRAPHICS_PROFILE_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);

        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 1);
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 45;
        PlayerPrefs.Save();
    }

    /// <summary>
    /// HIGH syncs to every vertical blank and leaves the frame rate target at the platform default.
    /// </summary>
    public void SET_GRAPHICS_PROFILE_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);

        PlayerPrefs.SetInt("GRAPHICS_PROFILE", 2);
        QualitySettings.vSyncCount = 1;
        Application.targetFrameRate = -1;
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Switches to quality level 0 in the project's quality list. Levels 1 and 2 below use the
    /// TEXTURE code directly as the index, so the list needs at least three entries.
    /// </summary>
    public void SET_TEXTURE_LOW()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TEXTURE", 0);
        QualitySettings.SetQualityLevel(0);
        PlayerPrefs.Save();
    }

    public void SET_TEXTURE_MED()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("TEXTURE", 1);
        QualitySettings.SetQualityLevel(1);
        PlayerPrefs.Save();
    }

    public void SET_TEXTURE_HIGH()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("TEXTURE", 2);
        QualitySettings.SetQualityLevel(2);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Stores the percentage, then reads it back to size the screen.
    /// </summary>
    public void SET_VIDEO_60()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("RESOLUTION", 60);
        // Integer math, multiply before divide: a stored 1920×1080 at 60 gives 1152×648. SCR_WIDTH
        // and SCR_HEIGHT are not written in this class, and if they are missing GetInt gives 0, so
        // the requested size is 0×0. The last argument requests fullscreen.
        Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION") / 100, true);
        PlayerPrefs.Save();
    }

    public void SET_VIDEO_70()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("RESOLUTION", 70);
        // At 70 percent, 1920×1080 becomes 1344×756. Truncation drops any fraction, so 1366×70/100
        // gives 956.
        Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION") / 100, true);
        PlayerPrefs.Save();
    }

    public void SET_VIDEO_80()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("RESOLUTION", 80);
        // At 80 percent, the reset default, 1920×1080 becomes 1536×864.
        Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION") / 100, true);
        PlayerPrefs.Save();
    }

    public void SET_VIDEO_90()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        PlayerPrefs.SetInt("RESOLUTION", 90);
        // At 90 percent, 1920×1080 becomes 1728×972.
        Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION") / 100, true);
        PlayerPrefs.Save();
    }

    public void SET_VIDEO_100()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        VIDEO_QUALITY_60.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_70.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_80.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_90.GetComponent<Image>().color = new Color(0, 0, 0, 0.4f);
        VIDEO_QUALITY_100.GetComponent<Image>().color = new Color(0.5f, 0.9f, 0, 0.85f);
        PlayerPrefs.SetInt("RESOLUTION", 100);
        // At 100 percent the stored width and height are passed through unchanged.
        Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION") / 100, true);
        PlayerPrefs.Save();
    }
}
