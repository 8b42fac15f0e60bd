/*
 * Checks the first scene's menus: the career panel and its goals, the options panels, language
 * switching, the garage design shop and the history book. Progress and settings are written
 * straight into PlayerPrefs before the scripts are made. Asserts then read both PlayerPrefs and
 * GAME's statics, such as LANGUAGE and PLAYER_MONEY. Many checks close and reopen a panel's object
 * so that OnEnable runs again, showing that what a setter displays comes back from saved values
 * and not from leftover UI state.
 */
using System;
using System.Linq;
using AppodealAds.Unity.Api;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 0 jobs J3-J7: career menu, options, language, garage design shop, history book.</summary>
public class MenuJobsTests : GameTest, IDisposable
{
    /// <summary>
    /// The highlight colour the options panels give the chosen button in each group. The reopen
    /// checks compare against it.
    /// </summary>
    static readonly Color On = new Color(0.5f, 0.9f, 0, 0.85f);

    // Screen and listener volume live in the engine stand-in, which GameTest does not restore.
    public void Dispose() { Screen.SetResolution(1280, 720, true); AudioListener.volume = 1f; }

    /// <summary>
    /// Blank Text objects named T0 to Tn-1, used to fill TARGETS.
    /// </summary>
    static Text[] Texts(int n) => Enumerable.Range(0, n).Select(i => (Text)Engine.Blank(typeof(Text), "T" + i)).ToArray();
    static Color C(GameObject g) => g.GetComponent<Image>().color;
    /// <summary>
    /// Deactivating and then activating runs OnDisable and OnEnable, which is where panels redraw
    /// from PlayerPrefs.
    /// </summary>
    static void Reopen(Component c) { c.gameObject.SetActive(false); c.gameObject.SetActive(true); }

    /// <summary>The twelve career goals of TARGETS_ met (all but the company one when company is false).</summary>
    static void Goals(bool company = true)
    {
        foreach (var k in new[] { "COMPLETE_STORY", "MAXIMUM_UPGRADE" }) PlayerPrefs.SetInt(k, 1);
        PlayerPrefs.SetInt("COMPANY", company ? 1 : 0);
        // Sets every numbered key the goals read: houses 1..9, drivers 1..5, regions 0..5 and
        // puzzle parts 0..23.
        for (int i = 1; i < 10; i++) PlayerPrefs.SetInt("HOUSE_" + i, 1);
        for (int i = 1; i < 6; i++) PlayerPrefs.SetInt("DRIVER_" + i, 1);
        for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("REGION_" + i, 1);
        for (int i = 0; i < 24; i++) PlayerPrefs.SetInt("PAZL_PART" + i, 1);
        PlayerPrefs.SetInt("PLAYER_LEVEL", 15); PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", 1000);
        PlayerPrefs.SetInt("CARGO_ALL", 100); PlayerPrefs.SetInt("ALL_BOOK", 17);
        PlayerPrefs.SetInt("COMPANY_MONEY_ALL", 1000000);
        PlayerPrefs.SetInt("CARRER", 1); PlayerPrefs.SetInt("FIRST_LAUNCH", 1);
    }

    /// <summary>
    /// INFO_BOX and TARGETS start inactive, and the completion panel and both blurs start off. That
    /// way the asserts see only what CARRER_MANAGER itself turns on.
    /// </summary>
    static CARRER_MANAGER CareerMenu(out TARGETS_ targets, out INFO_BOX_CARRER info)
    {
        MainCamera();
        var i = Make<INFO_BOX_CARRER>(active: false);
        var t = Make<TARGETS_>(x => x.TARGETS = Texts(12), active: false);
        targets = t; info = i;
        return Make<CARRER_MANAGER>(c =>
        {
            c.INFO_BOX = i.gameObject; c.TARGETS_UI = t.gameObject;
            c.COMPLETE_UI.SetActive(false); c.BLUR.enabled = c.BLUR2.enabled = false;
        });
    }

    [Fact]
    public void J3_CareerMenu_PanelsBlurGoalsAndStats()
    {
        Goals();
        // The info box is expected to show CARRER_MODE 1 as ARCADE, RESPECT 6 as SUSPICIOUS and
        // driver status 7 as Trucker.
        PlayerPrefs.SetString("LANGUAGE", "ENGLISH"); PlayerPrefs.SetInt("CARRER_MODE", 1);
        PlayerPrefs.SetInt("RESPECT", 6); PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", 7);
        var cm = CareerMenu(out var targets, out var info);
        Frames(1);
        Assert.Equal("ARCADE|15 Lv|SUSPICIOUS|Trucker|17 / 17|24 / 24|6 / 6", string.Join("|", info.MODE.text,
            info.LEVEL.text, info.REPUTATION.text, info.STAJ.text, info.BOOKS.text, info.PUZZLE.text, info.REGION.text));

        bool Blurred() => cm.BLUR.enabled && cm.BLUR2.enabled;
        // Each tuple is an opener, its closer and its panel. Opening hides CARRER_UI and turns
        // both blurs on, and closing reverses all three.
        foreach (var (open, close, panel) in new (Action, Action, GameObject)[] {
            (cm.BONUS_OPEN, cm.CANCEL_BONUS, cm.GET_BONUS), (cm.FUEL_OPEN, cm.CANCEL_FUEL, cm.GET_FUEL),
            (cm.REMONT_OPEN, cm.CANCEL_REMONT, cm.GET_REMONT), (cm.OPEN_DESIGN, cm.CLOSE_DESIGN, cm.DESIGN_UI) })
        {
            open();
            Assert.True(panel.activeSelf && !cm.CARRER_UI.activeSelf && Blurred());
            close();
            Assert.True(!panel.activeSelf && cm.CARRER_UI.activeSelf && !cm.BLUR.enabled && !cm.BLUR2.enabled);
        }

        cm.OPEN_TARGETS();
        Assert.True(targets.gameObject.activeSelf && Blurred());
        Assert.All(targets.TARGETS, t => Assert.Equal("Done", t.text));
        Assert.Equal(1f, targets.PROGRESS_IMG.fillAmount);
        cm.CLOSE_TARGETS();                              // 12 of 12: the completion panel follows
        Assert.True(cm.COMPLETE_UI.activeSelf && !cm.CARRER_UI.activeSelf && Blurred());
        // COMPLETE_CARRER=1 records that the completion panel was shown. The next test relies on
        // this to see the panel only once.
        Assert.Equal(1, PlayerPrefs.GetInt("COMPLETE_CARRER"));
        cm.CLOSE_COMPLETE();
        Assert.True(!cm.COMPLETE_UI.activeSelf && cm.CARRER_UI.activeSelf && !Blurred());

        cm.OPEN_GARAGE();                                // the garage shows the truck unblurred
        Assert.True(cm.GARAGE_UI.activeSelf && cm.GARAGE_BACKGROUND.activeSelf && !cm.MAIN_BACKGROUND.activeSelf);
        Assert.True(!cm.CAM1.activeSelf && cm.CP.enabled && !cm.BLUR.enabled);
        cm.CLOSE_GARAGE();
        Assert.True(!cm.GARAGE_UI.activeSelf && cm.MAIN_BACKGROUND.activeSelf && cm.CAM1.activeSelf && !cm.CP.enabled);
        Assert.Equal(new Color(0, 0.68f, 1, 1), cm.ZIL_COLOR.color);
    }

    /// <summary>
    /// With the company goal unmet, the progress bar reads 0.9 and TARGETS[1] turns red. The
    /// completion panel waits until all twelve goals are met and then appears only once.
    /// </summary>
    [Fact]
    public void J3_Goals_CompletionPanelOnlyAtTwelveAndOnlyOnce()
    {
        Goals(company: false);
        var cm = CareerMenu(out var targets, out _);
        cm.OPEN_TARGETS();
        Assert.Equal(0.9f, targets.PROGRESS_IMG.fillAmount);
        Assert.Equal(new Color(1, 0, 0, 1), targets.TARGETS[1].color);
        cm.CLOSE_TARGETS();
        Assert.False(cm.COMPLETE_UI.activeSelf);

        // PlayerPrefs changes are picked up by the next OPEN_TARGETS without rebuilding the menu.
        PlayerPrefs.SetInt("COMPANY", 1);
        cm.OPEN_TARGETS(); cm.CLOSE_TARGETS();
        Assert.True(cm.COMPLETE_UI.activeSelf);
        cm.CLOSE_COMPLETE();
        cm.OPEN_TARGETS(); cm.CLOSE_TARGETS();           // seen once: the goals just close
        Assert.True(!cm.COMPLETE_UI.activeSelf && cm.CARRER_UI.activeSelf && !cm.BLUR.enabled);
    }

    /// <summary>An options panel with its sliders ranged as in the scene (0..10 and 0..100).</summary>
    static T Panel<T>() where T : Component => Make<T>(p =>
    {
        // Every public Slider field gets a maximum of 100 if its name contains VOLUME and 10
        // otherwise. Values set later, such as 35 for volume or 6 for speed, then fall within
        // range.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Slider)))
            ((Slider)f.GetValue(p)).maxValue = f.Name.Contains("VOLUME") ? 100 : 10;
    });

    [Fact]
    public void J4_Options_SavedShownOnReopen_ResetsWriteDefaults_QuickOptions()
    {
        MainCamera();
        // A stored 1920x1080 screen with SET_VIDEO_60 gives 1152x648, which is 60% of each side.
        PlayerPrefs.SetInt("SCR_WIDTH", 1920); PlayerPrefs.SetInt("SCR_HEIGHT", 1080);
        var o = Panel<OPTIONS_MANAGER>();
        o.SET_TRAFFIC_HIGH(); o.SET_LEAVES_OFF(); o.SET_CONTROL_3(); o.CHANGE_CC_60(); o.SET_VIDEO_60();
        o.MASTER_VOLUME_.value = 35; o.CHANGE_MASTER_VOLUME();
        // High traffic is stored as 2, leaves off as 0, and control scheme 3 as CONTROL_TYPE 2 and
        // CONTROL 2.
        Assert.Equal((2, 0, 2, 2), (PlayerPrefs.GetInt("TRAFFIC"), GAME.LEAVES, GAME.CONTROL_TYPE, PlayerPrefs.GetInt("CONTROL")));
        Assert.Equal((60f, 1152, 648), (DAMAGE_SYSTEM.CC_SPEED, Screen.width, Screen.height));
        Assert.Equal(3.5f, AudioListener.volume, 3);     // the stored 0.35 times ten

        // The volume slider and the traffic colour are wiped, so the reopen has to restore both
        // from PlayerPrefs.
        o.MASTER_VOLUME_.value = 0; o.TRAFFIC_HIGH.GetComponent<Image>().color = Color.white;
        Reopen(o);
        Assert.Equal(On, C(o.TRAFFIC_HIGH)); Assert.Equal(On, C(o.LEAVES_OFF)); Assert.Equal(On, C(o.VIDEO_QUALITY_60));
        // The 60 km/h cruise button is painted its own green, not On.
        Assert.Equal(new Color(0, 0.8f, 0, 0.9f), o.CC_60KM.GetComponent<Image>().color);
        Assert.Equal(35f, o.MASTER_VOLUME_.value, 3);

        // Deleting settings quits the application and writes defaults: traffic 1, resolution 80
        // and English.
        o.CONFIRM_DELETE_ALL_SETTING();
        Assert.True(Application.isQuitting);
        Assert.Equal((1, 80, "ENGLISH"), (PlayerPrefs.GetInt("TRAFFIC"), PlayerPrefs.GetInt("RESOLUTION"), PlayerPrefs.GetString("LANGUAGE")));
        PlayerPrefs.SetInt("BOOK_3", 1); PlayerPrefs.SetInt("CARRER", 1);
        // Deleting saves resets progress: money 2500, career and book 3 cleared, respect 5 and
        // PARKING21 set to 1.
        o.CONFIRM_DELETE_ALL_SAVES();
        Assert.Equal((2500, 0, 0, 5, 1), (PlayerPrefs.GetInt("PLAYER_MONEY"), PlayerPrefs.GetInt("CARRER"),
            PlayerPrefs.GetInt("BOOK_3"), PlayerPrefs.GetInt("RESPECT"), PlayerPrefs.GetInt("PARKING21")));

        var q = Panel<QUICK_OPTIONS>();                  // the pause menu's options in the career scene
        q.SET_RAIN_HIGH(); q.SET_HINTS_OFF();
        // A speed slider value of 6 is expected to give RCC UIButtonSensitivity 0.9, and reopening
        // must show 6 again.
        q.SPEED_CONTROL_.value = 6; q.CHANGE_CONTROL_SPEED();
        Assert.Equal((2, 2, 0), (PlayerPrefs.GetInt("RAIN"), GAME.RAIN_, GAME.HITS_));
        Assert.Equal(0.9f, RCC_Settings.instance.UIButtonSensitivity, 3);
        Reopen(q);
        Assert.Equal(On, C(q.RAIN_HIGH)); Assert.Equal(On, C(q.HINTS_OFF));
        Assert.Equal(6f, q.SPEED_CONTROL_.value, 3);
    }

    /// <summary>Every highlight a setter paints must come back from PlayerPrefs when the panel reopens.</summary>
    static void EachSetterSurvivesReopen(MonoBehaviour panel, params string[] skip)
    {
        // Collects the Image of every public GameObject or Button field. Fields of any other type
        // map to null and are dropped.
        var all = panel.GetType().GetFields().Select(f => f.GetValue(panel))
            .Select(v => v is GameObject g ? g : v is Button b ? b.gameObject : null)
            .Where(g => g != null).Select(g => g.GetComponent<Image>()).ToArray();
        foreach (var i in all) i.color = Color.clear;
        Reopen(panel);                                   // the buttons OnEnable paints
        // Only images that OnEnable paints are kept. At least 20 are required, so the check covers
        // real buttons.
        var images = all.Where(i => !i.color.Equals(Color.clear)).ToArray();
        Assert.True(images.Length >= 20);
        // The setters are the parameterless public SET_* and CHANGE_CC* methods whose names
        // contain no skip entry. More than 15 must be found.
        var setters = panel.GetType().GetMethods().Where(m => (m.Name.StartsWith("SET_") || m.Name.StartsWith("CHANGE_CC"))
            && m.GetParameters().Length == 0 && !skip.Any(m.Name.Contains)).ToArray();
        Assert.True(setters.Length > 15);
        foreach (var m in setters)
        {
            // The colours each setter paints are recorded, wiped and must be repainted identically
            // on reopen. A mismatch fails with that setter's name.
            m.Invoke(panel, null);
            var painted = images.Select(i => i.color).ToArray();
            foreach (var i in images) i.color = Color.clear;
            Reopen(panel);
            Assert.True(painted.SequenceEqual(images.Select(i => i.color)), m.Name + " is not shown on reopen");
        }
    }

    [Fact]
    public void J4_EverySetterIsShownOnReopen_JoystickSchemeFallsBackWithoutPad()
    {
        MainCamera();
        var o = Panel<OPTIONS_MANAGER>();
        o.CONFIRM_DELETE_ALL_SETTING();                  // every group holds a value OnEnable knows
        // The NOISE, VINTAGE and CONTROL_4 setters are left out of the loop. CONTROL_4 is checked
        // on its own below.
        EachSetterSurvivesReopen(o, "NOISE", "VINTAGE", "CONTROL_4");
        var q = Panel<QUICK_OPTIONS>();
        EachSetterSurvivesReopen(q, "CONTROL_4");

        // CONTROL_4 stores CONTROL 3 and GAME_JOYSTICK 1. Reopening with no pad connected falls
        // back to scheme 0 with the joystick off and disables CONTROL_4_BUT.
        o.SET_CONTROL_4();
        Assert.Equal((3, 1), (PlayerPrefs.GetInt("CONTROL"), PlayerPrefs.GetInt("GAME_JOYSTICK")));
        Reopen(o);                                       // no pad is connected
        Assert.Equal((0, 0, 0), (GAME.CONTROL_TYPE, GAME.JOYSTICK_ENABLE, PlayerPrefs.GetInt("CONTROL")));
        Assert.False(o.CONTROL_4_BUT.interactable);
    }

    [Fact]
    public void J4_QuickOptionsSensitivities_AreThoseTheCareerStartApplies()
    {
        MainCamera();
        var q = Panel<QUICK_OPTIONS>();
        q.SPEED_CONTROL_.value = 6; q.CHANGE_CONTROL_SPEED();
        q.ACS_SPEED_.value = 4; q.CHANGE_ACS_SPEED();
        var rcc = RCC_Settings.instance;
        var live = (rcc.UIButtonSensitivity, rcc.gyroSensitivity);
        // All four values are zeroed so that whatever GAME sets after starting can only come from
        // PlayerPrefs.
        rcc.UIButtonSensitivity = rcc.gyroSensitivity = GAME.SPEED_CONTROl = GAME.SPEED_ACS = 0;
        Make<GAME>();                                    // the next session reads the same saved values
        // Two frames let GAME's Awake and Start run.
        Frames(2);
        Assert.Equal(live, (rcc.UIButtonSensitivity, rcc.gyroSensitivity));
    }

    [Fact]
    public void J5_Language_ChangeIsFollowedByTextsImagesAndHints()
    {
        MainCamera();
        var lang = Make<CHANGE_LANG>();                  // first launch: nothing stored yet
        Assert.Equal(("ENGLISH", "ENGLISH", "English"), (PlayerPrefs.GetString("LANGUAGE"), GAME.LANGUAGE, lang.TEXT.text));
        lang.CHANGE();
        // CHANGE switches from ENGLISH to RUSSIAN and updates PlayerPrefs, GAME.LANGUAGE and the
        // button text together. A second call switches back.
        Assert.Equal(("RUSSIAN", "RUSSIAN", "Русский"), (PlayerPrefs.GetString("LANGUAGE"), GAME.LANGUAGE, lang.TEXT.text));

        var label = Engine.Build("label", new[] { typeof(Text), typeof(LANG_CHANGE) }, g =>
        { var l = g.GetComponent<LANG_CHANGE>(); l.RUS = "Гараж"; l.ENG = "Garage"; });
        var onlyEng = Make<CHECK_LANG_>(c => c.ENG = true);
        var onlyRus = Make<CHECK_LANG_>(c => c.RUS = true);
        var flag = Engine.Build("flag", new[] { typeof(Image), typeof(SET_IMG_) }, g =>
        { var s = g.GetComponent<SET_IMG_>(); s.RUS = new Sprite { name = "ru" }; s.ENG = new Sprite { name = "en" }; });
        var tut = Make<TUT_CAHNGE>(t => t.RUS.SetActive(false));
        var hint = Engine.Build("hint", new[] { typeof(Text), typeof(LOADING_HINTS) });
        // One frame runs each script's start-up while Russian is active.
        Frames(1);
        Assert.Equal("Гараж", label.GetComponent<Text>().text);
        Assert.Null(label.GetComponent<LANG_CHANGE>());  // it sets the text once and goes
        // CHECK_LANG_ hides an object whose language flag does not match, so the English-only
        // object is hidden and the Russian-only one is shown.
        Assert.True(!onlyEng.gameObject.activeSelf && onlyRus.gameObject.activeSelf);
        Assert.Equal("ru", flag.GetComponent<Image>().sprite.name);
        Assert.True(tut.RUS.activeSelf);
        Assert.StartsWith("Совет дня", hint.GetComponent<Text>().text);

        lang.CHANGE();
        // Reopening runs OnEnable again, so the flag and the tip pick up English.
        Reopen(flag.transform); Reopen(hint.transform);
        Assert.Equal(("ENGLISH", "en"), (GAME.LANGUAGE, flag.GetComponent<Image>().sprite.name));
        Assert.StartsWith("Tip of the day", hint.GetComponent<Text>().text);
    }

    [Fact]
    public void J5_EveryLoadingTipCanBeShown()
    {
        GAME.LANGUAGE = "ENGLISH";
        // A fixed seed makes the 3000 draws the same on every run, so the count of distinct tips
        // is stable.
        UnityEngine.Random.InitState(5);
        var hint = Engine.Build("hint", new[] { typeof(Text), typeof(LOADING_HINTS) });
        var seen = new System.Collections.Generic.HashSet<string>();
        for (int i = 0; i < 3000; i++) { Reopen(hint.transform); seen.Add(hint.GetComponent<Text>().text); }
        Assert.Equal(58, seen.Count);                    // 58 tips are written
    }

    [Fact]
    public void J6_GarageDesign_BuyLowersMoney_RefusedWhenShort()
    {
        MainCamera();
        GAME.LANGUAGE = "ENGLISH";
        PlayerPrefs.SetInt("PLAYER_MONEY", 20000);
        GAME.PLAYER_MONEY = 20000;                       // as CARRER_MANAGER loaded it
        var tex = Enumerable.Range(0, 7).Select(i => new Texture2D(1, 1) { name = "wall" + i }).ToArray<Texture>();
        // Seven wall textures with one sprite each.
        var shop = Make<GARAGE_THEME>(g => { g.GARAGE_TEXTURE = tex; g.SPR_GARAGE = tex.Select(t => new Sprite()).ToArray(); });
        Assert.True(shop.CURRENT.activeSelf && !shop.BUY_.interactable);   // design 0 is owned
        shop.NEXT();
        // NEXT shows design 1 at 7000 and puts its texture on GARAGE_MATERIAL as a preview before
        // it is bought.
        Assert.Equal(("7000 Rub", tex[1]), (shop.COST.text, shop.GARAGE_MATERIAL.mainTexture));
        Assert.True(shop.BUY_.interactable);
        shop.BUY();
        // Buying takes 20000 - 7000 = 13000 and writes it to PlayerPrefs and the money text, and
        // stores GARAGE_DESIGN 1.
        Assert.Equal((1, 13000, "13000 Rub"), (PlayerPrefs.GetInt("GARAGE_DESIGN"), PlayerPrefs.GetInt("PLAYER_MONEY"), shop.PLAYER_MONEY.text));
        Assert.True(shop.CURRENT.activeSelf && !shop.BUY_.interactable);

        shop.PREV(); shop.PREV();                        // wraps to design 6: 25000 is too dear
        Assert.Equal("25000 Rub", shop.COST.text);
        Assert.False(shop.BUY_.interactable);
        // A design that cannot be afforded leaves BUY_ disabled and painted red (1,0,0,0.7).
        Assert.Equal(new Color(1f, 0f, 0f, 0.7f), shop.BUY_.GetComponent<Image>().color);
        shop.CLOSE();                                    // the owned wall goes back on
        Assert.Equal(tex[1], shop.GARAGE_MATERIAL.mainTexture);
        // Closing charges nothing further, and the static money matches the stored 13000.
        Assert.Equal(13000, GAME.PLAYER_MONEY);
    }

    /// <summary>
    /// BOOK_UI starts inactive so the caller chooses when OnEnable runs. MENU true is the menu's
    /// book. The driving book also gets PLAYER_, and the test expects the truck's engine to be off
    /// while it is open.
    /// </summary>
    static PHOTO_COLLAGE Book(bool menu, GameObject player = null) =>
        Engine.Build("BOOK_UI", new[] { typeof(Image), typeof(PHOTO_COLLAGE) }, g =>
        {
            var p = g.GetComponent<PHOTO_COLLAGE>();
            p.MENU = menu; p.IMG = Enumerable.Range(0, 10).Select(i => new Sprite()).ToArray();
            if (player != null) p.PLAYER_ = player;
        }, active: false).GetComponent<PHOTO_COLLAGE>();

    [Fact]
    public void J7_HistoryBook_PagesShowUnlockedFragments_PickupUnlocks()
    {
        MainCamera();
        GAME.LANGUAGE = "ENGLISH";
        Appodeal.ShowRequests.Clear();
        var truck = Engine.Build("ZIL", new[] { typeof(BoxCollider), typeof(RCC_CarControllerV3) });
        truck.tag = "Player";
        var drive = Book(menu: false, player: truck);
        var pickup = Make<BOOK>(b => { b.ID_ = 2; b.UI_ = drive.gameObject; });
        // OnTriggerEnter is sent by hand with the Player-tagged truck's collider, standing for a
        // physics contact.
        pickup.gameObject.SendMessage("OnTriggerEnter", truck.GetComponent<Collider>());
        Frames(1);
        // Page ID 2 stores BOOK_2 and raises ALL_BOOK to 1. The book opens on part 3, because IDs
        // count from 0.
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("BOOK_2"), PlayerPrefs.GetInt("ALL_BOOK")));
        // !pickup uses Unity's bool conversion, which is false for a destroyed object, so the
        // pickup has removed itself.
        Assert.True(drive.gameObject.activeSelf && !pickup);
        Assert.Equal("Birth of the Legend (part 3)", drive.HEADER.text);
        Assert.False(truck.GetComponent<RCC_CarControllerV3>().engineRunning);
        // Closing the driving book requests one interstitial ad and shows ENGINE_ again.
        drive.CLOSE_BOOK();
        Assert.Equal(new[] { Appodeal.INTERSTITIAL }, Appodeal.ShowRequests);
        Assert.True(drive.ENGINE_.activeSelf);

        // BOOK_2 is already set, so a new pickup with the same ID removes itself within one frame.
        var again = Make<BOOK>(b => b.ID_ = 2);          // a collected page is gone next time
        Frames(1);
        Assert.False(again);

        // Only BOOK_0 and BOOK_2 are unlocked. Fragment 2 shows the EMPTY view, and fragment 3
        // shows its text.
        PlayerPrefs.SetInt("BOOK_0", 1);
        var book = Book(menu: true);
        book.gameObject.SetActive(true);
        Assert.Equal(("FRAGMENT 1 / 17", "Birth of the Legend (part 1)"), (book.FRAGMENT.text, book.HEADER.text));
        book.NEXT();
        Assert.True(book.EMPTY.activeSelf && !book.HEADER.enabled && !book.MAIN_TEXT.enabled);
        book.NEXT();
        Assert.Equal(("FRAGMENT 3 / 17", "Birth of the Legend (part 3)"), (book.FRAGMENT.text, book.HEADER.text));
        // Going back three times from fragment 3 visits 2, then 1, then wraps to 17, which is
        // locked.
        book.PREVIOS(); book.PREVIOS(); book.PREVIOS();
        Assert.Equal("FRAGMENT 17 / 17", book.FRAGMENT.text);
        Assert.True(book.EMPTY.activeSelf);
    }

    [Fact]
    public void J7_BookReopenedAfterALockedPage_ShowsTheFirstFragment()
    {
        MainCamera();
        GAME.LANGUAGE = "ENGLISH";
        PlayerPrefs.SetInt("BOOK_0", 1);
        var book = Book(menu: true);
        book.gameObject.SetActive(true);
        // Going back from fragment 1 wraps to the locked fragment 17. Reopening must start again
        // at fragment 1 with the page visible, not the EMPTY view.
        book.PREVIOS();                                  // fragment 17 is locked
        Reopen(book);
        Assert.Equal("FRAGMENT 1 / 17", book.FRAGMENT.text);
        Assert.True(!book.EMPTY.activeSelf && book.HEADER.enabled && book.MAIN_TEXT.enabled);
    }
}
