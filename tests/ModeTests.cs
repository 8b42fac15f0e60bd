/*
 * Drives the mode menus of scene 0 and the five mode scenes (racing, rally, hill climb, parking,
 * traffic) through simulated frames, saved PlayerPrefs keys and trigger messages. Static builders
 * create each scene's objects and manager. Tests register a SceneManager.sceneLoaded hook before
 * pressing a level button, so the builder runs when the mode scene loads and the test captures the
 * returned manager. A frame or two must pass after LOAD_LEVEL or a restart before that manager is
 * used. Each test then enters checkpoints with named colliders and asserts on panels, text, static
 * manager fields and the level keys written back.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Mode menus of scene 0 and the racing, rally, climb, parking and traffic scenes.</summary>
public class ModeTests : GameTest
{
    // scene pieces, as the mode scenes hold them
    static void World()
    {
        // Every scene builder calls this first, so the camera layer and a Terrain object exist
        // before the mode manager is built.
        MainCamera().gameObject.AddComponent<GUILayer>();
        new GameObject("Terrain").AddComponent<Terrain>();
    }
    /// <summary>
    /// Panels start inactive, so any panel a test finds active was switched on by the code under
    /// test.
    /// </summary>
    static GameObject Off(string name) { var g = new GameObject(name); g.SetActive(false); return g; }
    /// <summary>
    /// Off(21) gives roots LEVEL0 to LEVEL20, so a level ID such as 3 is checked as
    /// SEASON_1_LEVELS[3].activeSelf.
    /// </summary>
    static GameObject[] Off(int n) => Enumerable.Range(0, n).Select(i => Off("LEVEL" + i)).ToArray();
    /// <summary>
    /// Unlike Off, these stay active; the parking builder uses two of them as the truck's lights.
    /// </summary>
    static GameObject[] Blanks(int n) => Enumerable.Range(0, n).Select(i => new GameObject("W" + i)).ToArray();
    /// <summary>
    /// A one-element music list gives the scene's playback a clip to pick.
    /// </summary>
    static AudioClip[] Clips() => new[] { new AudioClip() };
    /// <summary>
    /// Name and tag are what the tests vary: "Colliders" for the player's body, "Colliders1_AI" for
    /// a rival, and tags such as "Player" or "Player2" for the truck.
    /// </summary>
    static Collider Car(string name, string tag = "Untagged") => new GameObject(name) { tag = tag }.AddComponent<BoxCollider>();
    /// <summary>
    /// setup reaches the T component through Build's callback, and the same T is returned to the
    /// caller; with no setup the callback does nothing.
    /// </summary>
    static T With<T>(Type part, Action<T> setup = null) where T : Component =>
        Engine.Build(typeof(T).Name, new[] { part, typeof(T) }, go => setup?.Invoke(go.GetComponent<T>())).GetComponent<T>();
    static T Btn<T>(Action<T> set) where T : Component => With<T>(typeof(Button), set);
    /// <summary>
    /// finish true marks the finish checkpoint; the default is an intermediate one.
    /// </summary>
    static CHECKPOINT_ Cp(bool finish = false) => With<CHECKPOINT_>(typeof(ParticleSystem), c => c.FINISH = finish);
    /// <summary>
    /// The button is built as a child of the season page, so the menu finds it under SEASON1 when
    /// it counts scores and locks levels.
    /// </summary>
    static T Level<T>(GameObject page, Action<T> setup) where T : Component =>
        Engine.Build(typeof(T).Name, new[] { typeof(Image), typeof(Button), typeof(T) }, go => setup(go.GetComponent<T>()), true, page.transform).GetComponent<T>();
    /// <summary>
    /// SendMessage reaches every component on the trigger's object, just as a physics trigger
    /// contact would.
    /// </summary>
    static void Enter(Component trigger, Collider car) => trigger.gameObject.SendMessage("OnTriggerEnter", car);
    /// <summary>
    /// Escape is held for exactly one frame and then cleared, so later frames do not see the key
    /// again.
    /// </summary>
    static void Escape() { Input.KeysUp.Add(KeyCode.Escape); Frames(1); Input.KeysUp.Clear(); }

    static RACING_MANAGMENT RacingScene()
    {
        World();
        // Two checkpoints: the racing tests expect "Checkpoint 1 / 2" and need_checkpoint 2 from
        // this value.
        Make<ZIL_POSITION_RACING>(z => z.CHECKPOINTS = 2);
        return With<RACING_MANAGMENT>(typeof(AudioSource), r =>
        {
            r.SEASON_1_LEVELS = Off(21); r.SEASON_2_LEVELS = Off(21);
            r.RACING_MUSIC = Clips();
            // Unlike the rally finish panel, the racing one carries its own AudioSource.
            r.FINISH_UI = Off("UI"); r.FINISH_UI.AddComponent<AudioSource>(); r.PAUSE_UI = Off("UI"); r.RESTART_MORE = Off("UI");
        });
    }

    static RALLY_MANAGMENT RallyScene()
    {
        World();
        // Two checkpoints here as well, matching the rally test's "Checkpoint 1 / 2".
        Make<ZIL_POSITION_RALLY>(z => z.CHECKPOITNS = 2);
        return With<RALLY_MANAGMENT>(typeof(AudioSource), r =>
        {
            r.SEASON_1_LEVELS = Off(21); r.SEASON_2_LEVELS = Off(21);
            r.RACING_MUSIC = Clips();
            r.FINISH_UI = Off("UI"); r.PAUSE_UI = Off("UI"); r.RESTART_MORE = Off("UI");
        });
    }

    static CLIMB_MANAGMENT ClimbScene()
    {
        World();
        return With<CLIMB_MANAGMENT>(typeof(AudioSource), c =>
        {
            // Hill climb has one list of 22 level roots instead of two seasons, and it adds a fail
            // panel.
            c.LEVELS = Off(22); c.RACING_MUSIC = Clips();
            c.FINISH_UI = Off("UI"); c.FALIED_UI = Off("UI"); c.PAUSE_UI = Off("UI");
        });
    }

    /// <summary>A mode menu of scene 0 with its three season pages, one level button on the first.</summary>
    static Component SeasonMenu(Type type, Type level)
    {
        // The fields are set by name through reflection, so each menu type must have public
        // SEASON1 to SEASON3 fields. GetField returns null otherwise, and SetValue then throws.
        var menu = Engine.Build(type.Name, new[] { type }, g =>
        {
            foreach (var n in new[] { "SEASON1", "SEASON2", "SEASON3" }) type.GetField(n).SetValue(g.GetComponent(type), Off(n));
        }).GetComponent(type);
        // One level button of the given type goes under the first season page; its saved key alone
        // decides the " N scores" text.
        Engine.Build(level.Name, new[] { typeof(Image), typeof(Button), level }, null, true, ((GameObject)type.GetField("SEASON1").GetValue(menu)).transform);
        return menu;
    }

    /// <summary>
    /// Tagged Player and named ZIL130_MAIN; the parking test finds it by that name.
    /// </summary>
    static GameObject Truck() => Engine.Build("ZIL130_MAIN", new[] { typeof(BoxCollider), typeof(RCC_CarControllerV3) }, go => go.tag = "Player");

    static PARING_MANAGER ParkingScene()
    {
        World();
        // The truck is built before the manager so the setup can hand it over as ZIL130.
        var zil = Truck();
        return With<PARING_MANAGER>(typeof(AudioSource), p =>
        {
            p.SEASON_1_LEVELS = Off(21); p.SEASON_2_LEVELS = Off(21);
            p.PARKING_MUSIC = Clips(); p.LIGHTS_ZIL = Blanks(2); p.ZIL130 = zil;
            p.FINISH_UI = Off("UI"); p.PAUSE_UI = Off("UI"); p.PRICEP_BUTTON = Off("UI");
            // Both trailer bodies carry a ConfigurableJoint and start hidden; choosing the hitch
            // shows LONG_KUZOV.
            p.LONG_KUZOV = Off("UI"); p.LONG_KUZOV.AddComponent<ConfigurableJoint>();
            p.TANKER = Off("UI"); p.TANKER.AddComponent<ConfigurableJoint>();
        });
    }

    static TRAFFIC_MANAGMENT TrafficScene()
    {
        World();
        var zil = Truck();
        var path = new GameObject("MainCamera").transform; // the effect the pickups flash
        // Each new transform is parented to the previous one and becomes the next parent. The loop
        // ends with MainCamera/Pivot/RCCMainCamera/DAMAGE_EFFECT.
        foreach (var n in new[] { "Pivot", "RCCMainCamera", "DAMAGE_EFFECT" }) { var c = new GameObject(n).transform; c.SetParent(path); path = c; }
        // The prefab sits under an inactive parent, so it is inactive in the hierarchy.
        // FindObjectsOfType in the traffic test therefore counts only spawned cars, not this
        // prefab.
        var car = Engine.Build("CAR", new[] { typeof(BoxCollider), typeof(DANGER_CLOSE) }, null, true, Off("PREFABS").transform); // with its near-miss trigger
        return With<TRAFFIC_MANAGMENT>(typeof(AudioSource), t =>
        {
            // The chained assignment puts one twelve-entry array of the same prefab into both
            // traffic car fields.
            t.TRAFFIC_MUSIC = Clips(); t.ZIL130 = zil; t.TRAFFIC_CAR = t.TRAFFIC_CAR2 = Enumerable.Repeat(car, 12).ToArray();
            t.FALIED_UI = Off("UI"); t.PAUSE_UI = Off("UI"); t.RESTARTBUTTON = Off("UI");
        });
    }

    [Fact]
    public void J8_RacingMenu_LocksScores_LoadLevelOpensRace()
    {
        // Racing level scores are counted here as gold 10 and silver 8; a medal value of 4 adds
        // nothing.
        PlayerPrefs.SetInt("RACING0", 1); PlayerPrefs.SetInt("RACING_MEDAL0", 1); // gold: 10
        PlayerPrefs.SetInt("RACING3", 1); PlayerPrefs.SetInt("RACING_MEDAL3", 2); // silver: 8
        // Level 4 gets only a medal value, with no RACING4 key, and the test expects its button to
        // stay locked.
        PlayerPrefs.SetInt("RACING_MEDAL4", 4);
        RACING_MANAGMENT race = null;
        // Registered before LOAD_LEVEL, so loading RACING builds the scene and stores its manager.
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "RACING") race = RacingScene(); };
        MainCamera();
        var menu = Make<RACING_MANAGER>(m => { m.SEASON1 = Off("S1"); m.SEASON2 = Off("S2"); m.SEASON3 = Off("S3"); });
        var levels = new[] { 0, 3, 4 }.Select(id => Level<RACING_LEVELS>(menu.SEASON1, l => { l.ID = id; l.TIME = 22; })).ToArray();
        Frames(1);
        // 10 for level 0 plus 8 for level 3 plus 0 for level 4 gives 18.
        Assert.Equal(" 18 scores", menu.SCORES_SEASON1.text);
        Assert.True(levels[1].GetComponent<Button>().interactable);
        Assert.False(levels[2].GetComponent<Button>().interactable);
        levels[1].LOAD_LEVEL();
        // Two frames let the scene load and the hook run before race is read.
        Frames(2);
        Assert.Equal("RACING", SceneManager.GetActiveScene().name);
        Assert.True(race.SEASON_1_LEVELS[3].activeSelf);
        // TIME 22 on the button is expected to give a night sky in the loaded scene.
        Assert.True(race.SKY.GetComponent<TOD_Sky>().IsNight); // the level's hour
        Assert.Equal(3, RACING_MANAGMENT.ID);
        Assert.Equal(2, RACING_MANAGMENT.need_checkpoint);
    }

    [Fact]
    public void J39_Racing_FinishFirst_SavesGoldOpensNext()
    {
        PlayerPrefs.SetInt("RACING_MEDAL5", 4);
        // The static ID is set directly, so this race starts without the menu.
        RACING_MANAGMENT.ID = 5;
        var race = RacingScene();
        var cp = Cp();
        var finish = Cp(true);
        Frames(1);
        race.START();
        Frames(8, 0.5f); // 3, 2, 1 and the engine starts after 4 s
        Assert.True(race.ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning);
        Escape(); // pause and resume
        Assert.True(race.PAUSE_UI.activeSelf);
        race.RESUME_GAME();
        // After resuming, the test expects a time scale of 1.1 rather than 1.
        Assert.Equal(1.1f, Time.timeScale);
        // The rival reaches the first checkpoint first, so the player stands second of four.
        Enter(cp, Car("Colliders1_AI"));
        Frames(1);
        Assert.Equal("Place 2 / 4", race.CHECKPOINT_MESTO.GetComponent<Text>().text);
        Enter(cp, Car("Colliders")); // level with the leader: a tie counts as ahead
        Frames(1);
        Assert.Equal("Checkpoint 1 / 2", race.CHECKPOINT_TEXT.GetComponent<Text>().text);
        Assert.Equal("Place 1 / 4", race.CHECKPOINT_MESTO.GetComponent<Text>().text);
        Enter(finish, Car("Colliders"));
        Frames(3);
        Assert.True(race.FINISH_UI.activeSelf);
        Assert.Equal("FIRST PLACE", race.PLACE_TEXT.text);
        // A lower medal number is better: 1 is gold here, replacing the starting 4, and RACING6
        // opens the next level.
        Assert.Equal(1, PlayerPrefs.GetInt("RACING_MEDAL5"));
        Assert.Equal(1, PlayerPrefs.GetInt("RACING6"));
        race.FINISH_RACE();
        Frames(1);
        Assert.Equal("MENU", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void J40_Rally_MedalByClock_LimitSecondCounts_BetterMedalKept_NoMedalOpensNothing()
    {
        PlayerPrefs.SetInt("RALLY_MEDAL7", 4);
        RALLY_MANAGMENT rally = null;
        // The hook runs again on each restart, so rally always refers to the newest scene's
        // manager.
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "RALLY") rally = RallyScene(); };
        MainCamera();
        // Medal limits of 3, 4 and 5 make the clock readings below map to gold, silver and none.
        Btn<RALLY_LEVELS>(l => { l.ID = 7; l.TIME = 22; l.GOLD_TIME_ = 3; l.SILVER_TIME_ = 4; l.BRONZE_TIME_ = 5; }).LOAD_LEVEL();
        string FinishAt(string clock)
        {
            // Two frames cover the scene load after LOAD_LEVEL or a restart.
            Frames(2);
            rally.START_RACE(); // the countdown, then the clock
            Enter(Cp(), Car("Colliders"));
            // Half-second frames run until the clock shows the wanted text, capped at 100 frames
            // (50 s) so a clock that never matches still ends the loop.
            for (int i = 0; i < 100 && rally.TIME.text != clock; i++) Frames(1, 0.5f);
            Assert.Equal("Checkpoint 1 / 2", rally.CHECKPOINT_TEXT.GetComponent<Text>().text);
            Enter(Cp(true), Car("Colliders"));
            Frames(2, 0.5f);
            return rally.FINISH_TEXT.text;
        }
        // Exactly 00:03 still counts as gold, so the limit is inclusive.
        Assert.Equal("FIRST PLACE", FinishAt("00:03")); // right on the gold limit
        Assert.True(rally.SEASON_1_LEVELS[7].activeSelf && rally.SKY.GetComponent<TOD_Sky>().IsNight);
        Assert.Equal(1, PlayerPrefs.GetInt("RALLY_MEDAL7"));
        Assert.Equal(1, PlayerPrefs.GetInt("RALLY8"));
        rally.REALLY_RESTART_YES();
        Assert.Equal("SECOND PLACE", FinishAt("00:04"));
        // A later silver run does not replace the saved gold.
        Assert.Equal(1, PlayerPrefs.GetInt("RALLY_MEDAL7")); // the gold stays
        // Deleting the next level's key first makes the final zero check depend only on the run
        // with no medal.
        PlayerPrefs.DeleteKey("RALLY8");
        rally.REALLY_RESTART_YES();
        // 00:06 is past the bronze limit of 5.
        Assert.Equal("LAST PLACE", FinishAt("00:06"));
        Assert.True(rally.RESTART_MORE.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("RALLY8"));
    }

    [Fact]
    public void J41_HillClimb_AfterAFailAFinishCountsNothing_FinishMarksLevelDoneOpensNext()
    {
        PlayerPrefs.SetInt("HILL3", 1);
        CLIMB_MANAGMENT climb = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "CLIMB") climb = ClimbScene(); };
        MainCamera();
        // BENZ 0.5 starts the fuel gauge at half; ID_ 3 selects LEVELS[3].
        Btn<HILL_LEVELS>(l => { l.ID_ = 3; l.BENZ = 0.5f; l.TIME = 22; }).LOAD_LEVEL();
        Frames(2);
        Assert.True(climb.LEVELS[3].activeSelf);
        climb.START_RACE();
        Assert.True(climb.SKY.GetComponent<TOD_Sky>().IsNight);
        Frames(8, 0.5f);
        // The player truck enters the fail trigger first.
        Enter(Make<FALIED_CLIMB>(), Car("ZIL", "Player"));
        Frames(1);
        Assert.True(climb.FALIED_UI.activeSelf);
        Enter(Make<FINISH_CLIMB>(), Car("ZIL", "Player"));
        Frames(1);
        // After a fail, a later finish shows no finish panel and opens no level.
        Assert.False(climb.FINISH_UI.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("HILL4"));
        // The restart reloads CLIMB, and the hook swaps in the new manager before START_RACE.
        climb.REALLY_RESTART_YES();
        Frames(2);
        climb.START_RACE();
        Frames(8, 0.5f);
        var zil = climb.ZIL130.GetComponent<RCC_CarControllerV3>();
        Assert.True(zil.engineRunning);
        Assert.Equal(1f, climb.TIME_IMG.fillAmount); // no time limit on this level
        zil.gasInput = 1;
        Frames(10);
        // Ten frames at full gas must bring fuel below its starting 0.5.
        Assert.True(climb.BENZIN_IMG.fillAmount < 0.5f);
        Enter(Make<FINISH_CLIMB>(), Car("ZIL", "Player"));
        Frames(1);
        Assert.True(climb.FINISH_UI.activeSelf);
        // The finished level goes from 1 (open) to 2 (done), and the next level is set to 1.
        Assert.Equal(2, PlayerPrefs.GetInt("HILL3"));
        Assert.Equal(1, PlayerPrefs.GetInt("HILL4"));
        Assert.Contains(climb.WIN_SND, AudioSource.Played);
    }

    [Fact]
    public void HillClimb_TimedLevel_TheClockRunsOnlyOnceTheCountdownIsOver()
    {
        CLIMB_MANAGMENT climb = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "CLIMB") climb = ClimbScene(); };
        MainCamera();
        // TIME_ 1 sets a time limit, unlike the untimed level above.
        Btn<HILL_LEVELS>(l => { l.ID_ = 3; l.TIME_ = 1; }).LOAD_LEVEL();
        Frames(60, 1f); // a minute on the start screen
        climb.START_RACE();
        Frames(8, 0.5f);
        Assert.True(climb.ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning);
        // A minute on the start screen plus the countdown leaves the limit almost full.
        Assert.True(CLIMB_MANAGMENT.TIME > 0.99f);
        Frames(40, 1f);
        Assert.True(CLIMB_MANAGMENT.TIME < 0.95f); // then it runs
    }

    [Fact]
    public void J42_Parking_HitchThenStopInSpot_SavesGoldRecordOpensNext()
    {
        PlayerPrefs.SetInt("PARKING_MEDAL4", 4);
        PARING_MANAGER park = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "PARKING") park = ParkingScene(); };
        MainCamera();
        // NEED_TRAILER_ true means stopping in the spot does not count until the trailer is
        // hitched.
        Btn<PARKING_LEVELS>(l => { l.ID = 4; l.TIME = 22; l.NEED_TRAILER_ = true; l.GOLD_TIME_ = 20; l.SILVER_TIME_ = 30; l.BRONZE_TIME_ = 40; }).LOAD_LEVEL();
        Frames(2);
        Assert.True(park.SEASON_1_LEVELS[4].activeSelf && park.SKY.GetComponent<TOD_Sky>().IsNight);
        // The gold time label shown in the scene is pinned to this exact text.
        Assert.Equal("00:25", park.GOLD_TIME_.text);
        var spot = With<PARKING_FINISH>(typeof(SpriteRenderer));
        var hitch = With<PRICEP_TRIGGER>(typeof(SpriteRenderer));
        var truck = GameObject.Find("ZIL130_MAIN").GetComponent<Collider>();
        park.START_RACE();
        Frames(8, 0.5f);
        // OnTriggerStay is sent once, as for one physics step with the truck inside the spot.
        spot.SendMessage("OnTriggerStay", truck); // stopped in the spot without the trailer
        Frames(1);
        Assert.False(PARING_MANAGER.FINISH);
        // A collider named PRICEP_TRIGGER inside the hitch zone is what brings up the hitch
        // button.
        hitch.SendMessage("OnTriggerStay", Car("PRICEP_TRIGGER"));
        Frames(1);
        Assert.True(park.PRICEP_BUTTON.activeSelf);
        park.PRICEP();
        Assert.True(park.LONG_KUZOV.activeSelf);
        // Hitching the long body sets the shared trailer choice to 2.
        Assert.Equal(2, GAME.KUZOV_SELECT);
        Frames(10, 0.5f);
        spot.SendMessage("OnTriggerStay", truck);
        Frames(1);
        Assert.True(park.FINISH_UI.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("PARKING_MEDAL4"));
        Assert.Equal(1, PlayerPrefs.GetInt("PARKING5"));
        // The saved record must fall within a range that the frames run since the start can
        // produce.
        Assert.InRange(PlayerPrefs.GetInt("PARKING_REC4"), 4, 7);
        // With no record saved before, this finish shows the new-record badge.
        Assert.True(park.NEW_REC.activeSelf);
    }

    [Fact]
    public void Parking_StageRestartedFromPause_ShowsItsOwnMapAgain()
    {
        PARING_MANAGER park = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "PARKING") park = ParkingScene(); };
        MainCamera();
        // Stage 45 plays on map 3, so NEED_ID chooses the level root while ID stays the save key.
        Btn<PARKING_LEVELS>(l => { l.ID = 45; l.NEED_ID = 3; }).LOAD_LEVEL();   // a stage played on map 3
        Frames(2);
        Assert.True(park.SEASON_1_LEVELS[3].activeSelf);
        var first = park;
        park.REALLY_RESTART_YES();
        Frames(2);
        // The reference check proves the scene really reloaded rather than reusing the old
        // manager.
        Assert.True(park != first && park.SEASON_1_LEVELS[3].activeSelf);   // the reloaded scene, on the same map
        Assert.Equal(45, PARING_MANAGER.ID);                                 // and the stage's own records key
    }

    [Fact]
    public void J43_Traffic_NearMissGoalMet_ExitOpensNext()
    {
        TRAFFIC_MANAGMENT traffic = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "TRAFFIC") traffic = TrafficScene(); };
        MainCamera();
        // The goal is near misses; the text assertion below pins how AMOUNT 4 is shown, and two
        // near misses later complete it.
        Btn<TRAFFIC_LEVELS>(l => { l.ID = 7; l.TIME = 22; l.TARGET = "DANGER_CLOSE"; l.AMOUNT = 4; }).LOAD_LEVEL();
        Frames(2);
        Assert.Equal("Complete 2 dangerous approaches", traffic.TARGET_TEXT.text);
        Assert.True(traffic.SKY.GetComponent<TOD_Sky>().IsNight);
        traffic.START();
        Frames(8, 0.5f);
        Assert.True(traffic.UI.activeSelf);
        traffic.ZIL130.GetComponent<RCC_CarControllerV3>().speed = 80;
        // An overtake marker is placed beside the truck while the truck runs at speed 80.
        With<TRAFFIC_LEFTRIGHT>(typeof(BoxCollider)).transform.position = new Vector3(5, 0, 0);
        Frames(70); // the overtake check runs every 70th frame
        Assert.Equal(1, TRAFFIC_MANAGMENT.OBGON);
        Enter(With<TRAFFIC_CHECKPOINT>(typeof(BoxCollider)), Car("Colliders"));
        // The checkpoint adds 20 s, but the result is held at 60.
        Assert.Equal(60, TRAFFIC_MANAGMENT.TIME); // +20 s, capped at 60
        Enter(With<TRAFFIC_CHECKPOINT1>(typeof(BoxCollider)), Car("Colliders"));
        Assert.Equal(1, TRAFFIC_MANAGMENT.COLLECT_CHECKPOINTS);
        // The kilometre sign built next reads the camera's x position; 2750 shows "2 Km".
        Camera.main.transform.position = new Vector3(2750, 0, 0);
        Frames(10);
        Assert.Equal("2 Km", With<KILO_TRAFFIC>(typeof(TMPro.TextMeshPro)).GetComponent<TMPro.TextMeshPro>().text);
        var truck = traffic.ZIL130.GetComponent<Collider>();
        // The road-piece trigger spawns the next batch ahead; inactive prefabs are not counted by
        // FindObjectsOfType.
        Enter(Make<DELETE_ROAD>(), truck); // the next road piece: one batch of cars ahead
        Frames(2);
        var cars = UnityEngine.Object.FindObjectsOfType<DANGER_CLOSE>();
        Assert.InRange(cars.Length, 4, 11);
        Assert.All(cars, c => Assert.InRange(c.transform.position.x, 3050f, 3270f));
        Enter(cars[0], truck);
        Frames(1);
        Enter(cars[1], truck);
        Frames(8, 0.5f); // the end slows time down, then the result
        // The result panel is FALIED_UI even when the target is met; its text tells success from
        // failure.
        Assert.True(traffic.FALIED_UI.activeSelf);
        Assert.Equal("TARGET COMPLETED", traffic.FINISH_UI_TEXT.text);
        Assert.Equal("2", traffic.FINISH_CLOSES_TEXT.text);
        Assert.Equal("1", traffic.FINISH_OVERTACK_TEXT.text);
        traffic.EXIT();
        Frames(1);
        Assert.Equal("MENU", SceneManager.GetActiveScene().name);
        // TRAFFIC7 is marked done with 2, and the next level TRAFFIC8 is opened with 1.
        Assert.Equal(2, PlayerPrefs.GetInt("TRAFFIC7"));
        Assert.Equal(1, PlayerPrefs.GetInt("TRAFFIC8"));
    }

    [Theory]
    [InlineData(typeof(RACING_MANAGER), "RACING_MEDAL20", 3, "RACING_MEDAL41", 4, typeof(RACING_LEVELS), "RACING_MEDAL0", 3, " 5 scores")]
    [InlineData(typeof(RALLY_MANAGER), "RALLY_MEDAL20", 1, "RALLY_MEDAL41", 4, typeof(RALLY_LEVELS), "RALLY_MEDAL0", 2, " 8 scores")]
    [InlineData(typeof(PARKING_MANAGER), "PARKING_MEDAL20", 2, "PARKING_MEDAL41", 4, typeof(PARKING_LEVELS), "PARKING_MEDAL0", 1, " 10 scores")]
    [InlineData(typeof(HILL_MANAGER), "HILL21", 1, "HILL43", 0, typeof(HILL_LEVELS), "HILL0", 2, " 10 scores")]
    [InlineData(typeof(TRAFFIC_MANAGER), "TRAFFIC20", 1, "TRAFFIC41", 0, typeof(TRAFFIC_LEVELS), "TRAFFIC0", 2, " 10 scores")]
    public void J8_Seasons_LockedUntilSeasonEnd_ClosedPanelOnlyOverClosedSeason_ScoresCountedOnce(
        Type type, string end1, int done, string end2, int notDone, Type level, string key, int result, string score)
    {
        // end1 holding done opens season 2; end2 holding notDone keeps season 3 closed. Example:
        // racing medal 3 on level 0 gives " 5 scores".
        PlayerPrefs.SetInt(end1, done); PlayerPrefs.SetInt(end2, notDone); PlayerPrefs.SetInt(key, result);
        MainCamera();
        var menu = SeasonMenu(type, level);
        // Fields and methods are looked up by name, so every menu type in the data must have the
        // same public members.
        GameObject F(string n) => (GameObject)type.GetField(n).GetValue(menu);
        void Call(string m) => type.GetMethod(m).Invoke(menu, null);
        Frames(1);
        var scores = (Text)type.GetField("SCORES_SEASON1").GetValue(menu);
        Assert.Equal(score, scores.text);
        // Moving from season 1 to the open season 2 keeps the closed panel hidden.
        Call("NEXT");
        Assert.True(F("SEASON2").activeSelf);
        Assert.False(F("CLOSED_SEASON").activeSelf);
        Call("NEXT");
        Assert.False(F("SEASON3").activeSelf);
        // Season 3 page stays hidden while both closed panels show in its place.
        Assert.True(F("CLOSED_SEASON").activeSelf && F("CLOSED_SEASON_ADD_3").activeSelf);
        Call("PREV"); // back to the open season 2
        Assert.True(F("SEASON2").activeSelf);
        Assert.False(F("CLOSED_SEASON").activeSelf || F("CLOSED_SEASON_ADD_3").activeSelf);
        Call("PREV");
        Assert.Equal(score, scores.text); // counted again, not added twice
        // PREV from season 1 wraps around to season 3, which is still closed.
        Call("PREV"); // round to 3
        Assert.True(F("CLOSED_SEASON").activeSelf && !F("SEASON1").activeSelf);
    }

    [Fact]
    public void Seasons_SecondMenuLoad_CountsEachLevelOnce()
    {
        // Each mode's level 0 is worth 10: gold for the medal modes and done for hill and traffic.
        foreach (var key in new[] { "RACING_MEDAL0", "RALLY_MEDAL0", "PARKING_MEDAL0" }) PlayerPrefs.SetInt(key, 1); // gold: 10
        PlayerPrefs.SetInt("HILL0", 2); PlayerPrefs.SetInt("TRAFFIC0", 2);                                         // done: 10
        var modes = new[] { (typeof(RACING_MANAGER), typeof(RACING_LEVELS)), (typeof(RALLY_MANAGER), typeof(RALLY_LEVELS)),
            (typeof(PARKING_MANAGER), typeof(PARKING_LEVELS)), (typeof(HILL_MANAGER), typeof(HILL_LEVELS)), (typeof(TRAFFIC_MANAGER), typeof(TRAFFIC_LEVELS)) };
        Text[] scores = null;
        // Builds all five menus again on each MENU load and keeps only their score labels.
        void Menu() { MainCamera(); scores = modes.Select(m => (Text)m.Item1.GetField("SCORES_SEASON1").GetValue(SeasonMenu(m.Item1, m.Item2))).ToArray(); }
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "MENU") Menu(); };
        Menu();
        Frames(1);
        // Scene 0 is the one named MENU; reloading it rebuilds the menus through the hook.
        SceneManager.LoadScene(0); // back from a mode scene
        Frames(2);
        // Each label must still read 10, not 20, after the second build, and nothing may log an
        // error.
        Assert.All(scores, s => Assert.Equal(" 10 scores", s.text));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void MenuStart_AfterAPausedRace_NormalTime_GamepadAndVibrationOptionsReachTheModes()
    {
        PlayerPrefs.SetInt("SCR_WIDTH", 1280);                                     // not the first launch:
        PlayerPrefs.SetInt("GAME_JOYSTICK", 1); PlayerPrefs.SetInt("VIBRATE", 1);  // gamepad and vibration chosen before
        AndroidJavaObject.Calls.Clear();
        MENU_MANAGER menu = null;
        RACING_MANAGMENT race = null;
        void Menu() { MainCamera(); menu = Make<MENU_MANAGER>(m => m.OPTIONS = Make<OPTIONS_MANAGER>(active: false)); }
        // A DESTROY_1 trigger in parking mode is hit by a truck collider tagged Player2.
        void Crash() => Make<DESTROY_1>(d => d.PARKING_MODE = true).SendMessage("OnTriggerEnter", Car("ZIL", "Player2"));
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "MENU") Menu(); if (s.name == "RACING") race = RacingScene(); };
        Menu();
        Frames(1);
        Crash();
        // With vibration saved as on, the crash makes an Android vibrate call.
        Assert.Contains("vibrate(100)", AndroidJavaObject.Calls);
        Btn<RACING_LEVELS>(l => l.ID = 3).LOAD_LEVEL();
        Frames(2);
        // The saved gamepad choice must reach the racing scene as the Custom controller type.
        Assert.Equal(RCC_Settings.ControllerType.Custom, RCC_Settings.Instance.controllerType);
        race.START();
        Frames(8, 0.5f);
        Escape();
        race.REALLY_MENU_YES(); // from the pause, at its tiny time scale
        Frames(1);
        // Leaving from the pause must restore normal time, not keep the pause's time scale.
        Assert.Equal(1f, Time.timeScale);
        menu.OPTIONS.gameObject.SetActive(true);
        menu.OPTIONS.SET_VIBRATE_OFF();
        AndroidJavaObject.Calls.Clear();
        Crash();
        // Once vibration is switched off in the options, the same crash makes no Android call.
        Assert.Empty(AndroidJavaObject.Calls);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Replay_ClimbRestartKeepsTheLevelsHour_FinishedNextLevelStaysDone()
    {
        foreach (var key in new[] { "HILL0", "HILL1", "TRAFFIC0", "TRAFFIC1" }) PlayerPrefs.SetInt(key, 2); // levels 0 and 1 done
        CLIMB_MANAGMENT climb = null;
        TRAFFIC_MANAGMENT traffic = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "CLIMB") climb = ClimbScene(); if (s.name == "TRAFFIC") traffic = TrafficScene(); };
        MainCamera();
        // The button sits under a page named SEASON1 and keeps ID 0; TIME 12 sets the hour and
        // TIME_ a short limit.
        Level<HILL_LEVELS>(new GameObject("SEASON1"), l => { l.TIME = 12; l.TIME_ = 0.2f; }).LOAD_LEVEL();
        Frames(2);
        climb.REALLY_RESTART_YES();
        Frames(2);
        // The restarted scene must keep the hour chosen on the button.
        Assert.Equal(12f, climb.SKY.GetComponent<TOD_Sky>().Cycle.Hour);
        climb.START_RACE();
        Frames(8, 0.5f);
        Enter(Make<FINISH_CLIMB>(), Car("ZIL", "Player"));
        Frames(1);
        climb.FINISH_RACE();
        Frames(1);
        // Finishing level 0 must not lower the already done level 1 from 2 to 1.
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("HILL0"), PlayerPrefs.GetInt("HILL1")));

        MainCamera();
        // A collection goal of 2; a single pickup below is expected to meet it.
        Level<TRAFFIC_LEVELS>(new GameObject("SEASON1"), l => { l.TARGET = "COLLECT"; l.AMOUNT = 2; }).LOAD_LEVEL();
        Frames(2);
        traffic.START();
        Frames(8, 0.5f);
        Enter(With<TRAFFIC_CHECKPOINT1>(typeof(BoxCollider)), Car("Colliders"));
        Frames(20, 0.5f); // the goal is met, the result shows
        Assert.Equal("TARGET COMPLETED", traffic.FINISH_UI_TEXT.text);
        traffic.EXIT();
        // Level 1 stays done after level 0 is replayed and finished.
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("TRAFFIC0"), PlayerPrefs.GetInt("TRAFFIC1")));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LevelKeys_EarlierSeason3Level_DoesNotTakeOverNextLevelsKey()
    {
        SceneManager.sceneLoaded += (s, m) =>
        {
            if (s.name == "RACING") RacingScene();
            if (s.name == "RALLY") RallyScene();
            if (s.name == "PARKING") ParkingScene();
        };
        MainCamera();
        // LOAD_LEVEL is sent by name, so one helper serves all three level button types.
        void Play<T>(Action<T> set) where T : Component { Btn<T>(set).SendMessage("LOAD_LEVEL"); Frames(2); }
        Play<RACING_LEVELS>(l => { l.ID = 45; l.REAL_ID = 3; });
        Assert.Equal(45, RACING_MANAGMENT.ID); // season 3 drives track 3 but keeps key 45
        // A plain ID 5 after the season 3 load must not inherit 45.
        Play<RACING_LEVELS>(l => l.ID = 5);
        Assert.Equal(5, RACING_MANAGMENT.ID);
        Play<RALLY_LEVELS>(l => { l.ID = 45; l.REAL_ID = 3; });
        Assert.Equal(45, RALLY_MANAGMENT.ID);
        Play<RALLY_LEVELS>(l => l.ID = 5);
        Assert.Equal(5, RALLY_MANAGMENT.ID);
        Play<PARKING_LEVELS>(l => { l.ID = 45; l.NEED_ID = 3; });
        Assert.Equal(45, PARING_MANAGER.ID);
        Play<PARKING_LEVELS>(l => l.ID = 5);
        Assert.Equal(5, PARING_MANAGER.ID);
    }

    [Fact]
    public void Traffic_TimeOut_ExitOpensNothing()
    {
        // The level starts open (1), so the check after EXIT shows that a timeout does not mark it
        // done.
        PlayerPrefs.SetInt("TRAFFIC9", 1);
        TRAFFIC_MANAGMENT traffic = null;
        SceneManager.sceneLoaded += (s, m) => { if (s.name == "TRAFFIC") traffic = TrafficScene(); };
        MainCamera();
        Btn<TRAFFIC_LEVELS>(l => { l.ID = 9; l.TARGET = "DISTANCE"; l.AMOUNT = 20000; }).LOAD_LEVEL();
        Frames(2);
        traffic.START();
        Frames(8, 0.5f);
        // With one unit of time left, the half-second frames that follow run the clock out.
        TRAFFIC_MANAGMENT.TIME = 1;
        Frames(12, 0.5f);
        Assert.Equal("TIME OUT", traffic.FINISH_UI_TEXT.text);
        Assert.True(traffic.RESTARTBUTTON.activeSelf);
        traffic.EXIT();
        Assert.Equal(1, PlayerPrefs.GetInt("TRAFFIC9"));
        // A timeout opens no next level.
        Assert.Equal(0, PlayerPrefs.GetInt("TRAFFIC10"));
    }
}
