/*
 * Xunit tests of the career missions, the street race and the stadium race. They build only the
 * objects each component touches and drive them through SendMessage trigger calls. Frames are then
 * advanced, and results are read from statics such as GAME.PLAYER_MONEY,
 * MISSION_MANAGER.CURRENT_ZADANIE and MISSION_CONTROL.DESTROYED_CARS, and from PlayerPrefs.
 * Mission builds an inactive mission object with its bonus. Manager places it in one of 31 slots
 * next to the reward popup, Truck sets the shared fuel and damage statics, and DoneBefore marks
 * earlier missions as done before the manager is made. Stadium fills the instance fields that Lap
 * and the J36 tests use.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : GameTest
{
    /// <summary>
    /// Builds an active object with the given component types under parent; the null argument means
    /// no setup callback runs.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, params Type[] types) =>
        Engine.Build(name, types, null, true, parent);

    /// <summary>
    /// The name and tag copy those of the truck's own colliders, and the tests pass the result as
    /// the "other" collider in trigger messages.
    /// </summary>
    static Collider Hit(string name, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        return go.AddComponent<BoxCollider>();
    }

    /// <summary>A mission object as ZADANIE_OBJ holds it: inactive, MISSION_CONTROL with its bonus.</summary>
    static GameObject Mission(int money, float xp) =>
        Engine.Build("ZADANIE", new[] { typeof(MISSION_CONTROL) },
            go => { var mc = go.GetComponent<MISSION_CONTROL>(); mc.BONUS_MONEY = money; mc.BONUS_XP = xp; }, false);

    /// <summary>The career's mission manager with every mission slot and the reward popup (HIDE_MC).</summary>
    static MISSION_MANAGER Manager(int index, GameObject mission, out GameObject popup)
    {
        // The popup starts inactive and is named COMPLETE_UI; the J35 test later reads the paid
        // money from its HIDE_MC text.
        var hide = Make<HIDE_MC>(active: false, name: "COMPLETE_UI");
        popup = hide.gameObject;
        var ui = popup;
        return Make<MISSION_MANAGER>(m =>
        {
            m.ZADANIE_OBJ = new GameObject[31];
            // Only the slot at index holds the real mission; every other slot gets an empty
            // placeholder, so each of the 31 indexes refers to an object.
            for (int i = 0; i < 31; i++) m.ZADANIE_OBJ[i] = i == index ? mission : new GameObject("Z" + i);
            m.COMPLETE_UI = ui;
            // The preparation screen starts hidden; the fuel test expects the manager to open it
            // when the truck has too little fuel.
            m.podgotovka_UI.SetActive(false);
        });
    }

    /// <summary>The career truck at the career's free-driving speed, in good repair, with this much fuel.</summary>
    static RCC_CarControllerV3 Truck(int fuel)
    {
        MainCamera();
        Time.timeScale = 1.1f;
        // These are statics, so each test sets them afresh; the fuel value decides whether the
        // preparation screen opens (70 fills 0.4 of the bar).
        GAME.BENZIN_CURRENT = fuel; DAMAGE_SYSTEM.CAR_LEVEL = 1f;
        GAME.PLAYER = new GameObject("ZIL130_MAIN") { tag = "Player" };
        return GAME.PLAYER.AddComponent<RCC_CarControllerV3>();
    }

    static void DoneBefore(int index)
    {
        // For example, index 19 marks missions 0 to 18 as done, plus the stadium flag, so the
        // manager's next mission is the one at index.
        for (int i = 0; i < index; i++) PlayerPrefs.SetInt("ZADANIE_" + i, 1);
        PlayerPrefs.SetInt("ZADANIE_STADION", 1);
    }

    [Fact]
    public void J35_Mission19_WreckEveryCar_SavedAndBonusPaid()
    {
        MainCamera();
        Time.timeScale = 1.1f;                       // the career's free-driving speed
        GAME.PLAYER_MONEY = 1000; GAME.BENZIN_CURRENT = 150; DAMAGE_SYSTEM.CAR_LEVEL = 1f;
        DoneBefore(19);
        MISSION_CONTROL.DESTROYED_CARS = 7;          // left from elsewhere: the manager clears it
        var mission = Mission(5000, 0.25f);
        var cars = new[] { Engine.Build<CHANGE_CAR>("CAR1", parent: mission.transform),
                           Engine.Build<CHANGE_CAR>("CAR2", parent: mission.transform) };
        var manager = Manager(19, mission, out var popup);

        Frames(800, 0.5f);                           // countdown -15 -> 10 on the 100-frame ticks
        Assert.True(mission.activeSelf);
        Assert.True(MISSION_MANAGER.IN_MISSION);
        Assert.Equal(0, MISSION_CONTROL.DESTROYED_CARS);

        RCC_CarControllerV3.CAR_SPEED = 45;
        // Both cars are rammed at speed 45 by a Player-tagged "Colliders" hitbox, which wrecks
        // every car in the mission.
        foreach (var car in cars) car.gameObject.SendMessage("OnTriggerEnter", Hit("Colliders", "Player"));
        Frames(100, 0.5f);

        Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_19"));
        Assert.False(mission.activeSelf);
        Assert.False(MISSION_MANAGER.IN_MISSION);
        Assert.Equal(20, MISSION_MANAGER.CURRENT_ZADANIE);
        // 1000 to start plus the 5000 bonus gives 6000, and the same figure is saved to prefs.
        Assert.Equal(6000, GAME.PLAYER_MONEY);
        Assert.Equal(6000, PlayerPrefs.GetInt("PLAYER_MONEY"));
        // Compared to three decimal places, because the XP is a float.
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("PLAYER_XP"), 3);
        Assert.Contains("5000", popup.GetComponent<HIDE_MC>().MONEY.text);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Delivery_StaleEpisodeFlagCleared_StopInCheckpointFinishes_NextMissionPicked()
    {
        var truck = Truck(150);
        truck.engineRunning = true;
        MISSION_CONTROL.COMPLETE_EP = 1;             // as the previous mission left it
        var mission = Mission(2000, 0f);
        var stop = Engine.Build("POINT", new[] { typeof(MISSION_CHECKPOINT), typeof(SpriteRenderer) }, null, true, mission.transform);
        var manager = Manager(0, mission, out _);

        Frames(100);                                 // mission 0 starts at 9.9, on the first tick
        Assert.True(mission.activeSelf);
        // Starting the mission is expected to clear the flag of 1 left from before.
        Assert.Equal(0, MISSION_CONTROL.COMPLETE_EP);

        truck.speed = 20;                            // rolling through: not delivered
        // The collider added to the truck here is fetched again with GetComponent below instead of
        // a second one being added.
        stop.gameObject.SendMessage("OnTriggerStay", GAME.PLAYER.AddComponent<BoxCollider>());
        Frames(100);
        Assert.Equal(0, PlayerPrefs.GetInt("ZADANIE_0"));
        Assert.True(MISSION_MANAGER.IN_MISSION);

        truck.speed = 0;
        stop.gameObject.SendMessage("OnTriggerStay", GAME.PLAYER.GetComponent<BoxCollider>());
        // Stopping inside the checkpoint turns the engine off at once, before any frame runs.
        Assert.False(truck.engineRunning);
        Frames(100);
        Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_0"));
        Assert.Equal(1, MISSION_MANAGER.CURRENT_ZADANIE);
        Assert.False(mission.activeSelf);
        Assert.Equal(2000, GAME.PLAYER_MONEY);
    }

    [Fact]
    public void J35_Mission12_CheckpointSetsOffTheBlast_FinishedAfterIt_Mission13Picked()
    {
        var truck = Truck(150);
        DoneBefore(12);
        var blast = Make<explode_check>(e => e.NEW.SetActive(false));   // the building, intact until mission 12 is done
        var mission = Mission(3000, 0f);
        var stop = Engine.Build("POINT", new[] { typeof(MISSION_CHECKPOINT), typeof(SpriteRenderer) }, null, true, mission.transform);
        Manager(12, mission, out _);
        Frames(800, 0.5f);
        Assert.True(mission.activeSelf);

        truck.speed = 0;
        stop.SendMessage("OnTriggerStay", GAME.PLAYER.AddComponent<BoxCollider>());
        Frames(100);                                 // 3.7 s into the blast: the mission waits
        Assert.True(explode_check.EXPLODE);
        Assert.Equal(0, PlayerPrefs.GetInt("ZADANIE_12"));
        Frames(100);                                 // past 5 s explode_check reports back
        Assert.False(explode_check.EXPLODE);
        // Once the blast is over, the new building is shown and the old one is hidden.
        Assert.True(blast.NEW.activeSelf);
        Assert.False(blast.OLD.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_12"));
        Assert.False(mission.activeSelf);
        Assert.Equal(13, MISSION_MANAGER.CURRENT_ZADANIE);
        // 3000 is the bonus set on this mission, paid from a balance that Truck left at the test's
        // starting value.
        Assert.Equal(3000, GAME.PLAYER_MONEY);
    }

    [Fact]
    public void MissionRules_FuelBarFilled_RaceEndLetsTrafficSpawn_LastMissionMeetsTheStoryGoal()
    {
        // A fuel level of 70 is below what the mission needs, so the preparation screen is
        // expected to open instead of the race.
        Truck(70).engineRunning = true;
        DoneBefore(30);
        // The last mission here is a race to one checkpoint, with the race screen it looks up.
        var canvas = Obj("Canvas");
        Obj("RACIA", Obj("UI_BUTTONS", canvas.transform).transform);
        var lights = Obj("RACING_", Obj("EVENTS", canvas.transform).transform);
        foreach (var n in new[] { "3", "2", "1" }) Obj(n, lights.transform);
        var screen = Obj("RACING_POSITION", Obj("UI", canvas.transform).transform);
        Obj("Text (1)", screen.transform, typeof(Text)); Obj("Text (2)", screen.transform, typeof(Text));
        Obj("BENZ_POLOSA (1)", screen.transform, typeof(Image));
        Obj("CHECKPOINT_EFFECT", Obj("RCCMainCamera", Obj("Pivot", Obj("MainCamera").transform).transform).transform);
        var mission = Mission(0, 0f);
        Engine.Build<RACING_COMTROL>("RACE", r => { r.CHECKPOINT_ALL = 1; r.AI_ZIL = new GameObject[0]; }, true, mission.transform);
        var line = Engine.Build("FINISH", new[] { typeof(CHECKPOINT_), typeof(ParticleSystem) }, go =>
        { var c = go.GetComponent<CHECKPOINT_>(); c.NOTCARRER = true; c.FINISH = true; }, true, mission.transform);
        var manager = Manager(30, mission, out _);
        manager.PLAYER = GAME.PLAYER;

        Frames(1150, 0.5f);                          // countdown -25 -> 10: low fuel opens the preparation screen
        Assert.True(manager.podgotovka_UI.activeSelf);
        Assert.Equal(0.4f, manager.podgotovka_UI_BENZIN.fillAmount, 3);   // 70 of 175
        // After refuelling to 150, one frame is enough for the mission to start.
        GAME.BENZIN_CURRENT = 150;
        Frames(1);
        Assert.True(mission.activeSelf);
        Assert.True(RACING_COMTROL.RACE_NOW);

        // The race is set to one checkpoint, so a single pass of the untagged "Colliders" over the
        // finish line ends it.
        line.SendMessage("OnTriggerEnter", Hit("Colliders"));
        Frames(100);
        Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_30"));
        Assert.False(mission.activeSelf);
        var point = Make<AICAR_POINT>();
        var body = Hit("Body", "Player2");
        // Twenty entries of a Player2 body still leave the traffic count at 1 once the race is
        // over.
        for (int i = 0; i < 20; i++) point.SendMessage("OnTriggerEnter", body);
        Assert.Equal(1, DAMAGE_SYSTEM.CARS_TRAFFIC);
        // Twelve blank texts are enough slots; with all 31 missions done, the first one is
        // expected to read "Done".
        var goals = Make<TARGETS_>(t => t.TARGETS = Enumerable.Range(0, 12).Select(i => (Text)Engine.Blank(typeof(Text), "T" + i)).ToArray());
        Assert.Equal("Done", goals.TARGETS[0].text);
    }

    [Fact]
    public void Race_EnabledAgainAfterItsCountdown_CountsDownAgainAndReleasesTheRivals()
    {
        Truck(150);
        var canvas = Obj("Canvas").transform;
        Obj("RACIA", Obj("UI_BUTTONS", canvas).transform);
        var lights = Obj("RACING_", Obj("EVENTS", canvas).transform);
        foreach (var n in new[] { "3", "2", "1" }) Obj(n, lights.transform);
        var screen = Obj("RACING_POSITION", Obj("UI", canvas).transform).transform;
        foreach (var n in new[] { "Text (1)", "Text (2)" }) Obj(n, screen, typeof(Text));
        Obj("BENZ_POLOSA (1)", screen, typeof(Image));
        Obj("CHECKPOINT_EFFECT", Obj("RCCMainCamera", Obj("Pivot", Obj("MainCamera").transform).transform).transform);
        var rival = Make<RCC_AICarController_RACING>(name: "AI_ZIL");
        // Two checkpoints and one rival, which must stay disabled until the start lights finish.
        var race = Make<RACING_COMTROL>(r => { r.CHECKPOINT_ALL = 2; r.AI_ZIL = new[] { rival.gameObject }; });
        Frames(150);                                 // 5 s: the countdown ends, its lights are hidden, the rival goes
        Assert.True(rival.enabled && !lights.activeSelf);
        // Turning the component off and on again runs its OnDisable and OnEnable, so the race is
        // set up a second time.
        race.enabled = false;                        // the race is run again
        race.enabled = true;
        Assert.True(!rival.enabled && lights.activeSelf);   // held on the grid under the lights
        Frames(150);
        Assert.True(rival.enabled);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CountedGoals_OneHitWrecksOneCar_SlowBumpNone_PhotoPointsAllNeeded()
    {
        MainCamera();
        MISSION_MANAGER.CURRENT_ZADANIE = 19;
        var mission = Mission(0, 0f);
        var cars = new[] { Engine.Build<CHANGE_CAR>("CAR1", parent: mission.transform),
                           Engine.Build<CHANGE_CAR>("CAR2", parent: mission.transform) };
        mission.SetActive(true);

        // The truck carries a "Player" and a "Player2" collider; both enter the car it rams.
        RCC_CarControllerV3.CAR_SPEED = 10;
        // A Player2 hit at speed 10 counts as a bump, and no car is counted.
        cars[1].gameObject.SendMessage("OnTriggerEnter", Hit("Trigger", "Player2"));
        Assert.Equal(0, MISSION_CONTROL.DESTROYED_CARS);
        RCC_CarControllerV3.CAR_SPEED = 45;
        cars[0].gameObject.SendMessage("OnTriggerEnter", Hit("Colliders", "Player"));
        // Both of the truck's colliders hit the same car at speed 45, and it is counted once.
        cars[0].gameObject.SendMessage("OnTriggerEnter", Hit("Trigger", "Player2"));
        Frames(2);
        Assert.Equal(1, MISSION_CONTROL.DESTROYED_CARS);
        Assert.Equal(0, PlayerPrefs.GetInt("ZADANIE_19"));
        // One of two cars is wrecked, so mission 19 is neither saved nor complete.
        Assert.False(MISSION_MANAGER.COMPLETE);

        // Mission 18: every career checkpoint of the mission must be passed.
        MISSION_MANAGER.CURRENT_ZADANIE = 18;
        // The photo counter is static, so it is reset before mission 18 is set up.
        MISSION_CONTROL.PHOTO_CEHCKPOINTS = 0;
        var photo = Mission(0, 0f);
        var points = new GameObject[3];
        for (int i = 0; i < 3; i++)
            points[i] = Engine.Build("PHOTO" + i, new[] { typeof(CHECKPOINT_), typeof(ParticleSystem) }, null, true, photo.transform);
        photo.SetActive(true);
        var colliders = Hit("Colliders");
        points[0].SendMessage("OnTriggerEnter", colliders);
        // Entering point 0 twice still counts it once, so after three entries over two points the
        // mission stays open.
        points[0].SendMessage("OnTriggerEnter", colliders);
        points[1].SendMessage("OnTriggerEnter", colliders);
        Frames(2);
        Assert.Equal(0, PlayerPrefs.GetInt("ZADANIE_18"));
        points[2].SendMessage("OnTriggerEnter", colliders);
        Frames(1);
        // The third distinct point completes all three, and mission 18 is saved.
        Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_18"));
        Assert.True(MISSION_MANAGER.COMPLETE);
    }

    // ---- J36 stadium race ---------------------------------------------------------------------

    RACE_POINT point;
    /// <summary>
    /// Set by Stadium and shared by Lap and the two stadium tests, so Stadium must run first in
    /// each test.
    /// </summary>
    GameObject logic, finishUi, cp, fin;

    void Stadium()
    {
        MainCamera();
        GAME.LANGUAGE = "ENGLISH";
        var zil = new GameObject("ZIL130_MAIN") { tag = "Player" };
        zil.AddComponent<RCC_CarControllerV3>();
        var canvas = Obj("Canvas");
        var events = Obj("EVENTS", canvas.transform);
        var racing = Obj("RACING_", events.transform);
        foreach (var n in new[] { "3", "2", "1" }) Obj(n, racing.transform);
        var ui = Obj("UI", canvas.transform);
        var panel = Obj("RACING_STADIUM", ui.transform);
        Obj("lap", panel.transform, typeof(Text));
        Obj("mesto", panel.transform, typeof(Text));
        Obj("msto", panel.transform, typeof(Image));
        // LOGIC is built inactive; its FINISH_UI, UI and EVENTS are wired here so that the race
        // control finds them when it turns on.
        logic = Engine.Build("LOGIC", new[] { typeof(RACING_TRACK_CONTROL), typeof(AudioSource) }, go =>
        {
            var r = go.GetComponent<RACING_TRACK_CONTROL>();
            r.UI = ui; r.EVENTS = events; r.MUSIC = new[] { new AudioClip() };
        }, false);
        finishUi = logic.GetComponent<RACING_TRACK_CONTROL>().FINISH_UI;
        finishUi.SetActive(false);
        // RACE_POINT is given the track logic, the player truck and the finish screen it shows at
        // the end.
        point = Make<RACE_POINT>(p => { p.LOGIC = logic; p.player = zil; p.FINISH_UI = finishUi; });
        // One lap gate and one finish line, both marked as outside the career.
        cp = Engine.Build("CP", new[] { typeof(CHECKPOINT_RACING) }, go => go.GetComponent<CHECKPOINT_RACING>().NOTCARRER = true);
        fin = Engine.Build("FINISH", new[] { typeof(CHECKPOINT_RACING) }, go =>
        { var c = go.GetComponent<CHECKPOINT_RACING>(); c.NOTCARRER = true; c.FINISH = true; });
    }

    static void Pass(GameObject gate, Collider car, int times)
    {
        // Each pass is one enter followed by one exit, so the count of passes equals times.
        for (int i = 0; i < times; i++) { gate.SendMessage("OnTriggerEnter", car); gate.SendMessage("OnTriggerExit", car); }
    }

    /// <summary>One lap: the player and the three rivals pass the gates, places are worked out, the player crosses the line.</summary>
    void Lap(Collider player, Collider[] ai, int mine, int theirs)
    {
        Pass(cp, player, mine);
        foreach (var a in ai) Pass(cp, a, theirs);
        // The frames between gate passes and the finish let the race control work out places.
        Frames(130);
        Pass(fin, player, 1);
        Frames(1);
    }

    [Fact]
    public void J36_StadiumRace_BetTwoThousand_ThreeLapsWon_PaysGold()
    {
        Stadium();
        GAME.PLAYER_MONEY = 10000;
        point.STOP_ENGINE();
        // The bet starts at 1000, so one raise makes it 2000.
        point.HIGH_BET();
        Frames(1);
        Assert.True(point.PLAY.interactable);
        point.START();
        // 10000 minus the 2000 bet gives 8000, saved at START before the lights.
        Assert.Equal(8000, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.Equal(3, RACING_TRACK_CONTROL.LAPS);
        Frames(150);                                 // 5 s of start lights
        // The value 2 marks a running race once the start lights are over.
        Assert.Equal(2, RACING_MANAGMENT.START_RACING);

        var player = Hit("Colliders");
        var ai = new[] { Hit("Colliders1_AI"), Hit("Colliders2_AI"), Hit("Colliders3_AI") };
        // In each lap the player passes the gate 50 times and each rival 45, so the player leads
        // every lap.
        for (int lap = 0; lap < 3; lap++) Lap(player, ai, 50, 45);

        Assert.True(RACING_TRACK_CONTROL.FINISH);
        Assert.True(finishUi.activeSelf);
        Assert.Equal(16000, GAME.PLAYER_MONEY);      // 10000 - 2000 bet + 4 x 2000 gold
        Assert.Equal(16000, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Frames(5);
        Assert.Equal(16000, GAME.PLAYER_MONEY);      // paid once

        point.QUIT__();
        Frames(1);
        point.STOP_ENGINE();                         // one race a day
        Assert.True(point.STADIUM_UI_CLOSED.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void StadiumRace_PrizesInEnglish_BetOverBalanceRefused_ShortLapNotCounted_LastPlacePaysNothing_LeftAtFullSpeed()
    {
        Stadium();
        GAME.PLAYER_MONEY = 3000;
        point.STOP_ENGINE();
        // Prizes follow the bet: bronze equals it, silver doubles it (10000 at 5000) and gold is
        // four times it (8000 at 2000).
        Assert.Equal("1000 Rub", point.BRONZE_NAGRADA.text);
        point.LOW_BET();                             // 1000 wraps to 5000
        Assert.Equal("10000 Rub", point.SILVER_NAGRADA.text);
        Frames(1);
        // A bet of 5000 is above the 3000 balance, so PLAY is disabled.
        Assert.False(point.PLAY.interactable);
        point.HIGH_BET(); point.HIGH_BET();          // 5000 -> 1000 -> 2000
        Assert.Equal("8000 Rub", point.GOLD_NAGRADA.text);
        point.LOW_LAP();                             // 3 wraps to 5
        point.HIGH_LAP();                            // back to 3
        point.START();
        Frames(150);

        var player = Hit("Colliders");
        var ai = new[] { Hit("Colliders1_AI"), Hit("Colliders2_AI"), Hit("Colliders3_AI") };
        Lap(player, ai, 20, 30);                     // cut the track: the line does not count
        // Lap one is not counted, so the race still needs three counted laps after it.
        Assert.Equal(1, RACING_TRACK_CONTROL.CUR_LAP);
        Lap(player, ai, 30, 30);
        Lap(player, ai, 50, 50);
        // In the last lap the player makes 45 passes against the rivals' 50 and finishes last.
        Lap(player, ai, 45, 50);
        Assert.True(RACING_TRACK_CONTROL.FINISH);
        // 3000 minus the 2000 bet leaves 1000; last place pays no prize.
        Assert.Equal(1000, GAME.PLAYER_MONEY);       // bet lost, last place pays nothing
        Assert.Equal("LAST PLACE", logic.GetComponent<RACING_TRACK_CONTROL>().PLACE_TEXT2.text);
        Assert.Equal("You did not win a medal.", logic.GetComponent<RACING_TRACK_CONTROL>().PLACE_TEXT.text);
        Assert.Equal(0.1f, Time.timeScale);          // slowed behind the finish screen
        point.QUIT__();
        Frames(1);
        // Quitting brings back the career's free-driving speed of 1.1.
        Assert.Equal(1.1f, Time.timeScale);
    }
}
