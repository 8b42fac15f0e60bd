using System;
using System.Linq;
using AppodealAds.Unity.Api;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The mode menus of scene 0 and the five mode scenes (racing, rally, climb, parking, traffic).</summary>
public class ModeTests : GameTest
{
    // ---- scene pieces, as the mode scenes hold them ----------------------------------------------
    static void World()
    {
        MainCamera().gameObject.AddComponent<GUILayer>();
        Terrain.activeTerrain = new GameObject("Terrain").AddComponent<Terrain>();
    }
    static GameObject Hidden(string name) { var g = new GameObject(name); g.SetActive(false); return g; }
    static GameObject[] Hidden(int n) => Enumerable.Range(0, n).Select(i => Hidden("LEVEL" + i)).ToArray();
    static GameObject[] Blanks(int n) => Enumerable.Range(0, n).Select(i => new GameObject("W" + i)).ToArray();
    static AudioClip[] Clips() => new[] { new AudioClip() };
    static Collider Car(string name, string tag = "Untagged") => new GameObject(name) { tag = tag }.AddComponent<BoxCollider>();
    static T With<T>(Type part, Action<T> setup = null, Transform parent = null) where T : Component =>
        Engine.Build(typeof(T).Name, new[] { part, typeof(T) }, go => setup?.Invoke(go.GetComponent<T>()), true, parent).GetComponent<T>();
    /// <summary>A level button of a season page (Image + Button + the level script).</summary>
    static T Level<T>(GameObject page, Action<T> setup) where T : Component =>
        Engine.Build(typeof(T).Name, new[] { typeof(Image), typeof(Button), typeof(T) }, go => setup(go.GetComponent<T>()), true, page.transform).GetComponent<T>();
    static void Enter(Component trigger, Collider car) => trigger.gameObject.SendMessage("OnTriggerEnter", car);
    static void Escape() { Input.KeysUp.Add(KeyCode.Escape); Frames(1); Input.KeysUp.Clear(); }

    static RACING_MANAGMENT RacingScene()
    {
        World();
        Make<ZIL_POSITION_RACING>(z => z.CHECKPOINTS = 2);
        return With<RACING_MANAGMENT>(typeof(AudioSource), r =>
        {
            r.SEASON_1_LEVELS = Hidden(21); r.SEASON_2_LEVELS = Hidden(21); r.SEASON_3_LEVELS = Hidden(22);
            r.RACING_MUSIC = Clips(); r.RAIN_WHEEL = Blanks(4);
            r.FINISH_UI = Hidden("FINISH_UI"); r.FINISH_UI.AddComponent<AudioSource>(); r.PAUSE_UI = Hidden("PAUSE_UI"); r.RESTART_MORE = Hidden("RESTART_MORE");
        });
    }

    static RALLY_MANAGMENT RallyScene()
    {
        World();
        Make<ZIL_POSITION_RALLY>(z => z.CHECKPOITNS = 2);
        return With<RALLY_MANAGMENT>(typeof(AudioSource), r =>
        {
            r.SEASON_1_LEVELS = Hidden(21); r.SEASON_2_LEVELS = Hidden(21); r.SEASON_3_LEVELS = Hidden(22);
            r.RACING_MUSIC = Clips(); r.RAIN_WHEEL = Blanks(4);
            r.FINISH_UI = Hidden("FINISH_UI"); r.PAUSE_UI = Hidden("PAUSE_UI"); r.RESTART_MORE = Hidden("RESTART_MORE");
        });
    }

    static CLIMB_MANAGMENT ClimbScene()
    {
        World();
        return With<CLIMB_MANAGMENT>(typeof(AudioSource), c =>
        {
            c.LEVELS = Hidden(22); c.RACING_MUSIC = Clips();
            c.FINISH_UI = Hidden("FINISH_UI"); c.FALIED_UI = Hidden("FALIED_UI"); c.PAUSE_UI = Hidden("PAUSE_UI");
        });
    }

    static GameObject Truck() => Engine.Build("ZIL130_MAIN", new[] { typeof(BoxCollider), typeof(RCC_CarControllerV3) }, go => go.tag = "Player");

    static PARING_MANAGER ParkingScene()
    {
        World();
        var zil = Truck();
        return With<PARING_MANAGER>(typeof(AudioSource), p =>
        {
            p.SEASON_1_LEVELS = Hidden(21); p.SEASON_2_LEVELS = Hidden(21); p.SEASON_3_LEVELS = Hidden(22);
            p.PARKING_MUSIC = Clips(); p.LIGHTS_ZIL = Blanks(2); p.ZIL130 = zil;
            p.FINISH_UI = Hidden("FINISH_UI"); p.PAUSE_UI = Hidden("PAUSE_UI"); p.PRICEP_BUTTON = Hidden("PRICEP_BUTTON");
            p.LONG_KUZOV = Hidden("LONG_KUZOV"); p.LONG_KUZOV.AddComponent<ConfigurableJoint>();
            p.TANKER = Hidden("TANKER"); p.TANKER.AddComponent<ConfigurableJoint>();
        });
    }

    static TRAFFIC_MANAGMENT TrafficScene()
    {
        World();
        var zil = Truck();
        var path = new GameObject("MainCamera").transform;          // the effect the pickups flash
        foreach (var n in new[] { "Pivot", "RCCMainCamera", "DAMAGE_EFFECT" }) { var c = new GameObject(n).transform; c.SetParent(path); path = c; }
        return With<TRAFFIC_MANAGMENT>(typeof(AudioSource), t =>
        {
            t.TRAFFIC_MUSIC = Clips(); t.RAIN_WHEEL = Blanks(4); t.ZIL130 = zil;
            t.FALIED_UI = Hidden("FALIED_UI"); t.PAUSE_UI = Hidden("PAUSE_UI"); t.RESTARTBUTTON = Hidden("RESTARTBUTTON");
        });
    }

    // ---- J8 ----------------------------------------------------------------------------------------
    [Fact]
    public void J8_RacingMenu_SeasonLocksAndScores_LoadLevelOpensTheRace()
    {
        PlayerPrefs.SetInt("RACING0", 1); PlayerPrefs.SetInt("RACING_MEDAL0", 1);   // gold: 10
        PlayerPrefs.SetInt("RACING3", 1); PlayerPrefs.SetInt("RACING_MEDAL3", 2);   // silver: 8
        PlayerPrefs.SetInt("RACING_MEDAL4", 4); PlayerPrefs.SetInt("RACING_MEDAL20", 4); PlayerPrefs.SetInt("RACING_MEDAL41", 4);
        RACING_MANAGMENT race = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "RACING") race = RacingScene(); };
        MainCamera();
        var menu = Make<RACING_MANAGER>(m => { m.SEASON1 = Hidden("S1"); m.SEASON2 = Hidden("S2"); m.SEASON3 = Hidden("S3"); });
        var levels = new[] { 0, 3, 4 }.Select(id => Level<RACING_LEVELS>(menu.SEASON1, l => l.ID = id)).ToArray();
        Level<RACING_LEVELS>(menu.SEASON2, l => l.ID = 21);
        Frames(1);
        Assert.Equal(" 18 scores", menu.SCORES_SEASON1.text);
        Assert.True(levels[1].GetComponent<Button>().interactable);
        Assert.False(levels[2].GetComponent<Button>().interactable);

        menu.NEXT();                                   // race 20 has no medal: season 2 is closed
        Assert.False(menu.SEASON2.activeSelf);
        Assert.True(menu.CLOSED_SEASON.activeSelf && menu.CLOSED_SEASON_ADD_2.activeSelf);
        menu.PREV();
        Assert.Equal(" 18 scores", menu.SCORES_SEASON1.text);

        levels[1].LOAD_LEVEL();
        Frames(2);
        Assert.Equal("RACING", SceneManager.GetActiveScene().name);
        Assert.True(race.SEASON_1_LEVELS[3].activeSelf);
        Assert.Equal(3, RACING_MANAGMENT.ID);
        Assert.Equal(2, RACING_MANAGMENT.need_checkpoint);
    }

    // ---- J39 ---------------------------------------------------------------------------------------
    [Fact]
    public void J39_Racing_CountdownCheckpointsFinishFirst_SavesGoldAndUnlocksNext()
    {
        PlayerPrefs.SetInt("RACING_MEDAL5", 4);
        RACING_MANAGMENT.ID = 5;
        var race = RacingScene();
        var cp = With<CHECKPOINT_>(typeof(ParticleSystem));
        var finish = With<CHECKPOINT_>(typeof(ParticleSystem), c => c.FINISH = true);
        Frames(1);
        Assert.False(race.ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning);
        race.START();
        Frames(140);                                   // 3, 2, 1 and the engine starts after 4 s
        Assert.True(race.ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning);
        Assert.Equal(2, RACING_MANAGMENT.START_RACING);

        Escape();                                      // pause and resume
        Assert.True(race.PAUSE_UI.activeSelf);
        race.RESUME_GAME();
        Assert.Equal(1.1f, Time.timeScale);

        Enter(cp, Car("Colliders1_AI"));
        Frames(1);
        Assert.Equal("Place 2 / 4", race.CHECKPOINT_MESTO.GetComponent<Text>().text);
        Enter(cp, Car("Colliders"));                   // level with the leader: a tie counts as ahead
        Frames(1);
        Assert.Equal("Checkpoint 1 / 2", race.CHECKPOINT_TEXT.GetComponent<Text>().text);
        Assert.Equal("Place 1 / 4", race.CHECKPOINT_MESTO.GetComponent<Text>().text);
        Enter(finish, Car("Colliders"));
        Frames(3);
        Assert.True(race.FINISH_UI.activeSelf);
        Assert.Equal("FIRST PLACE", race.PLACE_TEXT.text);
        Assert.Equal(1, PlayerPrefs.GetInt("RACING_MEDAL5"));
        Assert.Equal(1, PlayerPrefs.GetInt("RACING6"));

        race.FINISH_RACE();
        Frames(1);
        Assert.Equal("MENU", SceneManager.GetActiveScene().name);
    }

    // ---- J40 ---------------------------------------------------------------------------------------
    [Fact]
    public void J40_Rally_StageLoadsClockRunsCheckpointsCount_FinishInSilverTime_SavesSilver()
    {
        PlayerPrefs.SetInt("RALLY_MEDAL7", 4);
        RALLY_MANAGMENT rally = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "RALLY") rally = RallyScene(); };
        MainCamera();
        With<RALLY_LEVELS>(typeof(Button), l => { l.ID = 7; l.GOLD_TIME_ = 30; l.SILVER_TIME_ = 40; l.BRONZE_TIME_ = 50; l.WEATHER_ = "CLEAR"; }).LOAD_LEVEL();
        Frames(2);
        Assert.Equal("RALLY", SceneManager.GetActiveScene().name);
        Assert.True(rally.SEASON_1_LEVELS[7].activeSelf);
        Assert.Equal("00:30", rally.GOLD_TIME_.text);

        rally.START_RACE();
        Frames(8, 0.5f);                               // the countdown runs at 1.2 x 1.1
        Assert.True(rally.ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning);
        Enter(With<CHECKPOINT_>(typeof(ParticleSystem)), Car("Colliders"));
        Frames(70, 0.5f);                              // about 35 s on the clock
        Assert.Equal("Checkpoint 1 / 2", rally.CHECKPOINT_TEXT.GetComponent<Text>().text);
        Assert.Same(rally.SILVER_MEDAL, rally.MEDAL.sprite);
        Enter(With<CHECKPOINT_>(typeof(ParticleSystem), c => c.FINISH = true), Car("Colliders"));
        Frames(2, 0.5f);
        Assert.True(rally.FINISH_UI.activeSelf);
        Assert.Equal("SECOND PLACE", rally.FINISH_TEXT.text);
        Assert.Equal(2, PlayerPrefs.GetInt("RALLY_MEDAL7"));
        Assert.Equal(1, PlayerPrefs.GetInt("RALLY8"));

        rally.REALLY_RESTART_YES();                    // same stage again
        Frames(2);
        Assert.Equal("Checkpoint 0 / 2", rally.CHECKPOINT_TEXT.GetComponent<Text>().text);
        Assert.True(rally.SEASON_1_LEVELS[7].activeSelf);
    }

    // ---- J41 ---------------------------------------------------------------------------------------
    [Fact]
    public void J41_HillClimb_FuelDrainsWhileDriving_FinishMarksTheLevelDoneAndOpensTheNext()
    {
        PlayerPrefs.SetInt("HILL3", 1);
        CLIMB_MANAGMENT climb = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "CLIMB") climb = ClimbScene(); };
        MainCamera();
        With<HILL_LEVELS>(typeof(Button), l => { l.ID_ = 3; l.BENZ = 0.5f; l.TIME = 12; l.WEATHER_ = "CLEAR"; }).LOAD_LEVEL();
        Frames(2);
        Assert.Equal("CLIMB", SceneManager.GetActiveScene().name);
        Assert.True(climb.LEVELS[3].activeSelf);

        climb.START_RACE();
        Frames(8, 0.5f);
        var zil = climb.ZIL130.GetComponent<RCC_CarControllerV3>();
        Assert.True(zil.engineRunning);
        Assert.Equal(1f, climb.TIME_IMG.fillAmount);   // no time limit on this level
        zil.gasInput = 1;
        Frames(10);
        Assert.True(climb.BENZIN_IMG.fillAmount < 0.5f);

        Enter(Make<FINISH_CLIMB>(), Car("ZIL", "Player"));
        Frames(1);
        Assert.True(climb.FINISH_UI.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("HILL3"));
        Assert.Equal(1, PlayerPrefs.GetInt("HILL4"));
        Assert.Contains(climb.WIN_SND, AudioSource.Played);
    }

    // ---- J42 ---------------------------------------------------------------------------------------
    [Fact]
    public void J42_Parking_TrailerNeeded_HitchThenStopInTheSpot_SavesGoldRecordAndOpensNext()
    {
        PlayerPrefs.SetInt("PARKING_MEDAL4", 4);
        PARING_MANAGER park = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "PARKING") park = ParkingScene(); };
        MainCamera();
        With<PARKING_LEVELS>(typeof(Button), l => { l.ID = 4; l.NEED_TRAILER_ = true; l.GOLD_TIME_ = 20; l.SILVER_TIME_ = 30; l.BRONZE_TIME_ = 40; }).LOAD_LEVEL();
        Frames(2);
        Assert.Equal("PARKING", SceneManager.GetActiveScene().name);
        Assert.True(park.SEASON_1_LEVELS[4].activeSelf);
        Assert.Equal("00:25", park.GOLD_TIME_.text);
        var spot = With<PARKING_FINISH>(typeof(SpriteRenderer));
        var hitch = With<PRICEP_TRIGGER>(typeof(SpriteRenderer));
        var truck = GameObject.Find("ZIL130_MAIN").GetComponent<Collider>();

        park.START_RACE();
        Frames(8, 0.5f);
        spot.SendMessage("OnTriggerStay", truck);      // stopped in the spot without the trailer
        Frames(1);
        Assert.False(PARING_MANAGER.FINISH);
        hitch.SendMessage("OnTriggerStay", Car("PRICEP_TRIGGER"));
        Frames(1);
        Assert.True(park.PRICEP_BUTTON.activeSelf);
        park.PRICEP();
        Assert.True(park.LONG_KUZOV.activeSelf);
        Assert.Equal(2, GAME.KUZOV_SELECT);
        Frames(10, 0.5f);
        spot.SendMessage("OnTriggerStay", truck);
        Frames(1);
        Assert.True(park.FINISH_UI.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PARKING_MEDAL4"));
        Assert.Equal(1, PlayerPrefs.GetInt("PARKING5"));
        Assert.InRange(PlayerPrefs.GetInt("PARKING_REC4"), 4, 7);
        Assert.True(park.NEW_REC.activeSelf);
    }

    // ---- J43 ---------------------------------------------------------------------------------------
    [Fact]
    public void J43_Traffic_NearMissGoal_PickupsOvertakeAndKm_CompletedOnExitOpensNext()
    {
        TRAFFIC_MANAGMENT traffic = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "TRAFFIC") traffic = TrafficScene(); };
        MainCamera();
        With<TRAFFIC_LEVELS>(typeof(Button), l => { l.ID = 7; l.TARGET = "DANGER_CLOSE"; l.AMOUNT = 4; l.WEATHER_ = "CLEAR"; }).LOAD_LEVEL();
        Frames(2);
        Assert.Equal("TRAFFIC", SceneManager.GetActiveScene().name);
        Assert.Equal("Complete 2 dangerous approaches", traffic.TARGET_TEXT.text);

        traffic.START();
        Frames(8, 0.5f);
        Assert.True(traffic.UI.activeSelf);
        var zil = traffic.ZIL130.GetComponent<RCC_CarControllerV3>();
        zil.speed = 80;
        var car = With<TRAFFIC_LEFTRIGHT>(typeof(BoxCollider));
        car.transform.position = new Vector3(5, 0, 0);
        Frames(70);                                    // the overtake check runs every 70th frame
        Assert.Equal(1, TRAFFIC_MANAGMENT.OBGON);

        Assert.True(TRAFFIC_MANAGMENT.TIME < 60);
        Enter(With<TRAFFIC_CHECKPOINT>(typeof(BoxCollider)), Car("Colliders"));
        Assert.Equal(60, TRAFFIC_MANAGMENT.TIME);      // +20 s, capped at 60
        Enter(With<TRAFFIC_CHECKPOINT1>(typeof(BoxCollider)), Car("Colliders"));
        Assert.Equal(1, TRAFFIC_MANAGMENT.COLLECT_CHECKPOINTS);
        Camera.main.transform.position = new Vector3(2750, 0, 0);
        Frames(10);
        Assert.Equal("2 Km", With<KILO_TRAFFIC>(typeof(TMPro.TextMeshPro)).GetComponent<TMPro.TextMeshPro>().text);

        Enter(Make<DANGER_CLOSE>(), traffic.ZIL130.GetComponent<Collider>());
        Frames(1);
        Enter(Make<DANGER_CLOSE>(), traffic.ZIL130.GetComponent<Collider>());
        Frames(8, 0.5f);                               // the end slows time down, then the result
        Assert.True(traffic.FALIED_UI.activeSelf);
        Assert.Equal("TARGET COMPLETED", traffic.FINISH_UI_TEXT.text);
        Assert.Equal("2", traffic.FINISH_CLOSES_TEXT.text);
        Assert.Equal("1", traffic.FINISH_OVERTACK_TEXT.text);

        traffic.EXIT();
        Frames(1);
        Assert.Equal("MENU", SceneManager.GetActiveScene().name);
        Assert.Equal(2, PlayerPrefs.GetInt("TRAFFIC7"));
        Assert.Equal(1, PlayerPrefs.GetInt("TRAFFIC8"));
    }
}
