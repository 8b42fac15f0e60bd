/*
 * Fills a career statistics panel from values saved in PlayerPrefs each time the panel is enabled,
 * then keeps only the money line current every frame. OnEnable first loads the language setting
 * into GAME.LANGUAGE. Every label after that shows Russian text when the language is RUSSIAN and
 * English otherwise, so the load must stay ahead of the labels. It also copies the saved respect
 * and driver status into GAME.RESPECT and GAME.PLAYER_DRIVER_STATUS and turns each into a named
 * rank. When a user is signed in, it reports a platform achievement at either end of the respect
 * scale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class INFO_BOX_CARRER : MonoBehaviour
{
    public Text MODE;
    public Text MONEY;
    public Text LEVEL;
    public Text REPUTATION;
    public Text STAJ;
    public Text ALL_KM;
    public Text ORDERS;
    public Text DTP;
    public Text LICENSE;
    public Text DRIVERS;
    public Text BOOKS;
    public Text PUZZLE;
    public Text REGION;

    /// <summary>
    /// Count of collected puzzle pieces; reset at the start of OnEnable so that enabling the panel
    /// again does not add onto the previous count.
    /// </summary>
    private int rty;

    /// <summary>
    /// Values read from DRIVER_1 to DRIVER_5 and their sum; they are fields, but only OnEnable uses
    /// them.
    /// </summary>
    private int driver_int;
    private int driver_1;
    private int driver_2;
    private int driver_3;
    private int driver_4;
    private int driver_5;

    private float RESPECT;
    private float RESPECT2;

    private int book;

    private int region_;
    private int reg_1;
    private int reg_2;
    private int reg_3;
    private int reg_4;
    private int reg_5;
    private int reg_6;

    // Update is called once per frame
    void Update()
    {
        // Re-reads the balance every frame so money changes show while the panel is open; every
        // other label is refreshed only when the panel is enabled again.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MONEY.text = PlayerPrefs.GetInt("PLAYER_MONEY") + " Руб";
        }
        else
        {
            MONEY.text = PlayerPrefs.GetInt("PLAYER_MONEY") + " Rub";
        }
    }

    private void OnEnable()
    {
        rty = 0;

        // Must run before any label is built, since every branch below tests GAME.LANGUAGE; any
        // stored value other than RUSSIAN, including an unset key, gives English text.
        GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");

        // Only 1 (arcade) and 0 (simulator) are handled; any other stored mode leaves MODE showing
        // whatever text it had before.
        if (PlayerPrefs.GetInt("CARRER_MODE") == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                MODE.text = "АРКАДА";
            }
            else
            {
                MODE.text = "ARCADE";
            }
        }
        if (PlayerPrefs.GetInt("CARRER_MODE") == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                MODE.text = "СИМУЛЯТОР";
            }
            else
            {
                MODE.text = "SIMULATOR";
            }
        }

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MONEY.text = PlayerPrefs.GetInt("PLAYER_MONEY") + " Руб";
        }
        else
        {
            MONEY.text = PlayerPrefs.GetInt("PLAYER_MONEY") + " Rub";
        }

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            LEVEL.text = PlayerPrefs.GetInt("PLAYER_LEVEL") + " ур.";
        }
        else
        {
            LEVEL.text = PlayerPrefs.GetInt("PLAYER_LEVEL") + " Lv";
        }


        if (GAME.LANGUAGE == "RUSSIAN")
        {
            ALL_KM.text = PlayerPrefs.GetInt("PLAYER_KILOMETER_ALL") + " Км";
        }
        else
        {
            ALL_KM.text = PlayerPrefs.GetInt("PLAYER_KILOMETER_ALL") + " Km";
        }

        // Plain counters shown as bare numbers; LICENSE is shown out of 5.
        DTP.text = PlayerPrefs.GetInt("DTP_ALL") + "";
        ORDERS.text = PlayerPrefs.GetInt("ORDERS") + "";
        LICENSE.text = PlayerPrefs.GetInt("LICENSE") + " / 5";

        driver_int = 0;
        driver_1 = PlayerPrefs.GetInt("DRIVER_1");
        driver_2 = PlayerPrefs.GetInt("DRIVER_2");
        driver_3 = PlayerPrefs.GetInt("DRIVER_3");
        driver_4 = PlayerPrefs.GetInt("DRIVER_4");
        driver_5 = PlayerPrefs.GetInt("DRIVER_5");

        // The five stored values are summed and shown out of 5, so the count is only right when
        // each key holds 0 or 1; for example 1, 1, 0, 1, 0 shows 3 / 5.
        driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
        DRIVERS.text = driver_int + " / 5";

        book = PlayerPrefs.GetInt("ALL_BOOK");
        BOOKS.text = book + " / 17";

        // Written into shared GAME state so that other code sees the same respect value that the
        // rank below is built from.
        GAME.RESPECT = PlayerPrefs.GetInt("RESPECT");

        // Counts the keys PAZL_PART0 through PAZL_PART24 that hold exactly 1; any other value,
        // including an unset key read as 0, is not counted.
        for (int i = 0; i < 25; i++)
        {
            int pasl = PlayerPrefs.GetInt("PAZL_PART" + i);
            if (pasl == 1)
            {
                rty = rty + 1;
            }
        }

        PUZZLE.text = rty + " / 24";

        region_ = 0;
        reg_1 = PlayerPrefs.GetInt("REGION_0");
        reg_2 = PlayerPrefs.GetInt("REGION_1");
        reg_3 = PlayerPrefs.GetInt("REGION_2");
        reg_4 = PlayerPrefs.GetInt("REGION_3");
        reg_5 = PlayerPrefs.GetInt("REGION_4");
        reg_6 = PlayerPrefs.GetInt("REGION_5");
        // Summed the same way as the drivers, over keys REGION_0 to REGION_5, and shown out of 6.
        region_ = reg_1 + reg_2 + reg_3 + reg_4 + reg_5 + reg_6;

        REGION.text = region_ + " / 6";

        // The ifs below are not exclusive: each threshold that is met overwrites the label, so the
        // highest one met wins. For example, RESPECT 3 writes RELIABLE, then FRIENDLY, then
        // POSITIVE, and 10 writes RISKY before BANDIT. A negative value matches none and leaves
        // the previous text.
        if (GAME.RESPECT == 0)
        {
            // Reported only for a signed-in user, and again every time the panel opens with
            // respect 0; the callback ignores the result.
            if (Social.localUser.authenticated == true)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LEGISLATIVE", 100.0f, (bool success) => { });
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ЗАКОНОПОСЛУШНЫЙ";
            }
            else
            {
                REPUTATION.text = "LEGISLATIVE";
            }
        }
        if (GAME.RESPECT >= 1f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "НАДЕЖНЫЙ";
            }
            else
            {
                REPUTATION.text = "RELIABLE";
            }
        }
        if (GAME.RESPECT >= 2f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ДРУЖЕЛЮБНЫЙ";
            }
            else
            {
                REPUTATION.text = "FRIENDLY";
            }
        }
        if (GAME.RESPECT >= 3f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ПОЛОЖИТЕЛЬНЫЙ";
            }
            else
            {
                REPUTATION.text = "POSITIVE";
            }
        }
        if (GAME.RESPECT >= 4f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "МИРНЫЙ";
            }
            else
            {
                REPUTATION.text = "PEACEFUL";
            }
        }
        if (GAME.RESPECT >= 5f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "НЕЙТРАЛЬНЫЙ";
            }
            else
            {
                REPUTATION.text = "NEUTRAL";
            }
        }
        if (GAME.RESPECT >= 6f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ПОДОЗРИТЕЛЬНЫЙ";
            }
            else
            {
                REPUTATION.text = "SUSPICIOUS";
            }
        }
        if (GAME.RESPECT >= 7f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ПОДОЗРЕВАЕМЫЙ";
            }
            else
            {
                REPUTATION.text = "SUSPECT";
            }
        }
        if(GAME.RESPECT >= 8f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ОПАСНЫЙ";
            }
            else
            {
                REPUTATION.text = "DANGEROUS";
            }
        }
        if (GAME.RESPECT >= 9f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "РИСКОВАННЫЙ";
            }
            else
            {
                REPUTATION.text = "RISKY";
            }
        }
        // Exact match, so only 10 reaches BANDIT and its achievement; a stored value above 10
        // stops at RISKY.
        if (GAME.RESPECT == 10f)
        {
            if (Social.localUser.authenticated == true)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BANDIT", 100.0f, (bool success) => { });
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "БАНДИТ";
            }
            else
            {
                REPUTATION.text = "BANDIT";
            }
        }

        // Each status from 0 to 11 maps to one title; a value outside that range leaves STAJ
        // unchanged.
        GAME.PLAYER_DRIVER_STATUS = PlayerPrefs.GetInt("PLAYER_DRIVER_STATUS");
        if (GAME.PLAYER_DRIVER_STATUS == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Чайник";
            }
            else
            {
                STAJ.text = "Rookie";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 1)
        {

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Новичок";
            }

            else
            {
                STAJ.text = "Newbie";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 2)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Энтузиаст";
            }
            else
            {
                STAJ.text = "Enthusiast";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 3)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Бывалый";
            }
            else
            {
                STAJ.text = "Experienced";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 4)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Опытный";
            }
            else
            {
                STAJ.text = "Skilled";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 5)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Инструктор";
            }
            else
            {
                STAJ.text = "Instructor";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 6)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Мастер";
            }
            else
            {
                STAJ.text = "Master";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 7)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Дальнобойщик";
            }
            else
            {
                STAJ.text = "Trucker";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 8)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Проффесионал";
            }
            else
            {
                STAJ.text = "Professional";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 9)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Элита";
            }
            else
            {
                STAJ.text = "Elite";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 10)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Король дорог";
            }
            else
            {
                STAJ.text = "King of the roads";
            }
        }
        if (GAME.PLAYER_DRIVER_STATUS == 11)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Легенда";
            }
            else
            {
                STAJ.text = "Legend";
            }
        }
    }
}
