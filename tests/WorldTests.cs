using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Career world: police, fines, rescue and CB radio, ferry and puzzle, maps, world events.</summary>
public class WorldTests : GameTest
{
    // The truck as the career scene holds it: body collider tagged Player, trigger tagged Player2.
    static RCC_CarControllerV3 Truck(Vector3 at)
    {
        var go = Engine.Build("ZIL130_MAIN", new[] { typeof(RCC_CarControllerV3), typeof(Rigidbody), typeof(BoxCollider) });
        go.tag = "Player";
        go.transform.position = at;
        GAME.PLAYER = go;
        return go.GetComponent<RCC_CarControllerV3>();
    }

    static Collider Tagged(string tag, GameObject parent = null)
    {
        var go = new GameObject(tag) { tag = tag };
        if (parent != null) go.transform.SetParent(parent.transform);
        return go.AddComponent<BoxCollider>();
    }

    // Canvas/EVENTS/<name> panels that the patrol scripts look up by path.
    static GameObject Panel(string path, System.Type type = null, System.Action<GameObject> setup = null)
    {
        var parent = GameObject.Find("Canvas") ?? new GameObject("Canvas");
        GameObject go = null;
        foreach (var part in path.Split('/'))
        {
            var t = parent.transform.Find(part);
            bool last = part == path.Split('/').Last();
            go = t != null ? t.gameObject : Engine.Build(part, last && type != null ? new[] { type } : new System.Type[0],
                last ? setup : null, true, parent.transform);
            parent = go;
        }
        return go;
    }

    static GameObject PatrolScene()
    {
        foreach (var p in new[] { "EVENTS/ENGINE_STOP_DPS", "EVENTS/DPS_SERVICE", "EVENTS/DPS_CHASE" }) Panel(p);
        Panel("EVENTS/DPS_CHASE/cont/cont", typeof(Image));
        Panel("EVENTS/PATRUL_SHTRAF", typeof(SHTRAF), go => go.GetComponent<SHTRAF>().is_dps_shtraf = true);
        Panel("EVENTS/DPS_FALIED", typeof(DPS_FALIED));
        // The patrol prefab: the car, the officer and the stop zone (POINT) with its DPS_SERVICE.
        var point = Engine.Build("POINT", new[] { typeof(SpriteRenderer), typeof(DPS_SERVICE) });
        var patrol = Engine.Build("DPS_PATRUL", new[] { typeof(DPS_PATRUL), typeof(BoxCollider) },
            go => go.GetComponent<DPS_PATRUL>().POINT = point);
        patrol.tag = "DPS_";
        foreach (var p in new[] { "ENGINE_STOP_DPS", "DPS_SERVICE", "DPS_CHASE", "PATRUL_SHTRAF", "DPS_FALIED" })
            GameObject.Find("Canvas/EVENTS/" + p).SetActive(false);
        return patrol;
    }

    [Fact]
    public void J29_Police_WhistleStopCheckAndLeave()
    {
        MainCamera();
        GAME.RESPECT = 6;                                    // suspicious drivers are always checked
        var car = Truck(new Vector3(0, 0, 30));
        var patrol = PatrolScene();
        var dpsUi = GameObject.Find("Canvas/EVENTS").transform.Find("DPS_SERVICE").gameObject;
        dpsUi.AddComponent<AudioSource>();
        var stopButton = GameObject.Find("Canvas/EVENTS").transform.Find("ENGINE_STOP_DPS").gameObject;
        var svc = Make<DPS_SERVICE_>(s => { s.player = car.gameObject; s.DPS_UI = dpsUi; s.UI_STOP_ENGINE = stopButton; });

        car.speed = 10;
        Frames(61);                                          // the officer whistles at 30 m
        Assert.True(DPS_PATRUL.SHOW_CHECK_ZONE);
        var point = patrol.GetComponent<DPS_PATRUL>().POINT;
        Assert.True(point.activeSelf);

        car.speed = 0;
        car.transform.position = new Vector3(0, 0, 5);
        point.SendMessage("OnTriggerStay", car.GetComponent<Collider>());
        Assert.True(stopButton.activeSelf);

        svc.STOP_ENGINE();
        Assert.True(dpsUi.activeSelf);
        Assert.Equal(1, DPS_SERVICE_.V_DPS);
        Assert.False(car.engineRunning);
        Assert.Equal("SUSPICIOUS", svc.RESPECT_TEXT.text);

        svc.CHECK_();
        Frames(310);                                         // the check takes about 10 s
        Assert.True(DPS_PATRUL.AFTER_CHECK);
        Assert.True(svc.QUIT_BUTTON.activeSelf);

        svc.OTMENA2();
        Frames(1);
        Assert.False(dpsUi.activeSelf);
        Assert.Equal(0, DPS_SERVICE_.V_DPS);
        Assert.Equal(0f, car.handbrakeInput);
        Assert.True(patrol == null);                         // the post is cleared away
        Assert.False(DPS_PATRUL.CHASE);
        Assert.Empty(Engine.Errors);
    }
    [Fact]
    public void J29_RefusedMafiaStop_ChaseCatchesStandingDriver_FineChargedThenClosed()
    {
        MainCamera().gameObject.AddComponent<CC_HueSaturationValue>();
        GAME.CARGO_MODE = 1; CARGO_MODE.MAFIA_CARGO_ = true; CARGO_MODE.CARGO_PERCENT = 80;
        GAME.PLAYER_MONEY = 20000;
        var car = Truck(new Vector3(0, 0, 5));
        PatrolScene();
        var failed = GameObject.Find("Canvas/EVENTS").transform.Find("DPS_FALIED").GetComponent<DPS_FALIED>();
        var svc = Make<DPS_SERVICE_>(s => { s.player = car.gameObject; s.DPS_SEARCH_UI.SetActive(false); });

        svc.STOP_ENGINE();
        Assert.True(svc.BRIBE_BUTTON.activeSelf);            // mafia cargo: bribe or drive off
        Assert.False(svc.ACCEPT_BUTTON.activeSelf);
        Assert.Equal("Cargo check", svc.TARGET_TEXT.text);
        svc.OTMENA();
        Assert.True(DPS_PATRUL.CHASE);
        Assert.True(car.engineRunning);
        int fines = DPS_FALIED.CARGO_ + DPS_FALIED.DPS_CHASE_;
        Assert.InRange(fines, 7000, 10998);

        Frames(400);                                         // standing 5 m from the patrol car
        Assert.True(failed.gameObject.activeSelf);
        Assert.False(DPS_PATRUL.CHASE);
        Assert.Equal(20000 - fines, GAME.PLAYER_MONEY);
        Assert.Equal("-" + fines + " Rub", failed.ITOG.text);
        Assert.Equal("20000 Rub", failed.MY_MONEY.text);

        failed.CLOSE_();
        Assert.False(failed.gameObject.activeSelf);
        Assert.Equal(1.1f, Time.timeScale);
        Assert.Equal(0, DPS_FALIED.CARGO_ + DPS_FALIED.DPS_CHASE_);
        Assert.Equal(0, CARGO_MODE.CARGO_PERCENT);           // the mafia cargo is seized
        Assert.Empty(Engine.Errors);
    }
    [Fact]
    public void J30_PropertyDamageSeenByPatrol_FinePopupChargesAndCloses()
    {
        MainCamera();
        GAME.PLAYER_MONEY = 10000;
        var car = Truck(new Vector3(0, 0, 100));             // 100 m off: seen, but not stopped
        PatrolScene();
        var popup = GameObject.Find("Canvas/EVENTS").transform.Find("PATRUL_SHTRAF").GetComponent<SHTRAF>();
        var post = Make<DESTROY_1>();
        car.speed = 12;
        Frames(60);
        Assert.True(DPS_PATRUL.IN_VIEW_ZONE);

        post.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        int fine = SHTRAF.OBJ_STRAF_;
        Assert.InRange(fine, 500, 1499);
        Assert.NotNull(post.GetComponent<Rigidbody>());       // knocked loose
        Frames(60);                                          // the patrol's next look shows the popup
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal(10000 - fine, GAME.PLAYER_MONEY);
        Assert.Equal("Damage of property", popup.SHTRAF_NAME.text);

        popup.CLOSE();
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(0, SHTRAF.OBJ_STRAF_);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J30_EachFineIsChargedOnce_PedestrianRadarAndPoliceCar()
    {
        MainCamera();
        GAME.PLAYER_MONEY = 20000;
        var car = Truck(new Vector3(0, 0, 100));
        var player2 = Tagged("Player2", car.gameObject);
        PatrolScene();
        var popup = GameObject.Find("Canvas/EVENTS").transform.Find("PATRUL_SHTRAF").GetComponent<SHTRAF>();
        car.speed = 12;
        Frames(60);

        // A pedestrian hit in view of the patrol: fined once, then the next fine is only its own.
        var ped = Make<PED_DIE>(p => p.gameObject.AddComponent<Animation>());
        ped.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        int naezd = SHTRAF.NAEZD_;
        Assert.InRange(naezd, 2500, 3999);
        Frames(60);
        Assert.Equal("Human hit", popup.SHTRAF_NAME.text);
        popup.CLOSE();
        ped.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());   // already down
        Assert.False(DPS_PATRUL.SHOW_SHTRAF_UI);
        Make<DESTROY_1>().SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        int obj = SHTRAF.OBJ_STRAF_;
        Frames(60);
        Assert.Equal(20000 - naezd - obj, GAME.PLAYER_MONEY);
        popup.CLOSE();

        // The speed camera fines 1000 once, only more than 20 over its limit.
        var window = Make<SHTRAF>(active: false);
        var radar = Make<RADAR_>(r => { r.RADAR_SPEED = 60; r.SHTRAF_WINDOW = window.gameObject; });
        car.speed = 75; Frames(1);
        radar.SendMessage("OnTriggerEnter", player2);
        Assert.False(window.gameObject.activeSelf);
        car.speed = 90; Frames(1);
        radar.SendMessage("OnTriggerEnter", player2);
        radar.SendMessage("OnTriggerEnter", player2);
        Assert.Equal("60 Km/h", window.DANGER_SPEED.text);
        Assert.Equal(20000 - naezd - obj - 1000, GAME.PLAYER_MONEY);

        // Touching the patrol car starts a chase with one crash fine.
        var police = Make<check_police_trigger>();
        police.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        police.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        Assert.True(DPS_PATRUL.CHASE);
        Assert.InRange(DPS_FALIED.DTP_, 1000, 1999);
        Assert.Empty(Engine.Errors);
    }
    static AudioClip[] Clips(int n) => Enumerable.Range(0, n).Select(i => new AudioClip { name = "clip" + i }).ToArray();

    // The CB radio on the dashboard with its rescue-service window, as the career scene holds them.
    static RACIA_ Radio(RCC_CarControllerV3 car, out _911 help)
    {
        MainCamera().gameObject.AddComponent<ScreenFader>();
        PlayerPrefs.SetInt("FIRST_GRUZ", 1);
        var window = Make<_911>(active: false);
        help = window;
        return Engine.Build("RACIA", new[] { typeof(RACIA_), typeof(AudioSource) }, go =>
        {
            var r = go.GetComponent<RACIA_>();
            r.PLAYER = car.gameObject; r._911_WINDOW = window.gameObject;
            foreach (var end in new[] { r.BENZ_END, r.WATER_END, r.DAMAGE_END, r.TURN_END, r.RACIA_POPUP }) end.SetActive(false);
            r.WEATHER_RAIN_HEAVY = Clips(12);
            r.WEATHER_CLEAR = r.TRAFFIC_LOW = r.TRAFFIC_MED = r.TRAFFIC_HEAVY = r.TRAFFIC_POLICE = r.WEATHER_ASK =
                r.TRAFFIC_ASK = r.SAY_THANKS = r.SAY_THANKS_SLEEP = r.REPEAT_ANSWER = Clips(1);
        }).GetComponent<RACIA_>();
    }

    [Fact]
    public void J31_RescueRefuelByCall_AndCbRadioTrafficReply()
    {
        GAME.PLAYER_MONEY = 10000; GAME.BENZIN_CURRENT = 5; DAMAGE_SYSTEM.ENGINE_LEVEL = 1;
        var car = Truck(new Vector3(500, 0, 500));
        car.engineRunning = true;
        var radio = Radio(car, out var help);
        Frames(1);

        radio.OPEN_RACIA();
        radio._OPEN911();
        Assert.True(help.gameObject.activeSelf);
        Assert.False(car.engineRunning);
        Assert.Equal(1f, car.handbrakeInput);
        help.BENZ_TOGL.isOn = true;
        help.SEL_();
        Frames(1);
        Assert.True(help.CALL_BUTTON.GetComponent<Button>().interactable);
        Assert.False(help.ENGINE_TOGL.interactable);         // the engine is sound: nothing to repair
        int price = int.Parse(help.ITOG_COST.text.Split(' ')[0]);
        Assert.InRange(price, 1000, 1700);
        help.CALL_();                                         // the call button: the service, then the radio
        radio.CALL_911();
        Assert.Equal(55, GAME.BENZIN_CURRENT);
        Assert.Equal(10000 - price, GAME.PLAYER_MONEY);
        Assert.False(help.gameObject.activeSelf);
        Assert.Equal(new Vector3(500, 0, 500), car.transform.position);   // fuel only: no tow

        DPS_PATRUL.DPS_IN_ZONE = true;                       // a patrol stands ahead
        radio.OPEN_RACIA();
        radio.OPEN_ASKMENU();
        radio.ASK_TRAFFIC();
        Frames(300);
        Assert.True(radio.RACIA_POPUP.activeSelf);
        Assert.Equal("Ahead clumsy, dump speed!", radio.RACIA_POPUP_TEXT.text);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J31_TowCallMovesTruckToSectorBase_NoRescueDuringChase()
    {
        GAME.PLAYER_MONEY = 10000; GAME.BENZIN_CURRENT = 80; GAME.CURRENT_SECTOR = 0;
        var car = Truck(new Vector3(500, 0, 500));
        var radio = Radio(car, out var help);
        Frames(1);

        DPS_PATRUL.CHASE = true;
        radio._OPEN911();
        Assert.False(help.gameObject.activeSelf);
        DPS_PATRUL.CHASE = false;

        radio._OPEN911();
        help.EVAC_TOGL.isOn = true;
        help.SEL_();
        Frames(1);
        Assert.False(help.BENZ_TOGL.interactable);           // fuel is offered only below 50 litres
        int price = int.Parse(help.ITOG_COST.text.Split(' ')[0]);
        Assert.InRange(price, 1000, 2999);
        help.CALL_();
        radio.CALL_911();
        Assert.Equal(80, GAME.BENZIN_CURRENT);
        Assert.Equal(10000 - price, GAME.PLAYER_MONEY);
        Assert.Equal(new Vector3(1185, 9, 180), car.transform.position);
        Assert.False(car.engineRunning);
        Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
        Assert.Empty(Engine.Errors);
    }
    static MAP_CHANGER MapChanger(RCC_CarControllerV3 car) => Make<MAP_CHANGER>(m =>
    {
        m.ZIL130 = car.gameObject;
        m.GAME_MANAGMENT = Engine.Build("GAME_MANAGMENT", new[] { typeof(WEATHER_CONTROL) });
        m.PUZZLE.SetActive(false); m.PUZZLE2.SetActive(false); m.PUZZLE_UI.SetActive(false);
    });

    [Fact]
    public void J32_FerryToSnowIsland_PaysLoadsIslandAndMovesTruck()
    {
        MainCamera().gameObject.AddComponent<ScreenFader>();
        PlayerPrefs.SetInt("ZADANIE_0", 1);
        GAME.PLAYER_MONEY = 20000;
        var car = Truck(new Vector3(2960, -16, 40));
        var changer = MapChanger(car);
        var ferry = Make<PAROM_SERVICE>(f =>
        {
            f.gameObject.AddComponent<SpriteRenderer>();
            f.player = car.gameObject; f.CAM_SCREENF = Camera.main.gameObject;
            f.UI_STOP_ENGINE.SetActive(false); f.PAROM_UI.SetActive(false); f.BACKGR_LOADING.SetActive(false);
        });
        Frames(1);
        Assert.True(changer.OLD_TERRAIN.activeSelf);          // summer map from the save

        ferry.SendMessage("OnTriggerStay", car.GetComponent<Collider>());
        Assert.True(ferry.UI_STOP_ENGINE.activeSelf);
        ferry.STOP_ENGINE();
        Assert.True(ferry.PAROM_UI.activeSelf);
        Assert.True(ferry.SNOW_BUTTON.activeSelf);
        Assert.False(ferry.SUMMER_BUTTON.activeSelf);
        Assert.Equal("20000 Rub", ferry.MONEY.text);

        ferry.TRAVEL();                                      // the snow button: the trip, then the map
        changer.LOAD_SNOWMAP();
        Frames(1);
        Assert.Equal(15000, GAME.PLAYER_MONEY);
        Assert.Equal(1, PlayerPrefs.GetInt("CURRENT_MAP"));
        Assert.True(MAP_CHANGER.CURRENT_MAP_SNOW);
        Assert.True(UnityEngine.SceneManagement.SceneManager.GetSceneByName("SNOW_ISLAND").isLoaded);
        Assert.Equal(new Vector3(5555.39f, 9.92f, 1734.24f), car.transform.position);
        Assert.False(changer.OLD_TERRAIN.activeSelf);
        Assert.True(ferry.BACKGR_LOADING.activeSelf);
        Frames(95);                                          // 3 s of loading screen
        Assert.False(ferry.BACKGR_LOADING.activeSelf);
        Assert.True(ferry.ENGINE_RUN.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("TUTORIAL_2"));   // first arrival on snow
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J32_PuzzlePiecesCountedOnce_AllPiecesOpenTheCompletePanel()
    {
        MainCamera();
        var car = Truck(Vector3.zero);
        var changer = MapChanger(car);
        for (int i = 1; i < 23; i++) PlayerPrefs.SetInt("PAZL_PART" + i, 1);
        Frames(1);

        var piece = Make<PUZLLE_PART>(p => p.ID = 23);
        piece.SendMessage("OnTriggerEnter", Tagged("Player2"));
        Frames(1);
        Assert.True(piece == null);
        Assert.True(changer.PUZZLE.activeSelf);
        Assert.Equal("23 / 24", changer.PUZZLE_TEXT.text);
        Assert.False(changer.PUZZLE_UI.activeSelf);
        changer.CLOSE_PUZZLE();
        Assert.Equal(1.1f, Time.timeScale);
        Assert.False(changer.PUZZLE.activeSelf);

        var again = Make<PUZLLE_PART>(p => p.ID = 23);       // a collected piece is gone next time
        Frames(1);
        Assert.True(again == null);
        Assert.True(Make<PAZL_PART>(p => { p.ID = 23; p.gameObject.AddComponent<SpriteRenderer>().enabled = false; })
            .GetComponent<SpriteRenderer>().enabled);
        Assert.False(Make<PAZL_PART>(p => p.ID = 24).gameObject.activeSelf);

        Make<PUZLLE_PART>(p => p.ID = 24).SendMessage("OnTriggerEnter", Tagged("Player2"));
        Frames(1);
        Assert.Equal("24 / 24", changer.PUZZLE_TEXT.text);
        Assert.True(changer.PUZZLE_UI.activeSelf);
        Assert.Empty(Engine.Errors);
    }
    [Fact]
    public void J33_GlobalMap_OpenFindMeStepMarkAndClose()
    {
        MainCamera().gameObject.AddComponent<FlareLayer>();
        Terrain.activeTerrain = new GameObject("Terrain").AddComponent<Terrain>();
        var car = Truck(new Vector3(1500, 10, 1200));
        car.engineRunning = true;
        GAME.CAM_VIEW = 1;
        var map = Make<GLOBAL_MAP>(m =>
        {
            m.PLAYER = car.gameObject; m.ZIL = car.gameObject;
            foreach (var g in new[] { m.MAP_NAV, m.CLOSE_MAP_, m.GLOBALMAP_OBJ, m.GLOBALMAP_SNOW_OBJ, m.FOG }) g.SetActive(false);
        });
        Time.timeScale = 1.1f;

        map.SHOW_MAP();
        Frames(12);                                          // 0.3 s before the view switches
        Assert.True(GLOBAL_MAP.MAPVIEW);
        Assert.Equal(1500f, map.CAMERA.transform.position.y);
        Assert.InRange(map.CAMERA.transform.position.x, 700f, 715f);   // held inside the map's edge
        Assert.True(map.GLOBALMAP_OBJ.activeSelf);
        Assert.False(map.GLOBALMAP_SNOW_OBJ.activeSelf);
        Assert.False(map.PLAYER_UI.activeSelf);
        Assert.Equal(2100f, Camera.main.farClipPlane);

        map.FIND_ME();
        map.LEFT_();
        map.UP_();
        Assert.Equal(new Vector3(1300, 1500, 1400), map.CAMERA.transform.position);
        map.CREATE_POITNS();
        Frames(1);
        Assert.Equal(1, GLOBAL_MAP.POINT_MODE);
        Assert.False(map.MAKE_POINT.interactable);
        Assert.False(map.DEL_POINT.interactable);

        map.CLOSE_MAP();
        Assert.False(GLOBAL_MAP.MAPVIEW);
        Assert.Equal(0, GLOBAL_MAP.POINT_MODE);               // an unplaced mark is dropped
        Assert.Equal(1.1f, Time.timeScale);
        Assert.Equal(new Vector3(1508, 18, 1192), map.CAMERA.transform.position);
        Assert.Equal(240f, Camera.main.farClipPlane);
        Assert.True(map.PLAYER_UI.activeSelf);
        Assert.False(map.GLOBALMAP_OBJ.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J33_RouteMarkersFollowTheOrder_FinishPointClearsMarkAndArrow()
    {
        MainCamera();
        var car = Truck(new Vector3(0, 0, 0));
        CARGO_MODE.GRUZ_OTKUDA = "Ozersk city"; CARGO_MODE.GRUZ_KUDA = "South city";
        var markers = Enumerable.Range(0, 66).Select(i => new GameObject("WP" + i)).ToArray();
        var minimap = Make<MINIMAP_MANAGMENT>(m => m.WAYPOINTS_ = markers);
        Assert.Equal(new[] { 1 }, markers.Select((g, i) => (g, i)).Where(p => p.g.activeSelf).Select(p => p.i));
        CARGO_MODE.GRUZ_OTKUDA = "с. Noyabrsk"; CARGO_MODE.GRUZ_KUDA = "Seaport";   // the snow map's port
        minimap.gameObject.SetActive(false); minimap.gameObject.SetActive(true);
        Assert.Equal(new[] { 64 }, markers.Select((g, i) => (g, i)).Where(p => p.g.activeSelf).Select(p => p.i));

        Time.timeScale = 1f;                                 // paused: the minimap hides
        Frames(1);
        Assert.False(minimap.MINIMAP_2D.activeSelf);
        GLOBAL_MAP.MAPVIEW = true;                           // but shows on the full map
        Frames(1);
        Assert.True(minimap.MINIMAP_2D.activeSelf);
        GLOBAL_MAP.MAPVIEW = false;

        // A mark placed on the map: the arrow turns to it; driving into it clears both.
        GLOBAL_MAP.POINT_MODE = 2;
        var mark = new GameObject("POINT_BASE");
        mark.transform.position = new Vector3(100, 0, 0);
        var finish = Make<POINT_FINISH>(f => f.BASE = mark);
        var arrow = Make<LOOK_STRELKA>(a => { a.BASE = mark; a.WAYPOINTS_1 = new[] { new GameObject("W") }; });
        Time.timeScale = 1.1f;
        Frames(60);
        Assert.InRange(arrow.transform.eulerAngles.y, 80f, 100f);
        Assert.True(arrow.HIDE_.activeSelf);
        finish.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        Frames(2);
        Assert.Equal(0, GLOBAL_MAP.POINT_MODE);
        Assert.True(mark == null);
        Assert.False(arrow.gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }
    static bool Loaded(string scene) => UnityEngine.SceneManagement.SceneManager.GetSceneByName(scene).isLoaded;

    [Fact]
    public void J38_DrivingThroughASector_LoadsItsMapSpawnsTrafficAndUnloadsAfterLeaving()
    {
        MainCamera();
        var car = Truck(Vector3.zero);
        var body = Tagged("Player2", car.gameObject);
        GAME.CURRENT_SECTOR = 1; BENZIN_SERVICE.BLOW_ = 10;
        var sector = Make<SECTOR_SYSTEMS>(z => { z.dynamic_loading = true; z.current_sector = 3; z.MAP_NAME = "GOROD"; });
        sector.SendMessage("OnTriggerEnter", body);
        Frames(1);
        Assert.Equal(3, GAME.CURRENT_SECTOR);
        Assert.Equal(1, GAME.OLD_SECTOR);
        Assert.True(Loaded("GOROD"));
        Assert.Equal(0, BENZIN_SERVICE.BLOW_);              // the blown station is rebuilt

        // A traffic point puts a car on the road (one per pass) that is removed once far behind.
        var prefabs = new GameObject("PREFABS");
        prefabs.SetActive(false);
        var carPrefab = Engine.Build("AI_CAR", new[] { typeof(AI_CAR_OFFON) },
            go => go.GetComponent<AI_CAR_OFFON>().CAR_OBJ = go, true, prefabs.transform);
        var point = Make<AICAR_POINT>(p => { p.CAR1 = carPrefab; p.transform.position = new Vector3(0, 0, 50); });
        Time.timeScale = 1.1f;
        for (int i = 0; i < 60; i++) point.SendMessage("OnTriggerEnter", body);
        Assert.Equal(1, DAMAGE_SYSTEM.CARS_TRAFFIC);
        var traffic = Object.FindObjectsOfType<AI_CAR_OFFON>().Single(c => c.gameObject.activeInHierarchy);
        Assert.Equal(new Vector3(0, 0, 50), traffic.transform.position);
        car.transform.position = new Vector3(0, 0, 500);
        Frames(80);
        Assert.True(traffic == null);
        Assert.Equal(0, DAMAGE_SYSTEM.CARS_TRAFFIC);

        sector.SendMessage("OnTriggerExit", body);
        Frames(50, 1f);
        Assert.True(Loaded("GOROD"));                        // kept for a minute
        Frames(10, 1f);
        Assert.False(Loaded("GOROD"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J38_SectorLeftAgainAfterAQuickReturn_IsStillUnloaded_ChaseFlagsTheChange()
    {
        var car = Truck(Vector3.zero);
        var body = Tagged("Player2", car.gameObject);
        var sector = Make<SECTOR_SYSTEMS>(z => { z.dynamic_loading = true; z.current_sector = 5; z.MAP_NAME = "FOREST_ZONE1"; });
        Time.timeScale = 1f;
        DPS_PATRUL.CHASE = true;
        sector.SendMessage("OnTriggerEnter", body);
        Assert.True(DPS_PATRUL.SECTOR_CHANGED);              // the police posts of the new sector may spawn
        Frames(1, 1f);
        sector.SendMessage("OnTriggerExit", body);
        Frames(20, 1f);
        sector.SendMessage("OnTriggerEnter", body);          // back within the minute: kept loaded
        Frames(20, 1f);
        sector.SendMessage("OnTriggerExit", body);           // and away again
        Frames(25, 1f);
        Assert.True(Loaded("FOREST_ZONE1"));
        Frames(60, 1f);
        Assert.False(Loaded("FOREST_ZONE1"));
    }

    [Fact]
    public void J38_RoadEvents_FireOncePerPass_NeverInAMission()
    {
        MainCamera();
        var body = Tagged("Player2", Truck(Vector3.zero).gameObject);
        var rock = Make<DYNAMIC_EVENT>(e => { e.CLIMB = true; e.OBJ.SetActive(false); });
        MISSION_MANAGER.IN_MISSION = true;
        rock.SendMessage("OnTriggerEnter", body);
        Assert.False(rock.OBJ.activeSelf);
        MISSION_MANAGER.IN_MISSION = false;
        rock.SendMessage("OnTriggerEnter", body);
        Assert.True(rock.OBJ.activeSelf);
        Assert.True(DYNAMIC_EVENT.DYNAMIC_EVENT_);
        Assert.False(rock.enabled);

        var prefab = new GameObject("BROKEN_CAR");
        var zone = Make<EVENT_GENERATOR>(g => { g.PREFAB = prefab; g.transform.position = new Vector3(10, 0, 10); });
        int Spawned() => Object.FindObjectsOfType<Transform>().Count(t => t.name == "BROKEN_CAR(Clone)");
        for (int i = 0; i < 80 && Spawned() == 0; i++)
        {
            zone.SendMessage("OnTriggerEnter", body);
            if (Spawned() == 0) zone.SendMessage("OnTriggerExit", body);
        }
        Assert.Equal(1, Spawned());
        Assert.True(RACIA_.EVENT_INZONE);                    // the CB radio reports a jam ahead
        for (int i = 0; i < 30; i++) zone.SendMessage("OnTriggerEnter", body);   // still inside: no new roll
        Assert.Equal(1, Spawned());
        zone.SendMessage("OnTriggerExit", body);
        Assert.False(RACIA_.EVENT_INZONE);
        Assert.Empty(Engine.Errors);
    }
}
