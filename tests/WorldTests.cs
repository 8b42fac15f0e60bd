/*
 * Runs career-world gameplay end to end as xUnit facts on GameTest. Each test builds a small scene
 * with Engine.Build, Obj and Make, drives it with direct method calls, SendMessage trigger and
 * collision events and Frames advances, then asserts on static game state such as
 * GAME.PLAYER_MONEY, the DPS_PATRUL flags and PlayerPrefs. The helpers set up shared state: Truck
 * stores the player in GAME.PLAYER, PatrolScene builds the Canvas/EVENTS tree that Event later
 * reads by path, and Radio and MapChanger pre-wire fields and hide panels so the game itself must
 * show them. Most tests end by asserting Engine.Errors is empty, so any error raised during the
 * run fails them even when every other check passes.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Career world: police, fines, rescue and CB radio, ferry and puzzle, maps, world events.</summary>
public class WorldTests : GameTest
{
    // The truck: body collider tagged Player (GAME.PLAYER); a child trigger tagged Player2.
    static RCC_CarControllerV3 Truck(Vector3 at)
    {
        // GAME.PLAYER is a static, so each call replaces the previous player; the root BoxCollider
        // added here is the collider Body returns.
        var go = Obj("ZIL130_MAIN", null, typeof(RCC_CarControllerV3), typeof(Rigidbody), typeof(BoxCollider));
        go.tag = "Player";
        go.transform.position = at;
        GAME.PLAYER = go;
        return go.GetComponent<RCC_CarControllerV3>();
    }

    /// <summary>
    /// Gives a trigger message a Collider argument with a chosen tag; with a truck as parent it is
    /// the truck's child trigger, and without one (as in the puzzle test) it stands alone.
    /// </summary>
    static Collider Tagged(string tag, GameObject parent = null)
    {
        var go = new GameObject(tag) { tag = tag };
        if (parent != null) go.transform.SetParent(parent.transform);
        return go.AddComponent<BoxCollider>();
    }

    /// <summary>
    /// GetComponent searches only the root, so this returns the body BoxCollider from Truck and
    /// never a Tagged child.
    /// </summary>
    static Collider Body(RCC_CarControllerV3 car) => car.GetComponent<Collider>();
    static GameObject Obj(string name, Transform parent, params System.Type[] t) => Engine.Build(name, t, null, true, parent);
    /// <summary>
    /// GameObject.Find with a path only reaches active objects, so EVENTS must stay active;
    /// Transform.Find then also reaches the hidden panels beneath it.
    /// </summary>
    static GameObject Event(string name) => GameObject.Find("Canvas/EVENTS").transform.Find(name).gameObject;
    /// <summary>
    /// GetSceneByName gives an invalid scene for a name that is not loaded, and its isLoaded is
    /// false, so this never throws.
    /// </summary>
    static bool Loaded(string scene) => UnityEngine.SceneManagement.SceneManager.GetSceneByName(scene).isLoaded;

    // Canvas/EVENTS panels the patrol finds (hidden after it starts), a patrol at 0 with its zone POINT.
    static GameObject PatrolScene()
    {
        // Each call makes a fresh Canvas with its EVENTS child, so PatrolScene must run before any
        // Event lookup.
        var events = Obj("EVENTS", new GameObject("Canvas").transform).transform;
        foreach (var p in new[] { "ENGINE_STOP_DPS", "DPS_SERVICE", "DPS_CHASE" }) Obj(p, events, typeof(AudioSource));
        // The nested cont/cont Image is reached through Event, so it has to be built after the
        // DPS_CHASE panel.
        Obj("cont", Obj("cont", Event("DPS_CHASE").transform).transform, typeof(Image));
        // The initializer sets is_dps_shtraf on this SHTRAF; J30 reads it back as the popup for
        // fines the patrol sees.
        Engine.Build("PATRUL_SHTRAF", new[] { typeof(SHTRAF) }, go => go.GetComponent<SHTRAF>().is_dps_shtraf = true, true, events);
        Obj("DPS_FALIED", events, typeof(DPS_FALIED));
        var point = Obj("POINT", null, typeof(SpriteRenderer), typeof(DPS_SERVICE));
        // The patrol gets its POINT in the initializer; tests later read it back through
        // DPS_PATRUL.POINT instead of keeping the local.
        var patrol = Engine.Build("DPS_PATRUL", new[] { typeof(DPS_PATRUL), typeof(BoxCollider) }, go => go.GetComponent<DPS_PATRUL>().POINT = point);
        patrol.tag = "DPS_";
        // The panels are hidden only after every child is attached; the tests then expect the game
        // to show them itself, as UI_STOP_ENGINE and DPS_UI in J29.
        foreach (var p in new[] { "ENGINE_STOP_DPS", "DPS_SERVICE", "DPS_CHASE", "PATRUL_SHTRAF", "DPS_FALIED" }) Event(p).SetActive(false);
        return patrol;
    }

    [Fact]
    public void J29_Police_WhistleStopCheckAndLeave()
    {
        MainCamera();
        GAME.RESPECT = 6; // suspicious drivers are always checked
        // The truck starts 30 m from the patrol at the origin.
        var car = Truck(new Vector3(0, 0, 30));
        var patrol = PatrolScene();
        var svc = Make<DPS_SERVICE_>(s => { s.player = car.gameObject; s.DPS_UI = Event("DPS_SERVICE"); s.UI_STOP_ENGINE = Event("ENGINE_STOP_DPS"); });

        // Only car.speed is set; the patrol must see the truck moving before it whistles.
        car.speed = 10;
        Frames(61); // the officer whistles at 30 m
        var point = patrol.GetComponent<DPS_PATRUL>().POINT;
        Assert.True(point.activeSelf);
        // A stopped truck placed 5 m out inside the POINT zone should trigger the stop prompt when
        // the zone reports OnTriggerStay.
        car.speed = 0;
        car.transform.position = new Vector3(0, 0, 5);
        point.SendMessage("OnTriggerStay", Body(car));
        Assert.True(svc.UI_STOP_ENGINE.activeSelf);

        // The order matters: STOP_ENGINE opens DPS_UI, and only then does CHECK_ start the check
        // that later sets AFTER_CHECK.
        svc.STOP_ENGINE();
        Assert.True(svc.DPS_UI.activeSelf);
        svc.CHECK_();
        Frames(310); // about 10 s
        Assert.True(DPS_PATRUL.AFTER_CHECK);
        Assert.True(svc.QUIT_BUTTON.activeSelf);

        svc.OTMENA2();
        // Destroy takes effect at the end of the frame, so one frame passes before Unity's
        // overloaded == reports the patrol as null.
        Frames(1);
        Assert.False(svc.DPS_UI.activeSelf);
        Assert.Equal(0, DPS_SERVICE_.V_DPS);
        Assert.True(patrol == null);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J29_MafiaBribe_FullOfferBuysOff_NextStopStartsFromNothing_FailedBribeChasedAndFined()
    {
        MainCamera().gameObject.AddComponent<CC_HueSaturationValue>();
        // Mafia cargo worth 9000 at 80 percent sets up a stop where only a bribe or driving off is
        // offered.
        GAME.CARGO_MODE = 1; CARGO_MODE.MAFIA_CARGO_ = true; CARGO_MODE.CARGO_PERCENT = 80; CARGO_MODE.MONEY = 9000;
        GAME.PLAYER_MONEY = 20000; GAME.RESPECT = 1; GAME.PLAYER_XP_ELOQ = 1;
        var car = Truck(new Vector3(0, 0, 5));
        var bribe = Make<BRIBE_UI_>(active: false);
        var svc = Make<DPS_SERVICE_>(s => { s.player = car.gameObject; s.BRIBE_UI = bribe.gameObject; s.DPS_SEARCH_UI.SetActive(false); });
        svc.STOP_ENGINE();
        Assert.False(svc.ACCEPT_BUTTON.activeSelf); // mafia cargo: bribe or drive off
        svc.BRIBE_UI_SHOW();
        for (int i = 0; i < 4; i++) bribe.RIGHT_(); // 2000 on a 9000 cargo
        // Four steps of 500 make the 2000 offer, which the test expects to show as a sure bribe.
        Assert.Equal("100 %", bribe.CNANCE_.text);
        bribe.BRIBE_ACCEPT(); svc.CHECK_BRIBE();
        // Exactly the offered 2000 is charged: 20000 becomes 18000.
        Assert.Equal(18000, GAME.PLAYER_MONEY);
        Assert.False(DPS_PATRUL.CHASE);

        PatrolScene(); // the next post: nothing offered buys nothing
        var failed = Event("DPS_FALIED").GetComponent<DPS_FALIED>();
        // The same DPS_SERVICE_ and BRIBE_UI_ are reused; the 0 % below shows the earlier offer
        // was not carried over.
        svc.STOP_ENGINE();
        svc.BRIBE_UI_SHOW();
        Assert.Equal("0 %", bribe.CNANCE_.text);
        bribe.BRIBE_ACCEPT(); svc.CHECK_BRIBE();
        // An empty offer costs nothing, but it fails and starts a chase.
        Assert.Equal(18000, GAME.PLAYER_MONEY);
        Assert.True(DPS_PATRUL.CHASE);
        int fine = DPS_FALIED.CARGO_;
        // The fine is stored in DPS_FALIED.CARGO_ when the bribe fails and is charged only once
        // the failure panel appears.
        Assert.InRange(fine, 5000, 7999);

        Frames(400); // standing 5 m from the patrol car
        Assert.True(failed.gameObject.activeSelf);
        Assert.Equal(18000 - fine, GAME.PLAYER_MONEY);
        // The panel shows the same amount that was charged, as "-" plus the amount plus " Rub".
        Assert.Equal("-" + fine + " Rub", failed.ITOG.text);
        // Closing restores the time scale to 1.1 and clears both the stored fine and the cargo
        // percent.
        failed.CLOSE_();
        Assert.False(failed.gameObject.activeSelf);
        Assert.Equal(1.1f, Time.timeScale);
        Assert.Equal(0, DPS_FALIED.CARGO_);
        Assert.Equal(0, CARGO_MODE.CARGO_PERCENT); // the mafia cargo is seized
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void PoliceStop_BribeFromEloquenceOneUp_DrivingOffOrARefusedBribeLeavesTheNextStopOpen()
    {
        MainCamera();
        GAME.CARGO_MODE = 1; CARGO_MODE.MAFIA_CARGO_ = true; GAME.RESPECT = 1; // a bribe never takes
        var car = Truck(new Vector3(0, 0, 5));
        var bribe = Make<BRIBE_UI_>(active: false);
        var next = PatrolScene().GetComponent<DPS_PATRUL>().POINT;
        next.SetActive(true); // the patrol's stop zone, shown at its whistle
        var svc = Make<DPS_SERVICE_>(s => { s.player = car.gameObject; s.BRIBE_UI = bribe.gameObject; s.DPS_UI = Event("DPS_SERVICE");
            s.UI_STOP_ENGINE = Event("ENGINE_STOP_DPS"); s.DPS_SEARCH_UI.SetActive(false); });
        // Eloquence 0 to 3 is checked on the same stop. At 0 the bribe button is disabled and the
        // truck drives off; from 1 up a bribe is tried and always refused at RESPECT 1.
        for (int eloq = 0; eloq <= 3; eloq++)
        {
            GAME.PLAYER_XP_ELOQ = eloq;
            svc.STOP_ENGINE();
            Assert.Equal(eloq >= 1, svc.BRIBE_BUTTON.GetComponent<Button>().interactable);
            if (eloq == 0) svc.OTMENA(); // drive off
            else { svc.BRIBE_UI_SHOW(); bribe.BRIBE_ACCEPT(); svc.CHECK_BRIBE(); }
            // Driving off and a refused bribe both end in a chase.
            Assert.True(DPS_PATRUL.CHASE);
            DPS_PATRUL.CHASE = false; // shaken off; the truck never left the first zone's trigger
            next.SendMessage("OnTriggerStay", Body(car));
            // The prompt must reappear on every pass, so nothing left from the previous stop may
            // block the next one.
            Assert.True(svc.UI_STOP_ENGINE.activeSelf); // the stop is offered again
        }
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J30_FinesSeenByPatrol_PopupChargesEachOnce_RadarOnce()
    {
        MainCamera();
        GAME.PLAYER_MONEY = 20000;
        var car = Truck(new Vector3(0, 0, 100)); // seen by the patrol, not stopped
        // The Player2 child is the collider the speed camera reacts to; the other offences use the
        // body collider.
        var player2 = Tagged("Player2", car.gameObject);
        PatrolScene();
        var popup = Event("PATRUL_SHTRAF").GetComponent<SHTRAF>();
        // Sixty frames at speed 12 let the patrol run before any offence, so it is the patrol's
        // popup that reports the fines.
        car.speed = 12;
        Frames(60);

        var ped = Make<PED_DIE>(p => p.gameObject.AddComponent<Animation>());
        ped.SendMessage("OnTriggerEnter", Body(car));
        int naezd = SHTRAF.NAEZD_;
        // The hit fine is drawn into NAEZD_ in the range 2500 to 3999.
        Assert.InRange(naezd, 2500, 3999);
        Frames(60);
        Assert.Equal("Human hit", popup.SHTRAF_NAME.text);
        popup.CLOSE();
        ped.SendMessage("OnTriggerEnter", Body(car)); // already down
        // A second hit on the same fallen pedestrian raises no new popup.
        Assert.False(DPS_PATRUL.SHOW_SHTRAF_UI);
        Make<DESTROY_1>().SendMessage("OnTriggerEnter", Body(car));
        int obj = SHTRAF.OBJ_STRAF_;
        Frames(60); // the next popup charges only the new fine
        // Money drops once per offence: for example, a NAEZD_ of 3000 leaves 17000 minus
        // OBJ_STRAF_. The popup does not charge the earlier fine again.
        Assert.Equal(20000 - naezd - obj, GAME.PLAYER_MONEY);
        Assert.Equal("Damage of property", popup.SHTRAF_NAME.text);
        popup.CLOSE();
        Assert.False(popup.gameObject.activeSelf);

        // The speed camera fines 1000 once, and only more than 20 over its limit.
        var window = Make<SHTRAF>(active: false);
        var radar = Make<RADAR_>(r => { r.RADAR_SPEED = 60; r.SHTRAF_WINDOW = window.gameObject; });
        // Against a limit of 60: 75 is 15 over and passes, the first 90 is 30 over and charges
        // 1000, and the second 90 charges nothing. One frame after each speed change lets the new
        // speed take effect before the trigger fires.
        foreach (var v in new[] { 75, 90, 90 }) { car.speed = v; Frames(1); radar.SendMessage("OnTriggerEnter", player2); }
        // The window shows the camera's limit, not the truck's speed.
        Assert.Equal("60 Km/h", window.DANGER_SPEED.text);
        Assert.Equal(20000 - naezd - obj - 1000, GAME.PLAYER_MONEY);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J30_ChaseCrash_OneCollisionIsFinedOnce_WhateverItsContactPoints()
    {
        var body = Body(Truck(new Vector3(0, 0, 5)));
        DPS_PATRUL.CHASE = true;
        var traffic = Make<AI_COLLISION>();
        var contact = new ContactPoint { otherCollider = body };
        // The one collision carries the same contact three times; the fine range below checks it
        // is charged once, not once per contact.
        traffic.SendMessage("OnCollisionEnter", new Collision { collider = body, contacts = new[] { contact, contact, contact } });
        Assert.InRange(DPS_FALIED.DTP_, 200, 499);
        Assert.Empty(Engine.Errors);
    }

    // The CB radio (incoming calls off) with its rescue-service window.
    static RACIA_ Radio(RCC_CarControllerV3 car, out _911 help)
    {
        MainCamera().gameObject.AddComponent<ScreenFader>();
        PlayerPrefs.SetInt("FIRST_GRUZ", 1);
        // An out parameter cannot be captured in a lambda, so the window goes into a local that
        // the initializer captures, while help returns the same object.
        var window = help = Make<_911>(active: false);
        return Engine.Build("RACIA", new[] { typeof(RACIA_), typeof(AudioSource) }, go =>
        {
            var r = go.GetComponent<RACIA_>();
            r.PLAYER = car.gameObject; r._911_WINDOW = window.gameObject;
            // These panels start hidden so the tests can check when the radio shows them.
            foreach (var g in new[] { r.BENZ_END, r.WATER_END, r.DAMAGE_END, r.TURN_END, r.RACIA_POPUP }) g.SetActive(false);
            r.TRAFFIC_POLICE = new[] { new AudioClip() };
        }).GetComponent<RACIA_>();
    }

    [Fact]
    public void J31_RescueRefuelByCall_AndCbRadioTrafficReply()
    {
        // Five litres of fuel and an engine level of 1 make refuelling worth calling for.
        GAME.PLAYER_MONEY = 10000; GAME.BENZIN_CURRENT = 5; DAMAGE_SYSTEM.ENGINE_LEVEL = 1;
        // The truck stands far from any base, so a tow would show up as a change of position.
        var car = Truck(new Vector3(500, 0, 500));
        car.engineRunning = true;
        var radio = Radio(car, out var help);
        Frames(1);

        radio.OPEN_RACIA();
        radio._OPEN911();
        Assert.True(help.gameObject.activeSelf);
        // Opening the rescue window switches the engine off.
        Assert.False(car.engineRunning);
        help.BENZ_TOGL.isOn = true;
        help.SEL_();
        Frames(1);
        Assert.True(help.CALL_BUTTON.GetComponent<Button>().interactable);
        Assert.False(help.ENGINE_TOGL.interactable); // the engine is sound
        // The price is the number before the first space in ITOG_COST.
        int price = int.Parse(help.ITOG_COST.text.Split(' ')[0]);
        Assert.InRange(price, 1000, 1700);
        help.CALL_(); // the call button: the service, then the radio
        radio.CALL_911();
        // The call adds fuel: it rises from 5 to 55.
        Assert.Equal(55, GAME.BENZIN_CURRENT);
        Assert.Equal(10000 - price, GAME.PLAYER_MONEY);
        Assert.False(help.gameObject.activeSelf);
        Assert.Equal(new Vector3(500, 0, 500), car.transform.position); // fuel only: no tow

        DPS_PATRUL.DPS_IN_ZONE = true; // a patrol stands ahead
        radio.OPEN_RACIA();
        radio.OPEN_ASKMENU();
        radio.ASK_TRAFFIC();
        // The radio's reply arrives only after the waiting frames.
        Frames(300);
        Assert.True(radio.RACIA_POPUP.activeSelf);
        Assert.Equal("Ahead clumsy, dump speed!", radio.RACIA_POPUP_TEXT.text);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J31_TowCallMovesTruckToSectorBase_NoRescueDuringChase()
    {
        // With 80 litres in the tank, the fuel option is expected to be unavailable.
        GAME.PLAYER_MONEY = 10000; GAME.BENZIN_CURRENT = 80; GAME.CURRENT_SECTOR = 0;
        var car = Truck(new Vector3(500, 0, 500));
        var radio = Radio(car, out var help);
        // While a chase is on, the rescue window does not open at all.
        DPS_PATRUL.CHASE = true;
        radio._OPEN911();
        Assert.False(help.gameObject.activeSelf);
        DPS_PATRUL.CHASE = false;
        Frames(1);
        radio._OPEN911();
        help.EVAC_TOGL.isOn = true;
        help.SEL_();
        Frames(1);
        Assert.False(help.BENZ_TOGL.interactable); // fuel only below 50 litres
        int price = int.Parse(help.ITOG_COST.text.Split(' ')[0]);
        Assert.InRange(price, 1000, 2999);
        help.CALL_();
        radio.CALL_911();
        Assert.Equal(10000 - price, GAME.PLAYER_MONEY);
        // In sector 0 the tow moves the truck to this base position.
        Assert.Equal(new Vector3(1185, 9, 180), car.transform.position);
        Assert.False(car.engineRunning);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// The puzzle objects and their panel start hidden, and GAME_MANAGMENT carries a
    /// WEATHER_CONTROL for the map change.
    /// </summary>
    static MAP_CHANGER MapChanger(RCC_CarControllerV3 car) => Make<MAP_CHANGER>(m =>
    {
        m.ZIL130 = car.gameObject;
        m.GAME_MANAGMENT = Obj("GAME_MANAGMENT", null, typeof(WEATHER_CONTROL));
        m.PUZZLE.SetActive(false); m.PUZZLE2.SetActive(false); m.PUZZLE_UI.SetActive(false);
    });

    [Fact]
    public void J32_FerryToSnowIsland_PaysLoadsIslandAndMovesTruck()
    {
        MainCamera().gameObject.AddComponent<ScreenFader>();
        PlayerPrefs.SetInt("ZADANIE_0", 1);
        GAME.PLAYER_MONEY = 20000;
        // The truck is placed at the ferry so its trigger can fire.
        var car = Truck(new Vector3(2960, -16, 40));
        var changer = MapChanger(car);
        var ferry = Make<PAROM_SERVICE>(f =>
        {
            f.gameObject.AddComponent<SpriteRenderer>();
            f.player = car.gameObject; f.CAM_SCREENF = Camera.main.gameObject;
            f.UI_STOP_ENGINE.SetActive(false); f.PAROM_UI.SetActive(false); f.BACKGR_LOADING.SetActive(false);
        });
        // One frame runs before the trigger so the ferry's setup has completed.
        Frames(1);
        ferry.SendMessage("OnTriggerStay", Body(car));
        Assert.True(ferry.UI_STOP_ENGINE.activeSelf);
        ferry.STOP_ENGINE();
        Assert.True(ferry.PAROM_UI.activeSelf);
        Assert.True(ferry.SNOW_BUTTON.activeSelf);

        ferry.TRAVEL(); // the snow button: the trip, then the map
        changer.LOAD_SNOWMAP();
        Frames(1);
        // The fare is 5000: 20000 becomes 15000.
        Assert.Equal(15000, GAME.PLAYER_MONEY);
        Assert.Equal(1, PlayerPrefs.GetInt("CURRENT_MAP"));
        Assert.True(Loaded("SNOW_ISLAND"));
        // After the snow map loads, the truck is moved to its landing point.
        Assert.Equal(new Vector3(5555.39f, 9.92f, 1734.24f), car.transform.position);
        Assert.True(ferry.BACKGR_LOADING.activeSelf);
        Frames(95); // 3 s of loading screen
        Assert.False(ferry.BACKGR_LOADING.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("TUTORIAL_2")); // first arrival on snow
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J32_PuzzlePiecesCountedOnce_AllPiecesOpenTheCompletePanel()
    {
        MainCamera();
        var changer = MapChanger(Truck(Vector3.zero));
        // i stops at 22, so pieces 1 to 22 are already found and 23 and 24 remain.
        for (int i = 1; i < 23; i++) PlayerPrefs.SetInt("PAZL_PART" + i, 1);
        var picture = Engine.Build("PIECE24", new[] { typeof(SpriteRenderer), typeof(PAZL_PART) }, go => go.GetComponent<PAZL_PART>().ID = 24, true, changer.PUZZLE.transform)
            .GetComponent<SpriteRenderer>(); // piece 24 in the picture
        // The picture counts as shown only when its renderer is on and every parent, including
        // PUZZLE, is active.
        bool Shown() => picture.enabled && picture.gameObject.activeInHierarchy;
        Frames(1);

        var piece = Make<PUZLLE_PART>(p => p.ID = 23);
        // A free Player2 collider collects the piece without any truck involved.
        piece.SendMessage("OnTriggerEnter", Tagged("Player2"));
        Frames(1);
        Assert.True(piece == null);
        // 22 saved pieces plus piece 23 give 23 of 24, which is not yet enough for the complete
        // panel.
        Assert.Equal("23 / 24", changer.PUZZLE_TEXT.text);
        Assert.False(changer.PUZZLE_UI.activeSelf);
        Assert.False(Shown()); // not found yet
        // Closing the puzzle restores the time scale to 1.1 and hides PUZZLE.
        changer.CLOSE_PUZZLE();
        Assert.Equal(1.1f, Time.timeScale);
        Assert.False(changer.PUZZLE.activeSelf);

        // The last piece completes the set, so the counter reads 24 / 24 and the complete panel
        // opens.
        Make<PUZLLE_PART>(p => p.ID = 24).SendMessage("OnTriggerEnter", Tagged("Player2"));
        Frames(1);
        Assert.True(Shown()); // found after the first view
        Assert.Equal("24 / 24", changer.PUZZLE_TEXT.text);
        Assert.True(changer.PUZZLE_UI.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J33_GlobalMap_OpenFindMeStepMarkAndClose()
    {
        MainCamera().gameObject.AddComponent<FlareLayer>();
        new GameObject("Terrain").AddComponent<Terrain>();
        var car = Truck(new Vector3(1500, 10, 1200));
        car.engineRunning = true;
        GAME.CAM_VIEW = 1;
        var map = Make<GLOBAL_MAP>(m =>
        {
            m.PLAYER = m.ZIL = car.gameObject;
            foreach (var g in new[] { m.MAP_NAV, m.CLOSE_MAP_, m.GLOBALMAP_OBJ, m.GLOBALMAP_SNOW_OBJ, m.FOG }) g.SetActive(false);
            // The main camera goes under the map camera, so it follows the map view.
            Camera.main.transform.SetParent(m.CAMERA.transform);
            var ground = m.GLOBALMAP_OBJ.AddComponent<BoxCollider>(); // the map's ground, top at y 0
            ground.center = new Vector3(0, -0.5f, 0);
            // The unit box with its centre at -0.5 spans y from -1 to 0; scaled by 2 it spans -2
            // to 0, and x and z run from -2000 to 2000.
            ground.transform.localScale = new Vector3(4000, 2, 4000);
            m.PREFAB_POINT.tag = "POINT_FINISH";
            var prefabs = new GameObject("PREFABS");
            prefabs.SetActive(false);
            // The prefab sits under an inactive parent, so the template stays out of the scene and
            // out of GameObject.Find.
            m.PREFAB_POINT.transform.SetParent(prefabs.transform);
            new GameObject("POINT_POS").transform.SetParent(m.PREFAB_POINT.transform);
        });
        // Point placement needs a current EventSystem.
        UnityEngine.EventSystems.EventSystem.current = new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
        Time.timeScale = 1.1f;

        map.SHOW_MAP();
        Frames(12); // 0.3 s
        Assert.True(GLOBAL_MAP.MAPVIEW);
        Assert.Equal(1500f, map.CAMERA.transform.position.y);
        Assert.InRange(map.CAMERA.transform.position.x, 700f, 715f); // held at the map's edge
        Assert.False(map.PLAYER_UI.activeSelf);

        map.FIND_ME();
        map.LEFT_();
        map.UP_();
        // FIND_ME centres on the truck at (1500, 1200), then one step left and one step up move
        // 200 each: x 1300, z 1400.
        Assert.Equal(new Vector3(1300, 1500, 1400), map.CAMERA.transform.position);
        map.CREATE_POITNS();
        Frames(1);
        Assert.False(map.MAKE_POINT.interactable);
        Input.mousePosition = new Vector3(960, 540, 0); // a tap up right of the screen's centre, held
        Input.MouseHeld.Add(0);
        Frames(45); // the mark waits out the create button's 1 s (scaled for the stopped time)
        Input.MouseHeld.Clear();
        Assert.Equal(2, GLOBAL_MAP.POINT_MODE);
        // Found by name because the mark is a copy of the prefab's child: camera (1300, 1400) plus
        // 485 right and 273 up gives (1785, 1673) on the ground at y 0.
        var mark = GameObject.Find("POINT_POS").transform.position;
        Assert.Equal(1785.3f, mark.x, 0.5f); // 20 deg half-view at 1500 m: 485 right, 273 up the map
        Assert.Equal(1673f, mark.z, 0.5f);
        Assert.Equal(0f, mark.y, 0.01f);
        map.DELETE_POITNS();
        Frames(1);
        Assert.Null(GameObject.Find("POINT_POS"));
        // A mark is started again but not placed before the map closes.
        map.CREATE_POITNS();

        map.CLOSE_MAP();
        Assert.False(GLOBAL_MAP.MAPVIEW);
        Assert.Equal(0, GLOBAL_MAP.POINT_MODE); // an unplaced mark is dropped
        // The closed view returns to the truck at (1500, 10, 1200) offset by (8, 8, -8).
        Assert.Equal(new Vector3(1508, 18, 1192), map.CAMERA.transform.position);
        // Closing the map also sets the main camera's far clip plane to 240.
        Assert.Equal(240f, Camera.main.farClipPlane);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J33_RouteMarkersFollowTheOrder_FinishPointClearsMarkAndArrow()
    {
        MainCamera();
        var car = Truck(Vector3.zero);
        CARGO_MODE.GRUZ_OTKUDA = "Ozersk city"; CARGO_MODE.GRUZ_KUDA = "South city";
        // 66 route markers; for the Ozersk city to South city order, only marker 1 should stay
        // active.
        var markers = Enumerable.Range(0, 66).Select(i => new GameObject("WP" + i)).ToArray();
        Make<MINIMAP_MANAGMENT>(m => m.WAYPOINTS_ = markers);
        Assert.Equal(new[] { 1 }, Enumerable.Range(0, 66).Where(i => markers[i].activeSelf));

        // A placed mark: the arrow turns to it; driving into it clears both.
        GLOBAL_MAP.POINT_MODE = 2;
        var mark = new GameObject("POINT_BASE");
        mark.transform.position = new Vector3(100, 0, 0);
        var finish = Make<POINT_FINISH>(f => f.BASE = mark);
        var arrow = Make<LOOK_STRELKA>(a => { a.BASE = mark; a.WAYPOINTS_1 = new[] { new GameObject("W") }; });
        Time.timeScale = 1.1f;
        Frames(60);
        // The mark lies on +x from the truck at the origin, so the arrow should turn to a yaw near
        // 90 degrees.
        Assert.InRange(arrow.transform.eulerAngles.y, 80f, 100f);
        finish.SendMessage("OnTriggerEnter", Body(car));
        // Two frames let the destroy of the mark and the arrow's update take effect.
        Frames(2);
        Assert.Equal(0, GLOBAL_MAP.POINT_MODE);
        Assert.True(mark == null);
        Assert.False(arrow.gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J38_EnteringASector_LoadsItsMapAndSpawnsTraffic()
    {
        MainCamera();
        var car = Truck(Vector3.zero);
        var body = Tagged("Player2", car.gameObject);
        // The sector starts at 1, so the change to 3 comes from the trigger.
        GAME.CURRENT_SECTOR = 1;
        var sector = Make<SECTOR_SYSTEMS>(z => { z.dynamic_loading = true; z.current_sector = 3; z.MAP_NAME = "GOROD"; });
        sector.SendMessage("OnTriggerEnter", body);
        Frames(1);
        Assert.Equal(3, GAME.CURRENT_SECTOR);
        Assert.True(Loaded("GOROD"));

        // A traffic point puts one car on the road per pass; far behind, it is removed.
        var prefabs = new GameObject("PREFABS");
        prefabs.SetActive(false);
        // The template lives under inactive PREFABS, so FindObjectsOfType below skips it and
        // counts only spawned cars.
        var carPrefab = Engine.Build("AI_CAR", new[] { typeof(AI_CAR_OFFON) }, go => go.GetComponent<AI_CAR_OFFON>().CAR_OBJ = go, true, prefabs.transform);
        var point = Make<AICAR_POINT>(p => { p.CAR1 = carPrefab; p.transform.position = new Vector3(0, 0, 50); });
        Time.timeScale = 1.1f;
        // Sixty enters during one pass spawn a single car.
        for (int i = 0; i < 60; i++) point.SendMessage("OnTriggerEnter", body);
        Assert.Equal(1, DAMAGE_SYSTEM.CARS_TRAFFIC);
        // Single also checks that exactly one spawned car stands at z 50.
        var traffic = Object.FindObjectsOfType<AI_CAR_OFFON>().Single(c => c.transform.position.z == 50);
        // Moved to z 500, the truck is 450 m past the car, which should be removed within 80
        // frames and lower the count back to 0.
        car.transform.position = new Vector3(0, 0, 500);
        Frames(80);
        Assert.True(traffic == null);
        Assert.Equal(0, DAMAGE_SYSTEM.CARS_TRAFFIC);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J38_SectorLeftAgainAfterAQuickReturn_IsStillUnloaded_ChaseFlagsTheChange()
    {
        var body = Tagged("Player2", Truck(Vector3.zero).gameObject);
        var sector = Make<SECTOR_SYSTEMS>(z => { z.dynamic_loading = true; z.current_sector = 5; z.MAP_NAME = "FOREST_ZONE1"; });
        // With a chase on, entering a sector sets SECTOR_CHANGED.
        DPS_PATRUL.CHASE = true;
        sector.SendMessage("OnTriggerEnter", body);
        Assert.True(DPS_PATRUL.SECTOR_CHANGED); // the new sector's police posts may spawn
        Frames(1, 1f);
        sector.SendMessage("OnTriggerExit", body);
        Frames(20, 1f);
        sector.SendMessage("OnTriggerEnter", body); // back within the minute: kept
        Frames(20, 1f);
        sector.SendMessage("OnTriggerExit", body); // and away again
        // Twenty-five steps after the second exit the map is still loaded; after 60 more it is
        // gone.
        Frames(25, 1f);
        Assert.True(Loaded("FOREST_ZONE1")); // the first unload was dropped on the return
        Frames(60, 1f);
        Assert.False(Loaded("FOREST_ZONE1"));
    }

    [Fact]
    public void J38_RoadEvent_FiresOncePerPass_NeverInAMission()
    {
        MainCamera();
        var body = Tagged("Player2", Truck(Vector3.zero).gameObject);
        var zone = Make<EVENT_GENERATOR>(g => g.PREFAB = new GameObject("BROKEN_CAR"));
        // Spawned cars are counted by their clone name.
        int Spawned() => Object.FindObjectsOfType<Transform>().Count(t => t.name == "BROKEN_CAR(Clone)");
        // The spawn is a random roll, so passes repeat up to 80 times; the truck leaves only when
        // nothing spawned, so it stays inside once a car appears.
        for (int i = 0; i < 80 && Spawned() == 0; i++)
        {
            zone.SendMessage("OnTriggerEnter", body);
            if (Spawned() == 0) zone.SendMessage("OnTriggerExit", body);
        }
        Assert.True(RACIA_.EVENT_INZONE); // the CB radio reports a jam ahead
        for (int i = 0; i < 30; i++) zone.SendMessage("OnTriggerEnter", body); // still inside: no new roll
        Assert.Equal(1, Spawned());
        zone.SendMessage("OnTriggerExit", body);
        // Leaving the zone clears the radio's report.
        Assert.False(RACIA_.EVENT_INZONE);
        MISSION_MANAGER.IN_MISSION = true;
        // During a mission, no pass spawns a car, however many rolls are made.
        for (int i = 0; i < 30; i++) { zone.SendMessage("OnTriggerEnter", body); zone.SendMessage("OnTriggerExit", body); }
        Assert.Equal(1, Spawned()); // none during a mission
        Assert.Empty(Engine.Errors);
    }
}
