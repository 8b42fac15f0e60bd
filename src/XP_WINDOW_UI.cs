/*
 * Drives a skill-upgrade window that shows the player's level, driver rank, XP progress and
 * unspent skill points, and lets the player spend points on five skills capped at level 3. The
 * selected skill is stored only in the tint of the CAT tab images. The five selector methods turn
 * every tab white and the chosen one grey, and UPGRADE_ and UPDATE_LINES read that grey back to
 * decide which skill to act on. OnEnable selects the first skill and fills every bar, while Update
 * re-syncs the selected bar every fifth frame and gates the upgrade button. UPGRADE_ raises the
 * selected skill in the shared GAME statics and raises the save flag, and every text is picked in
 * Russian or English from GAME.LANGUAGE.
 */
using UnityEngine;
using UnityEngine.UI;

public class XP_WINDOW_UI : MonoBehaviour
{
    /// <summary>
    /// Skill tabs, indexed 0 eco, 1 stamina, 2 eloquence, 3 leader, 4 anticipation, matching the
    /// fixed indexes used by the selector methods, UPGRADE_ and UPDATE_LINES. Each entry needs an
    /// Image component and the array needs at least five entries. The grey tint (0.7, 0.7, 0.7, 1)
    /// on one tab is the window's only record of which skill is selected.
    /// </summary>
    public GameObject[] CAT;
    /// <summary>
    /// Update enables this only while points remain and at least one skill is below 3, and that
    /// test does not look at which tab is selected.
    /// </summary>
    public Button Upgrade_but;

    //CAT
    public Image ECO_img;
    /// <summary>
    /// Level bars for the five skills, together with ECO_img above. Each is driven through
    /// fillAmount at 0, 0.3, 0.7 and 1 for skill levels 0, 1, 2 and 3.
    /// </summary>
    public Image STAMINA_img;
    public Image ELOQ_img;
    public Image LIDER_img;
    public Image ANTI_img;

    //Progress 
    public Text PLAYER_XP_LEVEL;
    /// <summary>
    /// Holds the rank name that GET_DRIVER_STATUS picks from GAME.PLAYER_DRIVER_STATUS.
    /// </summary>
    public Text PLAYER_DRIVER_STATUS;
    /// <summary>
    /// Both percent labels show GAME.PLAYER_XP scaled by 100 and rounded, and the second one wraps
    /// the number as ( n / 100 ).
    /// </summary>
    public Text PLAYER_PROGRESS_PERCENT;
    public Text PLAYER_PROGRESS_PERCENT2;
    /// <summary>
    /// Filled straight from GAME.PLAYER_XP, so that value is read as a 0 to 1 fraction. Unity
    /// clamps fillAmount to that range, so larger values show a full line.
    /// </summary>
    public Image PLAYER_PROGRESS_LINE;
    /// <summary>
    /// Unspent skill points. OnEnable tints the label red at zero or below and green otherwise, and
    /// UPGRADE_ rewrites only its number.
    /// </summary>
    public Text PLAYER_POINTS_XP;

    //Discription
    public Text DESCR_HEADER;
    /// <summary>
    /// Description panel for the selected skill. DESCR_XP_CHANGES is shared by all five skills, so
    /// whichever method writes it last decides what it shows.
    /// </summary>
    public Text DESCR_TEXT;
    public Text DESCR_XP_CHANGES;

    /// <summary>
    /// Runs each time the window is shown, and the call order matters. ECO_DRIVE_ greys tab 0, then
    /// UPDATE_LINES(false) sets all five bars but leaves DESCR_XP_CHANGES on the anticipation text
    /// because that block writes last. The closing UPDATE_LINES(true) then rewrites the text for
    /// the grey tab, eco.
    /// </summary>
    private void OnEnable()
    {
        //Mute
        AudioListener.volume = 0;

        ECO_DRIVE_();
        // Only this call, with false, sets the bars of tabs that are not selected, so without it
        // those bars would keep whatever fill they had before.
        UPDATE_LINES(false); 

        // GAME.PLAYER_XP * (100 * 100) / 100 reduces to PLAYER_XP * 100. For 0.456 that gives
        // 45.6, Mathf.Round makes it 46, and the label reads ( 46 / 100 ).
        PLAYER_PROGRESS_PERCENT2.text = "( " + Mathf.Round(GAME.PLAYER_XP * (100 * 100) / 100) + " / 100 )";
         
        // Any LANGUAGE other than the exact string RUSSIAN takes the English branch, and the
        // choice is passed on to GET_DRIVER_STATUS as RUS or ENG.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            PLAYER_XP_LEVEL.text = GAME.PLAYER_LEVEL + " Уровень";
            GET_DRIVER_STATUS(PLAYER_DRIVER_STATUS, "RUS");

        }
        else
        {
            PLAYER_XP_LEVEL.text = GAME.PLAYER_LEVEL + " Level";
            GET_DRIVER_STATUS(PLAYER_DRIVER_STATUS, "ENG");
        }

        // Same rounding as above, so 0.456 is shown as 46 %.
        PLAYER_PROGRESS_PERCENT.text = Mathf.Round(GAME.PLAYER_XP * (100 * 100) / 100) + " %";

        PLAYER_PROGRESS_LINE.fillAmount = GAME.PLAYER_XP;

        // The colour is set only here, when the window opens; UPGRADE_ changes just the number.
        if (GAME.XP_POINTS < 1)
            PLAYER_POINTS_XP.color = new Color(1, 0, 0);
        else
            PLAYER_POINTS_XP.color = new Color(0, 1, 0);

        // Concatenating with an empty string turns the point count into text, so 0 shows as a red
        // 0.
        PLAYER_POINTS_XP.text = "" + GAME.XP_POINTS;
        UPDATE_LINES(true); 
    }

    /// <summary>
    /// Polls the shared GAME state every frame instead of reacting to events, so level changes made
    /// by UPGRADE_ or elsewhere reach the selected bar within at most five frames.
    /// </summary>
    void Update()
    {
        // Time.frameCount % 5 == 0 holds on frames 0, 5, 10 and so on, so the selected skill is
        // refreshed on one frame in five and the GetComponent colour checks are skipped on the
        // other four.
        if (Time.frameCount % 5 == 0)
            UPDATE_LINES(true); 

        // The single & evaluates both sides but gives the same result as &&. For example, with 2
        // points, eco at 3 and stamina at 1, the button is enabled even while eco is the selected
        // tab, and a press then fails every skill test in UPGRADE_ and reaches the advert branch.
        if (GAME.XP_POINTS > 0 & (GAME.PLAYER_XP_ECO < 3
            || GAME.PLAYER_XP_STAMINA < 3 || GAME.PLAYER_XP_ELOQ < 3
            || GAME.PLAYER_XP_LIDER < 3 || GAME.PLAYER_XP_ANTIC < 3))
        {
            Upgrade_but.interactable = true;
        }
        else
            Upgrade_but.interactable = false;

    }

    /// <summary>
    /// Tests the tabs in order 0 to 4 and raises only the first grey one whose skill is below 3
    /// while a point remains. Because the selectors keep one tab grey, at most one skill changes
    /// per call. Each success spends one point, rewrites the counter and sets GAME.SAVE_GAME.
    /// </summary>
    public void UPGRADE_()
    {
        // Selection is detected by comparing the tab's tint with the exact grey the selector
        // methods assign, so that colour has to stay the same in every method that sets or tests
        // it.
        if (CAT[0].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1) &
            GAME.PLAYER_XP_ECO < 3 & GAME.XP_POINTS > 0)
        {

            // The bar and DESCR_XP_CHANGES are not touched here. Update's next UPDATE_LINES(true)
            // redraws them for the new level, for example a fill of 0.3 after eco goes from 0 to
            // 1.
            GAME.PLAYER_XP_ECO++;
            GAME.XP_POINTS--;
            // Writing the count here shows the spent point at once, because UPDATE_LINES redraws
            // bars and change text but never this label.
            PLAYER_POINTS_XP.text = "" + GAME.XP_POINTS;
            GAME.SAVE_GAME = true;

        }
        else
        if (CAT[1].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1) &
            GAME.PLAYER_XP_STAMINA < 3 & GAME.XP_POINTS > 0)
        {

            // Reached only when the eco test failed, for example when tab 0 is grey but eco is
            // already 3, or when tab 0 is white.
            GAME.PLAYER_XP_STAMINA++;
            GAME.XP_POINTS--;
            PLAYER_POINTS_XP.text = "" + GAME.XP_POINTS;
            GAME.SAVE_GAME = true;
        }
        else
        if (CAT[2].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1) &
            GAME.PLAYER_XP_ELOQ < 3 & GAME.XP_POINTS > 0)
        {

            GAME.PLAYER_XP_ELOQ++;
            GAME.XP_POINTS--;
            PLAYER_POINTS_XP.text = "" + GAME.XP_POINTS;
            GAME.SAVE_GAME = true;
        }
        else
        if (CAT[3].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1) &
            GAME.PLAYER_XP_LIDER < 3 & GAME.XP_POINTS > 0)
        {

            GAME.PLAYER_XP_LIDER++;
            GAME.XP_POINTS--;
            PLAYER_POINTS_XP.text = "" + GAME.XP_POINTS;
            GAME.SAVE_GAME = true;
        }
        else
        if (CAT[4].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1) &
            GAME.PLAYER_XP_ANTIC < 3 & GAME.XP_POINTS > 0)
        {

            // This is the last skill test; if it fails, control drops into the advert branch
            // below.
            GAME.PLAYER_XP_ANTIC++;
            GAME.XP_POINTS--;
            PLAYER_POINTS_XP.text = "" + GAME.XP_POINTS;
            GAME.SAVE_GAME = true;
        }
        else

        if (!MENU_MANAGER.PREMIUM_VERSION)
        {
            // Reached only when no upgrade happened (no grey tab, a capped skill or no points) and
            // the game is not premium. It passes 128 to Appodeal canShow and show when canShow
            // reports true, and otherwise calls show with 3.
            if (AppodealAds.Unity.Api.Appodeal.canShow(128))
                AppodealAds.Unity.Api.Appodeal.show(128);
            else
                AppodealAds.Unity.Api.Appodeal.show(3);
        } 
           

    }

    //ECO_DRIVE
    public void ECO_DRIVE_()
    {
        // Selector for the eco skill, also run by OnEnable as the default selection. Clearing
        // every tab to white first keeps exactly one tab grey, which UPGRADE_ and UPDATE_LINES
        // depend on.
        for (int i = 0; i < CAT.Length; i++)
            CAT[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);

        CAT[0].GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
        // DESCR_HEADER and DESCR_TEXT are written only by the selector methods; UPDATE_LINES
        // rewrites just DESCR_XP_CHANGES and the bars.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            DESCR_HEADER.text = "Эко-вождение";
            DESCR_TEXT.text = "Эко-вождение позволяет водителю экономить топливо на дороге следуя советам и навыкам вождения!";

            // Level maps to fills of 0, 0.3, 0.7 and 1. A level outside 0 to 3 matches none of the
            // four blocks and leaves the bar and change text as they were.
            if (GAME.PLAYER_XP_ECO == 0)
            {
                ECO_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ 15% экономия";
            }

            if (GAME.PLAYER_XP_ECO == 1)
            {
                ECO_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 20% экономия";
            }

            if (GAME.PLAYER_XP_ECO == 2)
            {
                ECO_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% экономия";
            }

            if (GAME.PLAYER_XP_ECO == 3)
            {
                // Level 3 is the cap enforced in UPGRADE_ and Update, so this Completed state is
                // the last one a skill can reach.
                ECO_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Завершено";
            }
        }
        else // ENG
        {
            DESCR_HEADER.text = "Eco-driving";
            DESCR_TEXT.text = "Eco-driving allows the driver to save fuel on the road following advice and driving skills!";

            if (GAME.PLAYER_XP_ECO == 0)
            {
                ECO_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ 15% saving";
            }

            if (GAME.PLAYER_XP_ECO == 1)
            {
                ECO_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 20% saving";
            }

            if (GAME.PLAYER_XP_ECO == 2)
            {
                ECO_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% saving";
            }

            if (GAME.PLAYER_XP_ECO == 3)
            {
                ECO_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Completed";
            }
        }
    }

    //STAMINA 
    public void STAMINA_()
    {
        // Same pattern as ECO_DRIVE_, applied to tab 1 and GAME.PLAYER_XP_STAMINA with the same 0,
        // 0.3, 0.7, 1 fill steps.
        for (int i = 0; i < CAT.Length; i++)
            CAT[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);

        CAT[1].GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            DESCR_HEADER.text = "Выносливость";
            DESCR_TEXT.text = "Выносливость позволяет водителю не спать более продолжительное время ";

            if (GAME.PLAYER_XP_STAMINA == 0)
            {
                STAMINA_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ 15% времени";
            }

            if (GAME.PLAYER_XP_STAMINA == 1)
            {
                STAMINA_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 20% времени";
            }

            if (GAME.PLAYER_XP_STAMINA == 2)
            {
                STAMINA_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% времени";
            }

            if (GAME.PLAYER_XP_STAMINA == 3)
            {
                STAMINA_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Завершено";
            }
        }
        else // ENG
        {
            DESCR_HEADER.text = "Endurance";
            DESCR_TEXT.text = "Stamina allows the driver to stay awake for longer periods of time ";

            if (GAME.PLAYER_XP_STAMINA == 0)
            {
                STAMINA_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ 15% time";
            }

            if (GAME.PLAYER_XP_STAMINA == 1)
            {
                STAMINA_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 20% time";
            }

            if (GAME.PLAYER_XP_STAMINA == 2)
            {
                STAMINA_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% time";
            }

            if (GAME.PLAYER_XP_STAMINA == 3)
            {
                STAMINA_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Completed";
            }
        }
    }

    //ELOQUENCE
    public void ELOQUENCE_()
    {
        // Same pattern for tab 2 and GAME.PLAYER_XP_ELOQ, except that each level names a different
        // perk rather than a growing percentage.
        for (int i = 0; i < CAT.Length; i++)
            CAT[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);

        CAT[2].GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            DESCR_HEADER.text = "Красноречие";
            DESCR_TEXT.text = "Красноречие позволяет водителю давать взятку ДПС,снижать цены за ремонт, и неустойку";

            // Here the text is written before the fill; the two writes are independent, so the
            // order has no effect on the result.
            if (GAME.PLAYER_XP_ELOQ == 0)
            {
                DESCR_XP_CHANGES.text = "+ Возможность дать взятку";
                ELOQ_img.fillAmount = 0;
            }

            if (GAME.PLAYER_XP_ELOQ == 1)
            {
                DESCR_XP_CHANGES.text = "+ 25% скидка на ремонт в СТО";
                ELOQ_img.fillAmount = 0.3f;
            }

            if (GAME.PLAYER_XP_ELOQ == 2)
            {
                ELOQ_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% скидка за неустойку";
            }

            if (GAME.PLAYER_XP_ELOQ == 3)
            {
                ELOQ_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Завершено";
            }
        }
        else // ENG
        {
            DESCR_HEADER.text = "Eloquence";
            DESCR_TEXT.text = "Eloquence allows the driver to give a bribe to traffic police, reduce prices for repairs, and forfeit";

            if (GAME.PLAYER_XP_ELOQ == 0)
            {
                DESCR_XP_CHANGES.text = "+ The opportunity to bribe";
                ELOQ_img.fillAmount = 0;
            }

            if (GAME.PLAYER_XP_ELOQ == 1)
            {
                DESCR_XP_CHANGES.text = "+ 25% discount for repair in service station";
                ELOQ_img.fillAmount = 0.3f;
            }

            if (GAME.PLAYER_XP_ELOQ == 2)
            {
                ELOQ_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% discount for a penalty";
            }

            if (GAME.PLAYER_XP_ELOQ == 3)
            {
                ELOQ_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Completed";
            }
        }
    }

    //LIDER
    public void LIDER_()
    {
        // Same pattern for tab 3 and GAME.PLAYER_XP_LIDER, with earnings steps of 10, 20 and 30
        // percent.
        for (int i = 0; i < CAT.Length; i++)
            CAT[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);

        CAT[3].GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            DESCR_HEADER.text = "Лидерство";
            DESCR_TEXT.text = "Лидерство позволяет водителю лучше организовать работу своих водителей";

            if (GAME.PLAYER_XP_LIDER == 0)
            {
                LIDER_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ 10% заработка";
            }

            if (GAME.PLAYER_XP_LIDER == 1)
            {
                LIDER_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 20% заработка";
            }

            if (GAME.PLAYER_XP_LIDER == 2)
            {
                LIDER_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% заработка";
            }

            if (GAME.PLAYER_XP_LIDER == 3)
            {
                LIDER_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Завершено";
            }
        }
        else // ENG
        {
            DESCR_HEADER.text = "Leadership";
            DESCR_TEXT.text = "Leadership allows the driver to better organize the work of his drivers";

            if (GAME.PLAYER_XP_LIDER == 0)
            {
                LIDER_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ 10% of earnings";
            }

            if (GAME.PLAYER_XP_LIDER == 1)
            {
                LIDER_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 20% of earnings";
            }

            if (GAME.PLAYER_XP_LIDER == 2)
            {
                LIDER_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 30% of earnings";
            }

            if (GAME.PLAYER_XP_LIDER == 3)
            {
                LIDER_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Completed";
            }
        }
    }

    //ANTICIPATION
    public void ANTICIPATION_()
    {
        // Same pattern for tab 4 and GAME.PLAYER_XP_ANTIC. Its texts are also the ones
        // UPDATE_LINES(false) leaves in DESCR_XP_CHANGES, because that block runs last.
        for (int i = 0; i < CAT.Length; i++)
            CAT[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);

        CAT[4].GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            DESCR_HEADER.text = "Предчувствие";
            DESCR_TEXT.text = "Предчувствие позволяет водителю заранее узнать об опасных ситуациях на дороге";

            if (GAME.PLAYER_XP_ANTIC == 0)
            {
                ANTI_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ Навык предчувствия";
            }

            if (GAME.PLAYER_XP_ANTIC == 1)
            {
                ANTI_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 50% успеха";
            }

            if (GAME.PLAYER_XP_ANTIC == 2)
            {
                ANTI_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 75% успеха";
            }

            if (GAME.PLAYER_XP_ANTIC == 3)
            {
                ANTI_img.fillAmount = 1;
                DESCR_XP_CHANGES.text = "Завершено";
            }
        }
        else // ENG
        {
            DESCR_HEADER.text = "Presentiment";
            DESCR_TEXT.text = "Presentiment allows the driver to know in advance about dangerous situations on the road";

            if (GAME.PLAYER_XP_ANTIC == 0)
            {
                ANTI_img.fillAmount = 0;
                DESCR_XP_CHANGES.text = "+ Skill of a presentiment";
            }

            if (GAME.PLAYER_XP_ANTIC == 1)
            {
                ANTI_img.fillAmount = 0.3f;
                DESCR_XP_CHANGES.text = "+ 50% of success";
            }

            if (GAME.PLAYER_XP_ANTIC == 2)
            {
                ANTI_img.fillAmount = 0.7f;
                DESCR_XP_CHANGES.text = "+ 75% of success";
            }

            if (GAME.PLAYER_XP_ANTIC == 3)
            {
                ANTI_img.fillAmount = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "Завершено";
                else
                    DESCR_XP_CHANGES.text = "Completed";
            }
        }
    }

    //UPDATE
    public void UPDATE_LINES(bool start)
    {
        // With start false, all five bars are set from their skill levels. Each block also writes
        // DESCR_XP_CHANGES, so the text ends on the last skill written, anticipation, whatever tab
        // is grey. For example, eco 2 and anticipation 1 leave the text on the 50% line.
        if (!start)
        {
            if (GAME.PLAYER_XP_ECO == 0)
            {
                ECO_img.fillAmount = 0;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 15% экономия";
                else //ENG
                    DESCR_XP_CHANGES.text = "+ 15% saving";

            }

            if (GAME.PLAYER_XP_ECO == 1)
            {
                ECO_img.fillAmount = 0.3f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 20% экономия";
                else //ENG
                    DESCR_XP_CHANGES.text = "+ 20% saving";

            }

            if (GAME.PLAYER_XP_ECO == 2)
            {
                ECO_img.fillAmount = 0.7f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 30% экономия";
                else //ENG
                    DESCR_XP_CHANGES.text = "+ 30% saving";
            }

            if (GAME.PLAYER_XP_ECO == 3)
            {
                ECO_img.fillAmount = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "Завершено";
                else //ENG
                    DESCR_XP_CHANGES.text = "Completed";
            }


            //STAMINA
            if (GAME.PLAYER_XP_STAMINA == 0)
            {
                STAMINA_img.fillAmount = 0;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 15% времени";
                else //ENG
                    DESCR_XP_CHANGES.text = "+ 15% time";

            }

            // Like the eco blocks above, these blocks do not depend on which tab is grey, so they
            // run even for an unselected skill.
            if (GAME.PLAYER_XP_STAMINA == 1)
            {
                STAMINA_img.fillAmount = 0.3f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 20% времени";
                else //ENG
                    DESCR_XP_CHANGES.text = "+ 20% time";
            }

            if (GAME.PLAYER_XP_STAMINA == 2)
            {
                STAMINA_img.fillAmount = 0.7f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 30% времени";
                else //ENG
                    DESCR_XP_CHANGES.text = "+ 30% time";
            }

            if (GAME.PLAYER_XP_STAMINA == 3)
            {
                STAMINA_img.fillAmount = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "Завершено";
                else //ENG
                    DESCR_XP_CHANGES.text = "Completed";
            }

            //ELOQ 
            if (GAME.PLAYER_XP_ELOQ == 0)
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ Возможность дать взятку";
                else
                    DESCR_XP_CHANGES.text = "+ The opportunity to bribe";

                ELOQ_img.fillAmount = 0;
            }

            if (GAME.PLAYER_XP_ELOQ == 1)
            {

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 25% скидка на ремонт в СТО";
                else
                    DESCR_XP_CHANGES.text = "+ 25% discount for repair in service station";

                ELOQ_img.fillAmount = 0.3f;
            }

            if (GAME.PLAYER_XP_ELOQ == 2)
            {
                ELOQ_img.fillAmount = 0.7f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 30% скидка за неустойку";
                else
                    DESCR_XP_CHANGES.text = "+ 30% discount for a penalty";
            }

            if (GAME.PLAYER_XP_ELOQ == 3)
            {
                ELOQ_img.fillAmount = 1;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "Завершено";
                else
                    DESCR_XP_CHANGES.text = "Completed";
            }

            //LIDER
            if (GAME.PLAYER_XP_LIDER == 0)
            {
                LIDER_img.fillAmount = 0;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 10% заработка";
                else
                    DESCR_XP_CHANGES.text = "+ 10% of earnings";
            }

            if (GAME.PLAYER_XP_LIDER == 1)
            {
                LIDER_img.fillAmount = 0.3f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 20% заработка";
                else
                    DESCR_XP_CHANGES.text = "+ 20% of earnings";
            }

            if (GAME.PLAYER_XP_LIDER == 2)
            {
                LIDER_img.fillAmount = 0.7f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 30% заработка";
                else
                    DESCR_XP_CHANGES.text = "+ 30% of earnings";
            }

            if (GAME.PLAYER_XP_LIDER == 3)
            {
                LIDER_img.fillAmount = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "Завершено";
                else
                   DESCR_XP_CHANGES.text = "Completed";
            }

            // Anticipation is handled again after the start branches; in false mode this block
            // sets its bar and text first, and the later grey-tab check can only repeat the same
            // values.
            if (GAME.PLAYER_XP_ANTIC == 0)
            {
                ANTI_img.fillAmount = 0;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ Навык предчувствия";
                else
                    DESCR_XP_CHANGES.text = "+ Skill of a presentiment";
            }

            if (GAME.PLAYER_XP_ANTIC == 1)
            {
                ANTI_img.fillAmount = 0.3f;
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 50% успеха";
                else
                    DESCR_XP_CHANGES.text = "+ 50% of success";
            }

            if (GAME.PLAYER_XP_ANTIC == 2)
            {
                ANTI_img.fillAmount = 0.7f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 75% успеха";
                else
                    DESCR_XP_CHANGES.text = "+ 75% of success";
            }

            if (GAME.PLAYER_XP_ANTIC == 3)
            {
                ANTI_img.fillAmount = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "Завершено";
                else
                    DESCR_XP_CHANGES.text = "Completed";
            }
        }

        // With start true, only the grey tab's bar and change text are refreshed, so the panel
        // keeps matching the selection. This is the mode Update runs every fifth frame and
        // OnEnable runs last.
        if (start)
        {
            // Each tab is tested on its own rather than with else-if. With one grey tab only one
            // block runs, but if two tabs were grey both would write and the later one would set
            // the text.
            if (CAT[0].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1))
            {
                if (GAME.PLAYER_XP_ECO == 0)
                {
                    ECO_img.fillAmount = 0;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 15% экономия";
                    else//ENG
                        DESCR_XP_CHANGES.text = "+ 15% saving";
                }

                if (GAME.PLAYER_XP_ECO == 1)
                {
                    ECO_img.fillAmount = 0.3f;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 20% экономия";
                    else //ENG
                        DESCR_XP_CHANGES.text = "+ 20% saving";
                }

                if (GAME.PLAYER_XP_ECO == 2)
                {
                    ECO_img.fillAmount = 0.7f;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 30% экономия";
                    else //ENG
                        DESCR_XP_CHANGES.text = "+ 30% saving";
                }

                if (GAME.PLAYER_XP_ECO == 3)
                {
                    ECO_img.fillAmount = 1;
                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "Завершено";
                    else //ENG
                        DESCR_XP_CHANGES.text = "Completed";
                }
            }

            //STAMINA
            if (CAT[1].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1))
            {
                if (GAME.PLAYER_XP_STAMINA == 0)
                {
                    STAMINA_img.fillAmount = 0;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 15% времени";
                    else
                        DESCR_XP_CHANGES.text = "+ 15% time";

                }

                if (GAME.PLAYER_XP_STAMINA == 1)
                {
                    STAMINA_img.fillAmount = 0.3f;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 20% времени";
                    else
                        DESCR_XP_CHANGES.text = "+ 20% time";
                }

                if (GAME.PLAYER_XP_STAMINA == 2)
                {
                    STAMINA_img.fillAmount = 0.7f;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 30% времени";
                    else
                        DESCR_XP_CHANGES.text = "+ 30% time";
                }

                if (GAME.PLAYER_XP_STAMINA == 3)
                {
                    STAMINA_img.fillAmount = 1;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "Завершено";
                    else
                        DESCR_XP_CHANGES.text = "Completed";
                }
            }

            //ELOQ 
            if (CAT[2].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1))
            {
                if (GAME.PLAYER_XP_ELOQ == 0)
                {
                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ Возможность дать взятку";
                    else
                        DESCR_XP_CHANGES.text = "+ The opportunity to bribe";

                    ELOQ_img.fillAmount = 0;
                }

                if (GAME.PLAYER_XP_ELOQ == 1)
                {
                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 25% скидка на ремонт в СТО";
                    else
                        DESCR_XP_CHANGES.text = "+ 25% discount for repair in service station";

                    ELOQ_img.fillAmount = 0.3f;
                }

                if (GAME.PLAYER_XP_ELOQ == 2)
                {
                    ELOQ_img.fillAmount = 0.7f;
                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 30% скидка за неустойку";
                    else
                        DESCR_XP_CHANGES.text = "+ 30% discount for a penalty";
                }

                if (GAME.PLAYER_XP_ELOQ == 3)
                {
                    ELOQ_img.fillAmount = 1;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "Завершено";
                    else
                        DESCR_XP_CHANGES.text = "Completed";
                }
            }

            //LIDER
            if (CAT[3].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1))
            {
                // The leader block is the last one inside the start branch; anticipation follows
                // outside it.
                if (GAME.PLAYER_XP_LIDER == 0)
                {
                    LIDER_img.fillAmount = 0;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 10% заработка";
                    else
                        DESCR_XP_CHANGES.text = "+ 10% earnings";
                }

                if (GAME.PLAYER_XP_LIDER == 1)
                {
                    LIDER_img.fillAmount = 0.3f;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 20% заработка";
                    else
                        DESCR_XP_CHANGES.text = "+ 20% earnings";
                }

                if (GAME.PLAYER_XP_LIDER == 2)
                {
                    LIDER_img.fillAmount = 0.7f;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "+ 30% заработка";
                    else
                        DESCR_XP_CHANGES.text = "+ 30% earnings";
                }

                if (GAME.PLAYER_XP_LIDER == 3)
                {
                    LIDER_img.fillAmount = 1;

                    if (GAME.LANGUAGE == "RUSSIAN")
                        DESCR_XP_CHANGES.text = "Завершено";
                    else
                        DESCR_XP_CHANGES.text = "Completed";
                }
            }
        }


        // This anticipation check sits outside both branches and runs for either value of start.
        // In false mode it only repeats the earlier anticipation values, and only when tab 4 is
        // grey.
        if (CAT[4].GetComponent<Image>().color == new Color(0.7f, 0.7f, 0.7f, 1))
        {
            if (GAME.PLAYER_XP_ANTIC == 0)
            {
                ANTI_img.fillAmount = 0;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ Навык предчувствия";
                else
                    DESCR_XP_CHANGES.text = "+ Skill of a presentiment";
            }

            if (GAME.PLAYER_XP_ANTIC == 1)
            {
                ANTI_img.fillAmount = 0.3f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 50% успеха";
                else
                    DESCR_XP_CHANGES.text = "+ 50% of success";
            }

            if (GAME.PLAYER_XP_ANTIC == 2)
            {
                ANTI_img.fillAmount = 0.7f;

                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "+ 75% успеха";
                else
                    DESCR_XP_CHANGES.text = "+ 75% of success";
            }

            if (GAME.PLAYER_XP_ANTIC == 3)
            {
                ANTI_img.fillAmount = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                    DESCR_XP_CHANGES.text = "Завершено";
                else
                    DESCR_XP_CHANGES.text = "Completed";
            }

        }
    }

    /// <summary>
    /// Writes the rank name for GAME.PLAYER_DRIVER_STATUS 0 to 11 into the given label. lang must
    /// be exactly RUS or ENG; any other lang, or a status outside 0 to 11, leaves the label's text
    /// unchanged.
    /// </summary>
    public void GET_DRIVER_STATUS(Text DRIVER_TEXT, string lang)
    {
        // The two language blocks are separate ifs, but only one can match because lang is
        // compared with two different strings.
        if(lang == "RUS")
        {
            if (GAME.PLAYER_DRIVER_STATUS == 0)
                DRIVER_TEXT.text = "Чайник";

            if (GAME.PLAYER_DRIVER_STATUS == 1)
                DRIVER_TEXT.text = "Новичок";

            if (GAME.PLAYER_DRIVER_STATUS == 2)
                DRIVER_TEXT.text = "Энтузиаст";

            if (GAME.PLAYER_DRIVER_STATUS == 3)
                DRIVER_TEXT.text = "Бывалый";

            if (GAME.PLAYER_DRIVER_STATUS == 4)
                DRIVER_TEXT.text = "Опытный";

            if (GAME.PLAYER_DRIVER_STATUS == 5)
                DRIVER_TEXT.text = "Инструктор";

            if (GAME.PLAYER_DRIVER_STATUS == 6)
                DRIVER_TEXT.text = "Мастер";

            if (GAME.PLAYER_DRIVER_STATUS == 7)
                DRIVER_TEXT.text = "Дальнобойщик";

            if (GAME.PLAYER_DRIVER_STATUS == 8)
                DRIVER_TEXT.text = "Проффесионал";

            if (GAME.PLAYER_DRIVER_STATUS == 9)
                DRIVER_TEXT.text = "Элита";

            if (GAME.PLAYER_DRIVER_STATUS == 10)
                DRIVER_TEXT.text = "Король дорог";

            if (GAME.PLAYER_DRIVER_STATUS == 11)
                DRIVER_TEXT.text = "Легенда";
        }

        if (lang == "ENG")
        {
            // English names for the same twelve status values; each index should mean the same
            // rank as in the Russian list above so both languages show the same rank.
            if (GAME.PLAYER_DRIVER_STATUS == 0)
                DRIVER_TEXT.text = "Rookie";

            if (GAME.PLAYER_DRIVER_STATUS == 1)
                DRIVER_TEXT.text = "Newbie";

            if (GAME.PLAYER_DRIVER_STATUS == 2)
                DRIVER_TEXT.text = "Enthusiast";

            if (GAME.PLAYER_DRIVER_STATUS == 3)
                DRIVER_TEXT.text = "Experienced";

            if (GAME.PLAYER_DRIVER_STATUS == 4)
                DRIVER_TEXT.text = "Skilled";

            if (GAME.PLAYER_DRIVER_STATUS == 5)
                DRIVER_TEXT.text = "Instructor";

            if (GAME.PLAYER_DRIVER_STATUS == 6)
                DRIVER_TEXT.text = "Master";

            if (GAME.PLAYER_DRIVER_STATUS == 7)
                DRIVER_TEXT.text = "Trucker";

            if (GAME.PLAYER_DRIVER_STATUS == 8)
                DRIVER_TEXT.text = "Professional";

            if (GAME.PLAYER_DRIVER_STATUS == 9)
                DRIVER_TEXT.text = "Elite";

            if (GAME.PLAYER_DRIVER_STATUS == 10)
                DRIVER_TEXT.text = "King of the roads";

            if (GAME.PLAYER_DRIVER_STATUS == 11)
                DRIVER_TEXT.text = "Legend";
        }
    }
}
