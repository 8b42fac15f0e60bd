/*
 * Exercises the cargo side of the career scene. Scene builds the truck, depot 3 with its category
 * menu, the mafia zone and menu, the delivery mode with cargo and finish prefabs, the body
 * switcher and the result panel. TakeOrder and TakeMafiaOrder walk to a pickup, LoseCargo forces a
 * loss, and the facts continue from there. State passes through statics of CARGO_MODE, GAME and
 * BASE_SERVICE and through PlayerPrefs, so the pay facts set those statics with Order and toggle
 * the result panel to pay. Random is seeded so card and licence rolls repeat.
 */
using System;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Random = UnityEngine.Random;

/// <summary>J12-J15: cargo orders from the depot and the mafia, delivery, loss, licences.</summary>
public class CargoTests : GameTest
{
    /// <summary>
    /// Set by Scene and read by the helpers and facts that follow it; in a fact that skips Scene
    /// they stay null.
    /// </summary>
    GameObject prefabs, player, menu, mafiaUi, stopMafia, mafiaList;
    RCC_CarControllerV3 car;
    BASE_SERVICE depot;
    CARGO_MANAGER list;
    CARGO_MODE mode;
    KUZOV_SELECT kuzov;
    CARGO_RESULT result;
    MAFIA_SERVICE_ mafia;
    MAFIA_SERVICE zone;
    /// <summary>
    /// The truck's collider, passed with trigger messages as a zone would receive it.
    /// </summary>
    Collider Truck => player.GetComponent<Collider>();

    /// <summary>Blank references a prefab or panel holds become its children, as in the scene.</summary>
    static void Adopt(Component c)
    {
        // Reflects over public instance fields; each one holding an unparented GameObject or
        // component, other than the owner itself, is moved under the owner without keeping world
        // position, so copying the prefab copies it too.
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            var go = f.GetValue(c) switch { GameObject g => g, Component k => k.gameObject, _ => null };
            if (go != null && go != c.gameObject && go.transform.parent == null) go.transform.SetParent(c.transform, false);
        }
    }

    static GameObject Child(string name, Transform parent, params Type[] types) => Engine.Build(name, types, null, true, parent, false);

    /// <summary>
    /// One category: a card prefab of the given ITEM type under the inactive holder, then a
    /// generator holding it. A mafia category takes CAT 10 whatever i is, so i then only names the
    /// object.
    /// </summary>
    GameObject Category(int i, Transform parent, Type item, bool mafiaCargo)
    {
        var card = Engine.Build("ITEM", new[] { item, typeof(Image), typeof(Button) },
            g => { g.tag = "ITEM"; Adopt(g.GetComponent(item)); }, true, prefabs.transform);
        return Engine.Build<CARGO_GENERATOR>("CAT" + i, c => { c.CAT = mafiaCargo ? 10 : i; c.mafia_cargo = mafiaCargo; c.ITEM_PREFAB = card; Adopt(c); },
            true, parent).gameObject;
    }

    /// <summary>
    /// Five star objects; built inactive, so the facts pay out by switching it on and off.
    /// </summary>
    static CARGO_RESULT ResultPanel() =>
        Make<CARGO_RESULT>(r => r.RATING = Enumerable.Range(0, 5).Select(n => new GameObject("STAR" + n)).ToArray(), false);

    /// <summary>The career scene's cargo parts: the truck, depot 3 (Ozersk) and its menu, the mafia
    /// zone and menu, the delivery mode with cargo and finish prefabs, the body switcher, the results.</summary>
    void Scene()
    {
        Random.InitState(12); // the cards' rolls repeat
        GAME.PLAYER_LEVEL = 2; // no card is locked
        MainCamera().gameObject.AddComponent<ScreenFader>();
        new GameObject("GAME_MAP");
        prefabs = new GameObject("PREFABS");
        prefabs.SetActive(false);
        player = Engine.Build("ZIL130_MAIN", new[] { typeof(RCC_CarControllerV3), typeof(Rigidbody), typeof(BoxCollider) }, g => g.tag = "Player");
        car = player.GetComponent<RCC_CarControllerV3>();
        player.GetComponent<Rigidbody>().mass = 6000;
        GAME.PLAYER = player; // as GAME.Awake finds it

        menu = new GameObject("ZAPRAVKA_UI");
        menu.SetActive(false);
        var listGo = Child("CARGO_LIST", menu.transform, typeof(CARGO_MANAGER));
        // Category 0 uses ITEM_, and categories 1 to 9 use ITEM_1 to ITEM_9, looked up by name in
        // the game's assembly; a name that does not resolve yields null there.
        var types = new[] { typeof(ITEM_) }.Concat(Enumerable.Range(1, 9).Select(n => typeof(ITEM_).Assembly.GetType("ITEM_" + n))).ToArray();
        list = listGo.GetComponent<CARGO_MANAGER>();
        list.CATEGORY = Enumerable.Range(0, 10).Select(i => Category(i, listGo.transform, types[i], false)).ToArray();
        Engine.FillBlanks(list);

        var events = Child("EVENTS", new GameObject("Canvas").transform);
        stopMafia = Child("ENGINE_STOP_MAFIA", events.transform);
        mafiaUi = Child("MAFIA_SERVICE", events.transform);
        mafiaList = Engine.Build("CARGO_LIST_MAFIA", new[] { typeof(CARGO_MANAGER) }, null, false, mafiaUi.transform);
        // The mafia list holds a single category of ITEM_10 cards with CAT 10.
        mafiaList.GetComponent<CARGO_MANAGER>().CATEGORY = new[] { Category(0, mafiaList.transform, typeof(ITEM_10), true) };

        result = ResultPanel();
        depot = Engine.Build("BASE", new[] { typeof(BASE_SERVICE), typeof(SpriteRenderer), typeof(BoxCollider) }, g =>
        {
            var b = g.GetComponent<BASE_SERVICE>();
            // The depot and the menu's list share the same category objects, so the depot toggles
            // what the list shows; CUR_PLACE 3 is the depot TakeOrder expects.
            b.player = player; b.CUR_PLACE = 3; b.ZAPRKAVKA_UI = menu; b.CARGO_FINISH_UI = result.gameObject;
            b.CARGO_CATEGORY_LIST = list.CATEGORY; b.INFO_CATEGORY = list.CATEGORY.Select(c => new GameObject("INFO")).ToArray();
            foreach (var panel in new[] { b.FIRTS_GRUZ_UI, b.UI_STOP_ENGINE, b.LICENSE_UI, b.GOOD_LUCK_MSG, b.GOOD_LUCK_MSG_MAFIA, b.ENGINE_RUN })
                panel.SetActive(false);
        }).GetComponent<BASE_SERVICE>();

        var cargo = Child("GRUZ", prefabs.transform, typeof(CARGO_CONTROL));
        cargo.tag = "GRUZ";
        // One piece worth 5 percent, so a fall takes 99 to 94 in J13; LoseCargo raises it to 100.
        Engine.Build<cargo_lost>("PIECE", p => p.PERCENT = 5, true, cargo.transform);
        // Each finish root is tagged FINISH_CARGO and holds a BASE_POS trigger pointing back to
        // it, plus the CAR_MAFIA child J15 looks for.
        GameObject Finish(string name)
        {
            var root = Child(name, prefabs.transform);
            root.tag = "FINISH_CARGO";
            Engine.Build("BASE_POS", new[] { typeof(CARGO_FINISH), typeof(SpriteRenderer) }, g => g.GetComponent<CARGO_FINISH>().BASE = root, true, root.transform);
            Child("CAR_MAFIA", root.transform);
            return root;
        }
        // The same prefab eight times in each of the ten lists, so any category and any roll
        // spawns this one cargo.
        var eight = Enumerable.Repeat(cargo, 8).ToArray();
        mode = Make<CARGO_MODE>(m =>
        {
            m.PLAYER = player; m.FINISH = Finish("FINISH"); m.FINISH_MAFIA = Finish("FINISH_MAFIA"); m.MAFIA_CARGO = cargo;
            m.CARGOS = m.CARGOS2 = m.CARGOS3 = m.CARGOS4 = m.CARGOS5 = m.CARGOS6 = m.CARGOS7 = m.CARGOS8 = m.CARGOS9 = m.CARGOS10 = eight;
            m.CARGO_FALIED_UI = Make<CARGO_FALIED>(active: false).gameObject;
            m.CARGO_FALIED_UI_MAFIA = Make<CARGO_FALIED>(active: false).gameObject;
        });
        // ZIL_MAIN is the truck's rigidbody, whose mass J12 and J14 check.
        kuzov = Make<KUZOV_SELECT>(k => { k.LIGHTS_ZIL = new GameObject[0]; k.ZIL_MAIN = player.GetComponent<Rigidbody>(); });
        mafia = Make<MAFIA_SERVICE_>(m => { m.player = player; m.MAFIA_UI = mafiaUi; m.UI_STOP_ENGINE = stopMafia; });
        zone = Engine.Build("MAFIA_ZONE", new[] { typeof(MAFIA_SERVICE), typeof(SpriteRenderer), typeof(BoxCollider) }).GetComponent<MAFIA_SERVICE>();
        PlayerPrefs.SetInt("ZADANIE_1", 1);
        PlayerPrefs.SetInt("FIRST_GRUZ", 1);
        Frames(1); // the zone finds its panels, then they hide
        mafia.HIDE_UI();
        stopMafia.SetActive(false);
        mafiaList.SetActive(true);
    }

    /// <summary>
    /// Returns the first seed from 0 to 99 whose first Range(0, 3) draw is 1; First throws if no
    /// seed qualifies. Reseeding with it just before the rating makes the one-in-three licence roll
    /// come up.
    /// </summary>
    static int LicenceSeed() => Enumerable.Range(0, 100).First(s => { Random.InitState(s); return Random.Range(0, 3) == 1; });

    /// <summary>
    /// FindGameObjectsWithTag returns only active objects, so the inactive prefab cards under the
    /// holder are not counted.
    /// </summary>
    static GameObject[] Cards() => GameObject.FindGameObjectsWithTag("ITEM");

    /// <summary>J12 up to the pickup: stop in the depot, look through every category, take a category-0 card.</summary>
    void TakeOrder()
    {
        Scene();
        car.speed = 5;
        // DontRequireReceiver lets the Enter message go unhandled; the prompt is driven by Stay.
        depot.gameObject.SendMessage("OnTriggerEnter", Truck, SendMessageOptions.DontRequireReceiver);
        depot.gameObject.SendMessage("OnTriggerStay", Truck);
        Assert.False(depot.UI_STOP_ENGINE.activeSelf); // still rolling: no prompt
        car.speed = 0;
        depot.gameObject.SendMessage("OnTriggerStay", Truck);
        Assert.True(depot.UI_STOP_ENGINE.activeSelf && BASE_SERVICE.CURRENT_PLACE == 3);

        depot.STOP_ENGINE();
        Assert.True(menu.activeSelf && !car.engineRunning);
        Assert.True(list.CATEGORY[0].activeSelf && !list.CATEGORY[1].activeSelf);
        Assert.True(depot.INFO_CATEGORY[0].activeSelf && !depot.INFO_CATEGORY[1].activeSelf);
        // Runs from 9 down to 0, so category 0 is selected last and its cards are the ones left.
        for (int v = 9; v >= 0; v--) // every category fills its own cards
        {
            list.CARGO_SELECT.GetComponent<Dropdown>().value = v;
            list.SELET_CATEGORY();
            // Two frames give the generator time to fill its cards.
            Frames(2);
            // The card type is the first MonoBehaviour on the prefab, the ITEM class that Category
            // adds first.
            var type = list.CATEGORY[v].GetComponent<CARGO_GENERATOR>().ITEM_PREFAB.GetComponents<MonoBehaviour>()[0].GetType();
            Assert.InRange(Cards().Length, 1, 8);
            Assert.All(Cards(), c => Assert.NotNull(c.GetComponent(type)));
        }
        // Pickup stays disabled until a card is selected.
        Assert.False(list.GRUZ_PICKUP.interactable);
        var card = Cards()[0].GetComponent<ITEM_>();
        card.SELECT_();
        Frames(1);
        // Selecting copies the card's money and destination into CARGO_MODE's statics.
        Assert.True(list.GRUZ_PICKUP.interactable && CARGO_MODE.MONEY == card.MONEY_);
        Assert.Equal(card.CARGO_DESTANATION.text, CARGO_MODE.GRUZ_KUDA);

        depot.PICKUP_GRUZ();
        Assert.True(GAME.CARGO_MODE == 1 && CARGO_MODE.PICKUP_GRUZ == 1 && !menu.activeSelf);
        Assert.Equal("Ozersk city", CARGO_MODE.GRUZ_OTKUDA);
        Assert.Equal(new Vector3(1658, 11, 1421), player.transform.position);
        Frames(3);
    }

    /// <summary>J15 up to the pickup: stop in the mafia zone, take its card, load at the sea port.</summary>
    void TakeMafiaOrder()
    {
        Scene();
        // Sector 2 is set before the zone is entered; the stop then reports place 5.
        GAME.CURRENT_SECTOR = 2;
        zone.gameObject.SendMessage("OnTriggerStay", Truck);
        Assert.True(stopMafia.activeSelf && MAFIA_SERVICE_.CURRENT_PLACE == 5);

        mafia.STOP_ENGINE();
        Assert.True(mafiaUi.activeSelf && MAFIA_SERVICE_.V_MAFIA == 1);
        Frames(2);
        Assert.InRange(Cards().Length, 1, 5);
        Cards()[0].GetComponent<ITEM_10>().SELECT_();
        Assert.True(CARGO_MODE.MAFIA_CARGO_);
        depot.PICKUP_GRUZ_MAFIA_(); // the button also closes the menu
        mafia.HIDE_UI();
        Assert.True(GAME.CARGO_MODE == 1 && CARGO_MODE.GRUZ_OTKUDA == "Sea port");
        Frames(3);
    }

    /// <summary>Every piece falls off far behind the camera; the loss screen follows.</summary>
    void LoseCargo()
    {
        var piece = UnityEngine.Object.FindObjectOfType<cargo_lost>();
        piece.PERCENT = 100;
        piece.transform.position = new Vector3(500, 0, 0); // left far behind the camera
        // 80 frames let the fall register and bring the percent to 0; 40 more frames at the 0.2
        // step bring the loss screen.
        Frames(80);
        Assert.Equal(0, CARGO_MODE.CARGO_PERCENT);
        Frames(40, 0.2f);
    }

    [Fact]
    public void J12_TakeOrder_DepotMenuCardsPickup_LoadsBodyAndCountsOrder()
    {
        TakeOrder();
        Assert.Equal(0, CARGO_MODE.PICKUP_GRUZ); // loaded (2), then the body switched (0)
        Assert.True(kuzov.SHORT_KUZOV.activeSelf && GAME.KUZOV_SELECT == 1);
        Assert.Single(GameObject.FindGameObjectsWithTag("GRUZ"));
        Assert.True(GameObject.Find("BASE_POS") != null && Cards().Length == 0);
        // The mass grows by 500 per unit of MASSA over the bare 6000.
        Assert.Equal(6000 + CARGO_MODE.MASSA * 500, player.GetComponent<Rigidbody>().mass);
        Assert.True(PlayerPrefs.GetInt("ORDERS") == 1 && !depot.GOOD_LUCK_MSG.activeSelf);
        Frames(100, 0.05f); // the 3 s wait in PICKUP_GRUZ_
        Assert.True(depot.GOOD_LUCK_MSG.activeSelf && depot.ENGINE_RUN.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J13_Deliver_TimerDamageFinish_PaysCountsAndGrantsLicence()
    {
        TakeOrder();
        GAME.MY_COMPANY = 1;
        int time = CARGO_MODE.TIME;
        Frames(400, 1f); // an hour passes per 100 frames
        // Four hours: TIME counts down 4 and TIME_ROAD up 4.
        Assert.True(CARGO_MODE.TIME == time - 4 && CARGO_MODE.TIME_ROAD == 4);

        CARGO_MODE.XRUPKOST = 2;
        // A hit is not certain on every frame, so DAMAGED is set each frame until the percent
        // drops, 50 tries at most.
        for (int i = 0; i < 50 && CARGO_MODE.CARGO_PERCENT == 100; i++) { CARGO_CONTROL.DAMAGED = true; Frames(1); }
        Assert.Equal(99, CARGO_MODE.CARGO_PERCENT); // a hit (CARGO_CONTROL)
        UnityEngine.Object.FindObjectOfType<cargo_lost>().gameObject.SendMessage("OnCollisionEnter",
            new Collision { collider = new GameObject("TERRAIN").AddComponent<BoxCollider>() });
        Assert.Equal(94, CARGO_MODE.CARGO_PERCENT); // a piece fell off (cargo_lost)

        GAME.PLAYER_MONEY = 1000;
        int seed = LicenceSeed();
        Random.InitState(seed); // the one-in-three licence roll comes up
        // Staying in the finish trigger delivers the cargo; two frames later the result is shown.
        GameObject.Find("BASE_POS").SendMessage("OnTriggerStay", Truck);
        Frames(2);
        Assert.True(result.gameObject.activeSelf);
        // The pay is the number before the first space of the total text.
        int paid = int.Parse(result.ALL_MONEY.text.Split(' ')[0]);
        Assert.True(paid > 0 && GAME.PLAYER_XP > 0);
        Assert.Equal(1000 + paid, GAME.PLAYER_MONEY);
        Assert.Equal(GAME.PLAYER_MONEY, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.True(GAME.CARGO_MODE == 0 && GameObject.Find("BASE_POS") == null);
        // Delivery switches the body back to none.
        Assert.True(kuzov.NO_KUZOV.activeSelf && !kuzov.SHORT_KUZOV.activeSelf);

        depot.EXIT_FINISH_CARGO();
        Assert.True(PlayerPrefs.GetInt("CARGO_ALL") == 1 && !result.gameObject.activeSelf);
        Frames(400); // the depot's gated frame grants it
        Assert.True(PlayerPrefs.GetInt("LICENSE") == 1 && depot.LICENSE_UI.activeSelf);
        var hint = Make<CHECK_LICENCSE>(active: false);
        hint.gameObject.SetActive(true);
        // Once a licence is held, the hint closes itself as soon as it is enabled.
        Assert.False(hint.gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J14_LoseCargo_PercentZero_ChargesHalfThenCloses()
    {
        TakeOrder();
        GAME.PLAYER_MONEY = 20000;
        LoseCargo();
        var falied = mode.CARGO_FALIED_UI;
        Assert.True(falied.activeSelf && GAME.CARGO_MODE == 0 && !car.engineRunning);
        // A loss charges half of the order's money by integer division; 1050 would cost 525.
        Assert.Equal(20000 - CARGO_MODE.MONEY / 2, GAME.PLAYER_MONEY);

        mode.CLOSE_FALIED_UI();
        Frames(2);
        Assert.True(!falied.activeSelf && mode.ENGINE_RUN.activeSelf && Time.timeScale == 1.1f);
        Assert.True(CARGO_MODE.PICKUP_GRUZ == 0 && GameObject.FindGameObjectsWithTag("GRUZ").Length == 0);
        // The cargo's mass is removed, back to the bare 6000.
        Assert.Equal(6000, player.GetComponent<Rigidbody>().mass);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J15_Mafia_ZoneMenuCardPickup_ThenLicenceBought()
    {
        TakeMafiaOrder();
        Assert.True(kuzov.TRAL.activeSelf && GameObject.Find("CAR_MAFIA") != null);
        Frames(100, 0.05f);
        Assert.True(car.engineRunning && depot.GOOD_LUCK_MSG_MAFIA.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ORDERS"));

        GAME.PLAYER_MONEY = 60000;
        var lic = Make<LICENSE_MAFIA>();
        Frames(1);
        Assert.True(lic.BUY.interactable);
        lic.BUY_();
        Frames(1);
        // The licence costs 50000, so 60000 leaves 10000; the count shows 1 of 5.
        Assert.True(PlayerPrefs.GetInt("LICENSE") == 1 && GAME.PLAYER_MONEY == 10000);
        Assert.Equal("1 / 5", lic.LICENSE.text);
        Assert.False(lic.BUY.interactable); // short of 50000 now
        Assert.Empty(Engine.Errors);
    }

    static void Order(int time, int road, int probeg = 0, int speed = 0, int height = 0, int danger = 0, int xrupk = 0, bool mafia = false)
    {
        // Sets every static the result panel reads. Money 1050, 90 percent and a maximum of 10
        // hours are fixed, so the base part of each expected sum is 900.
        CARGO_MODE.MONEY = 1050; CARGO_MODE.CARGO_PERCENT = 90; CARGO_MODE.TIME = time; CARGO_MODE.MAX_TIME = 10;
        CARGO_MODE.TIME_ROAD = road; CARGO_MODE.PROBEG = probeg; CARGO_MODE.CARGO_BONUS_SPEED = speed; CARGO_MODE.CARGO_BONUS_HEIGHT = height;
        CARGO_MODE.CARGO_BONUS_DANGER = danger; CARGO_MODE.CARGO_BONUS_XRUPK = xrupk; CARGO_MODE.MAFIA_CARGO_ = mafia;
    }

    [Fact]
    public void CargoResult_PayFormula_BonusesPenaltyAndMafia()
    {
        MainCamera();
        var r = ResultPanel();
        (int money, float xp) Pay()
        {
            // Zeroes money and XP, then switches the panel on and off so that enabling it pays out
            // once; XP is scaled by 1500 to the units of the expected sums.
            GAME.PLAYER_MONEY = 0; GAME.PLAYER_XP = 0;
            r.gameObject.SetActive(true);
            r.gameObject.SetActive(false);
            return (GAME.PLAYER_MONEY, GAME.PLAYER_XP * 1500);
        }
        Order(time: 6, road: 4); // on time: 10*90 + 6*70 clean-time bonus
        var p = Pay();
        Assert.Equal(900 + 420, p.money);
        // In integer parts: 1050 / 40 = 26, plus 20, plus 420 / 20 = 21, total 67.
        Assert.Equal(1050 / 40 + 20 + 420 / 20, p.xp, 2);
        Order(time: -3, road: 13, speed: 1); // urgent and late: -3 h * 500
        Assert.Equal(900 - 1500, Pay().money);
        Order(time: -3, road: 13); // plain and late: -3 h * 100
        Assert.Equal(900 - 300, Pay().money);
        Order(time: 4, road: 5, speed: 1); // urgent, in time: rush bonus 4*100
        Assert.Equal(900 + 400, Pay().money);
        Order(time: 2, road: 9, probeg: 12, height: 1, danger: 1, xrupk: 1);
        Assert.Equal(900 + 1200 + 3000 + 1800, Pay().money); // km, danger and fragile bonuses
        Order(time: 2, road: 9, probeg: 12, height: 1, danger: 1, mafia: true);
        p = Pay();
        Assert.Equal(900, p.money); // mafia: no bonuses, XP from money/100
        // Mafia XP is 1050 / 100 = 10 in integer division.
        Assert.Equal(10, p.xp, 2);
        // The payout also writes the money to prefs.
        Assert.Equal(900, PlayerPrefs.GetInt("PLAYER_MONEY"));
    }

    [Fact]
    public void Licence_EarnedOnlyWithCompanyHighRatingAndBelowFive()
    {
        // Each check reseeds with the same seed, so only the rule inputs change: licences below 5,
        // cargo at 90 percent or more, and a company owned.
        var r = ResultPanel();
        int seed = LicenceSeed();
        bool Earned(int licence, int percent, int company)
        {
            GAME.PLAYER_LICENSE = licence; CARGO_MODE.CARGO_PERCENT = percent; GAME.MY_COMPANY = company;
            BASE_SERVICE.NEW_LICENSE = false;
            Random.InitState(seed);
            r.SET_RATING();
            return BASE_SERVICE.NEW_LICENSE;
        }
        Assert.True(Earned(4, 90, 1));
        // Each of 89 percent, no company, or five licences held blocks it.
        Assert.False(Earned(4, 89, 1) || Earned(4, 100, 0) || Earned(5, 100, 1));

        GAME.PLAYER_LICENSE = 5; GAME.PLAYER_MONEY = 100000; // five owned: the mafia sells no more
        var lic = Make<LICENSE_MAFIA>();
        Frames(1);
        Assert.False(lic.BUY.interactable);
    }

    [Fact]
    public void CargoFailed_ChargesHalf_OrQuarterWithEloquence_AndShowsWhatItCharges()
    {
        // 1001 halves to 500 by integer division; with eloquence 3 the quarter is 1001 / 4 = 250.
        CARGO_MODE.MONEY = 1001;
        var ui = Make<CARGO_FALIED>(active: false);
        GAME.PLAYER_MONEY = 10000; GAME.KUZOV_SELECT = 2;
        ui.gameObject.SetActive(true);
        Assert.Equal(10000 - 500, GAME.PLAYER_MONEY);
        Assert.Equal("-500 Руб", ui.ITOG.text);
        // A failure also resets the body to 0 and sets the list's GENERATE flag to 1.
        Assert.True(GAME.KUZOV_SELECT == 0 && CARGO_MANAGER.GENERATE == 1);
        ui.gameObject.SetActive(false);

        GAME.PLAYER_XP_ELOQ = 3; GAME.PLAYER_MONEY = 10000; CARGO_MODE.MAFIA_CARGO_ = true;
        ui.gameObject.SetActive(true);
        Assert.Equal(10000 - 250, GAME.PLAYER_MONEY);
        Assert.Equal("-250 Руб", ui.ITOG.text); // the sum shown is the sum charged
        Assert.Contains("25%", ui.info.text);
    }

    [Fact]
    public void MafiaCargoLost_ShowsTheMafiasLossScreenWithItsText_ThenTheFlagIsCleared()
    {
        TakeMafiaOrder();
        GAME.PLAYER_MONEY = 20000;
        LoseCargo();
        var falied = mode.CARGO_FALIED_UI_MAFIA.GetComponent<CARGO_FALIED>();
        // The mafia's loss screen opens instead of the depot's, and the mafia flag is cleared.
        Assert.True(falied.gameObject.activeSelf && !mode.CARGO_FALIED_UI.activeSelf && !CARGO_MODE.MAFIA_CARGO_);
        Assert.StartsWith("Ты потерял очень важный", falied.info.text); // the mafia's words, not the depot's
        Assert.Equal(20000 - CARGO_MODE.MONEY / 2, GAME.PLAYER_MONEY);
    }

    [Fact]
    public void SnowMapDelivery_CountsTheDestinationsOwnRegionCounter()
    {
        MainCamera();
        var r = ResultPanel();
        MAP_CHANGER.CURRENT_MAP_SNOW = true;
        Order(time: 5, road: 5);
        // Category 7 counts under suffix 8, that is REGION_<region>_<category + 1>; on the snow
        // map the Weather station counts for region 4 and the Seaport for region 3.
        CARGO_MODE.CURRENT_CATEGORY_SELECT = 7;
        CARGO_MODE.GRUZ_KUDA = "Weather station";
        r.gameObject.SetActive(true);
        r.gameObject.SetActive(false);
        Assert.Equal(0, PlayerPrefs.GetInt("REGION_3_8")); // not the seaport's
        Assert.Equal(1, PlayerPrefs.GetInt("REGION_4_8"));
        CARGO_MODE.GRUZ_KUDA = "Seaport";
        r.gameObject.SetActive(true);
        Assert.Equal(1, PlayerPrefs.GetInt("REGION_3_8"));
    }
}
