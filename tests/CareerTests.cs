/*
 * Drives the career scene's components through xUnit facts on the StandIn engine. Each fact builds
 * only the objects it needs, such as camera, terrain, the tagged player truck and service panels,
 * and closes the panels the scene starts hidden. It then steps frames with Frames and checks
 * static GAME fields, PlayerPrefs and panel activity. Truck tags the truck Player and stores it in
 * GAME.PLAYER, Career builds GAME on top of it, and Enter and Leave send trigger messages carrying
 * the truck's collider. Many checks count frames from the fact's start, so steps must run in the
 * order written.
 */
using System;
using System.Linq;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Career scene: session (J9), drive (J11), property, company, skills, passengers, help a region (J24-J28).
public class CareerTests : GameTest
{
    /// <summary>
    /// The facts start from closed panels, so they can assert that a given call is what opens one.
    /// </summary>
    static void Hide(params GameObject[] panels) { foreach (var p in panels) p.SetActive(false); }

    // The player's truck as the career scene holds it (GAME finds it by name).
    static RCC_CarControllerV3 Truck(Action<GameObject> setup = null, params Type[] more) =>
        Engine.Build("ZIL130_MAIN", new[] { typeof(RCC_CarControllerV3), typeof(BoxCollider) }.Concat(more).ToArray(),
            g => { g.tag = "Player"; GAME.PLAYER = g; setup?.Invoke(g); }).GetComponent<RCC_CarControllerV3>();

    // Camera, terrain, truck and GAME with its panels closed, as the scene starts.
    static GAME Career()
    {
        MainCamera().gameObject.AddComponent<GUILayer>();
        new GameObject("Terrain").AddComponent<Terrain>();
        Truck();
        // Every panel GAME toggles is closed at build, so the session fact can tell which call
        // opens each one.
        return Make<GAME>(g => Hide(g.BENZ_END, g.WATER_END, g.DAMAGE_END, g.TURN_END, g.GLOBAL_MAP_, g.PHOTO_MODE1,
            g.PAUSE_UI, g.PAUSE_RESTART, g.MENUQUIT, g.QUIT_RACE, g.SAVE_GAME_OBJ, g.XP_WINDOW, g.OPTIONS));
    }

    /// <summary>
    /// Sends OnTriggerStay rather than OnTriggerEnter, with the truck's collider; the zones in
    /// these facts open their prompt on staying in.
    /// </summary>
    static void Enter(Component zone) => zone.gameObject.SendMessage("OnTriggerStay", GAME.PLAYER.GetComponent<Collider>());
    /// <summary>
    /// Lets a zone forget the truck, so a later Enter counts as a fresh visit; J28 relies on this
    /// to stop at the help point again.
    /// </summary>
    static void Leave(Component zone) => zone.gameObject.SendMessage("OnTriggerExit", GAME.PLAYER.GetComponent<Collider>());

    /// <summary>
    /// Walks one whole session in order: load from prefs, pause and resume, a served save request,
    /// restart, and quit to the menu. Each step depends on the state the step before it left.
    /// </summary>
    [Fact]
    public void J9_Session_LoadsPausesSavesRestartsAndQuits()
    {
        PlayerPrefs.SetFloat("MASTER_VOLUME", 0.1f);
        foreach (var (key, v) in new[] { ("PLAYER_MONEY", 12345), ("BENZIN_DOUBLEBAK", 1), ("VIEW_DISTANCE", 2), ("CONTROL", 1) }) PlayerPrefs.SetInt(key, v);
        SceneManager.LoadScene("CARRER");
        Frames(1);
        var game = Career();
        Frames(1);
        // Expected: money read back from prefs, a 350 L tank with BENZIN_DOUBLEBAK 1, listener
        // volume 1 although 0.1 was stored, and basemap distance 260 for view distance 2.
        Assert.Equal((12345, 350, 1f, 260f), (GAME.PLAYER_MONEY, GAME.BENZIN_ALL, AudioListener.volume, Terrain.activeTerrain.basemapDistance));
        Assert.True(game.INDICATORS_WHEEL.activeSelf);

        game.BENZ_END.SetActive(true);  // no pause over the out-of-fuel screen
        game.PAUSE();
        Assert.False(game.PAUSE_UI.activeSelf);
        game.BENZ_END.SetActive(false);
        game.PAUSE();
        // Pause sets timeScale to 0.0001 rather than 0, and resume sets 1.1 rather than 1; the
        // exact values are compared.
        Assert.True(game.PAUSE_UI.activeSelf && Time.timeScale == 0.0001f);
        game.RESUME_GAME();
        Assert.True(!game.PAUSE_UI.activeSelf && game.GAME_UI.activeSelf && Time.timeScale == 1.1f);

        GAME.PLAYER_MONEY = 500;
        GAME.PLAYER.transform.position = new Vector3(100f, 5f, 200f);
        GAME.SAVE_GAME = true;
        Frames(200);  // the save request is served on a 200th frame
        Assert.True(!GAME.SAVE_GAME && game.SAVE_GAME_OBJ.activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("PLAYER_MONEY"));
        // POS_Y is saved 0.1 above the truck's y of 5, that is 5.1, compared to three decimals.
        Assert.Equal(5.1f, PlayerPrefs.GetFloat("POS_Y"), 3);

        game.OPEN_RESTART();
        Assert.True(game.PAUSE_RESTART.activeSelf);
        // RESTART_YES reloads CARRER; afterwards the old game reference compares equal to null, as
        // destroyed Unity objects do.
        game.RESTART_YES();
        Frames(1);
        Assert.True(SceneManager.GetActiveScene().name == "CARRER" && game == null);  // reloaded: the old objects are gone

        // The reloaded scene holds none of the built objects, so Career builds them again; money
        // 500 comes from the save made before the restart.
        game = Career();
        Frames(1);
        Assert.Equal(500, GAME.PLAYER_MONEY);
        game.OPEN_QUITMENU();
        Assert.True(game.MENUQUIT.activeSelf);
        GAME.PLAYER_MONEY = 900;
        // Quitting saves: the 900 set just before QUITMENU_YES is what the prefs hold once MENU is
        // active.
        game.QUITMENU_YES();
        Frames(1);
        Assert.Equal(("MENU", 900), (SceneManager.GetActiveScene().name, PlayerPrefs.GetInt("PLAYER_MONEY")));
        Assert.Empty(Engine.Errors);
    }

    // The truck with its damage system and the parts that follow it; the engine is off as the scene starts.
    static DAMAGE_SYSTEM Drive()
    {
        MainCamera();
        PlayerPrefs.SetInt("ZADANIE_0", 1);
        PlayerPrefs.SetInt("START_POSITION", 1);
        // Every part starts at level 1; the crash fact sums all seven parts and expects 7 until a
        // crash lands.
        foreach (var p in new[] { "ENGINE", "GEAR", "BRAKE", "LIGHTS", "DVORN", "RUL", "KUZOV" }) PlayerPrefs.SetFloat(p + "_LEVEL_", 1f);
        GAME.SLEEP = 1f;
        return Truck(g =>
        {
            var ds = g.GetComponent<DAMAGE_SYSTEM>();
            ds.CAR_CONTROLLER = g.GetComponent<RCC_CarControllerV3>();
            // The engine is off before the damage system's first frame, so J11 sees the ENGINE_RUN
            // start panel until it starts the engine.
            ds.CAR_CONTROLLER.engineRunning = false;
            Hide(ds._911_UI, ds.BENZ_END_UI, ds.ENGINE_END_UI, ds.TURBTRUCK_END_UI, ds.XP_WINDOW, ds.SLEEP_UI, ds.BENZ_UI,
                ds.ENGINE_OFF_UI, ds.ENGINE_OFF_UI2, ds.RACIA_OBJ, ds.HINT_UI, ds.DRIVER_STATUS_UI, ds.CAR_LEVEL_OBJ);
        }, typeof(AudioSource), typeof(Dvorniki), typeof(add_torque), typeof(DAMAGE_SYSTEM)).GetComponent<DAMAGE_SYSTEM>();
    }

    /// <summary>
    /// One drive on one frame timeline: start, cruise with fuel and distance counting, the
    /// 5000-frame rank check, overheating, then the wipers stopping with the engine. Frame numbers
    /// here are absolute, counted from the fact's start.
    /// </summary>
    [Fact]
    public void J11_Drive_StartBurnFuelCountKmCruiseRankUp()
    {
        PlayerPrefs.SetFloat("CC_SPEED", 0.6f);
        PlayerPrefs.SetInt("ENGINE_LEVEL", 4);
        PlayerPrefs.SetFloat("HAND_BRAKE_", 0.4f);
        (GAME.BENZIN_CURRENT, GAME.KILOMETER_ALL) = (100, 49);
        var ds = Drive();
        var car = ds.CAR_CONTROLLER;
        var needle = Make<DASH>(d => d.currentCarController = car);
        var fuel = Make<DASH3>();
        var heat = Make<PEREGREV>(h => h.currentCarController = car);
        var handbrake = Engine.Build("HANDBRAKE", new[] { typeof(Image), typeof(BRAKE_) });
        Assert.True(ds.ENGINE_RUN.activeSelf && ds.KILOMETERS.text == "00049");
        Assert.InRange(car.engineTorque, 10000f, 12999f);  // add_torque: engine upgrade 4

        ds.ENG_SCROLLBAR.GetComponent<Scrollbar>().value = 1f;
        ds.ENGINE_START_();
        Frames(99);  // the start sound plays 3 s, then the controls come back
        Assert.True(car.engineRunning && !ds.ENGINE_RUN.activeSelf && ds.UI_CANVAS.activeSelf);
        // Once the controls are back, the handbrake image shows the saved HAND_BRAKE_ value of
        // 0.4.
        Assert.Equal(0.4f, handbrake.GetComponent<Image>().fillAmount);

        ds.CC_ENABLE_();
        car.speed = 40f;
        Frames(150, 0.2f);  // cruise gas 0.8 below 60; passes on frames 100, 150, 200
        // Three fuel passes of 1 L each take 100 to 97; one km takes 49 to 50, which is shown
        // zero-padded to five digits.
        Assert.Equal((97, "97 L", 50, "00050"), (GAME.BENZIN_CURRENT, ds.BENZIN_TEXT.text, GAME.KILOMETER_ALL, ds.KILOMETERS.text));
        Assert.InRange(needle.transform.localEulerAngles.z, 33f, 36f);  // (63 - 40) * 1.5
        // Fuel gauge: z is -97 / 1.8 + 410 with the fixed 3 and 179 tilt, compared after Euler
        // normalisation to one decimal.
        Assert.Equal(Quaternion.Euler(3, 179, -97 / 1.8f + 410).eulerAngles.z, fuel.transform.localEulerAngles.z, 1);

        // The second call turns cruise off, so gas and speed set to zero stay there while frames
        // run on to 5000.
        ds.CC_ENABLE_();
        (car.gasInput, car.speed) = (0f, 0f);
        Frames(5000 - Time.frameCount);  // ranks are checked every 5000 frames
        // At frame 5000, rank 1 (Newbie) is reached and a save is requested.
        Assert.Equal((1, "Newbie", true), (GAME.PLAYER_DRIVER_STATUS, ds.DRIVER_STATUS_UI_text.text, GAME.SAVE_GAME));
        Assert.False(heat.overhead.activeSelf);
        (car.gasInput, car.speed) = (1f, 60f);  // flat out past the top speed: the engine overheats
        Frames(20, 0.2f);
        // Twenty frames at the 0.2 step push the static overheat status past 0.2 and show the
        // warning.
        Assert.True(PEREGREV.peregrev_status > 0.2f && heat.overhead.activeSelf);

        // SWITCH is static, so setting it turns the wipers on from outside; STOP_ENGINE is
        // expected to clear it.
        Dvorniki.SWITCH = true;
        Frames(1);
        Assert.True(car.GetComponent<Dvorniki>().DVORN_LEFT.activeSelf);
        ds.STOP_ENGINE();
        Frames(1);
        Assert.True(!car.engineRunning && !Dvorniki.SWITCH && ds.ENGINE_RUN.activeSelf);  // wipers stop with the engine
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// House 2 costs 50000, so 60000 leaves 10000. Rent of 500 accrues only when the sky hour
    /// crosses midnight, and GET_MONEY collects it once.
    /// </summary>
    [Fact]
    public void J24_Property_BuyCollectRent()
    {
        Career();
        Frames(1);
        GAME.PLAYER_MONEY = 60000;
        var house = Engine.Build("HOUSE", new[] { typeof(SpriteRenderer), typeof(HOUSE_SERVICE) }, g =>
        {
            var h = g.GetComponent<HOUSE_SERVICE>();
            // The type string set here is expected to show as Garage, and the price as 50000 Rub.
            h.player = GAME.PLAYER; h.CURRENT_HOUSE = 2; h.CURRENT_PRICE = 50000; h.CURRENT_ARENDA = 500; h.CURRENT_TYPE = "Гараж";
            Hide(h.BUY_UI, h.HOUSE_UI, h.UI_STOP_ENGINE);
        }).GetComponent<HOUSE_SERVICE>();
        Enter(house);
        Assert.True(house.UI_STOP_ENGINE.activeSelf);
        Assert.Equal(("50000 Rub", "Garage"), (house.PRICE_TEXT.text, house.TYPE_TEXT.text));
        house.STOP_ENGINE();
        // STOP_ENGINE opens the buy panel and turns off the engine of the shared player truck.
        Assert.True(house.BUY_UI.activeSelf && !GAME.PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning);

        house.BUY_();
        // The HOUSE_ key takes the CURRENT_HOUSE number, so HOUSE_2 set to 1 marks this house as
        // owned.
        Assert.Equal((10000, 1), (GAME.PLAYER_MONEY, PlayerPrefs.GetInt("HOUSE_2")));
        Assert.True(house.HOUSE_UI.activeSelf && !house.BUY_UI.activeSelf);

        var sky = Engine.Build("Sky Dome", new[] { typeof(TOD_Sky), typeof(TOD_Time) });
        sky.GetComponent<TOD_Sky>().Cycle.Hour = 23.5f;
        Frames(200);                   // GAME notes the hour, 23
        TOD_Time.ADD_3HOUR = 1;        // a tow past midnight: a new day
        Frames(200);
        // One new day adds one rent of 500 under HOUSE_ARENDA2, the house number with no
        // separator.
        Assert.Equal(500, PlayerPrefs.GetInt("HOUSE_ARENDA2"));
        var label = Engine.Build("ARENDA_LABEL", new[] { typeof(TextMeshPro), typeof(HOUSE_ARENDA_TEXT) },
            g => g.GetComponent<HOUSE_ARENDA_TEXT>().ID_ = 2);
        // The label reads that same prefs key through its ID_ of 2.
        Assert.Equal("500 Rub", label.GetComponent<TextMeshPro>().text);

        house.GET_MONEY();
        // Collecting moves the rent into money (10000 to 10500), zeroes the accrued rent and
        // disables the button.
        Assert.Equal((10500, 0, false), (GAME.PLAYER_MONEY, PlayerPrefs.GetInt("HOUSE_ARENDA2"), house.GET_BUTTON.interactable));
        house.QUIT_();
        // Quitting requests a save, clears the blur and shows the engine start panel.
        Assert.True(GAME.SAVE_GAME && !GAME.BLUR_UI && house.ENGINE_RUN.activeSelf);
    }

    /// <summary>
    /// The company costs 300000, so 350000 leaves 50000, and it needs level 5. The fact names it
    /// and hires two drivers into the first empty slots. One new day then brings the report, paying
    /// the player's share less rent, before a driver is dismissed.
    /// </summary>
    [Fact]
    public void J25_Company_BuyNameHireReportDismiss()
    {
        MainCamera();
        Truck();
        (GAME.PLAYER_LEVEL, GAME.PLAYER_MONEY) = (4, 350000);
        var report = Make<REPORT>(active: false);
        var comp = Make<COMPANY_SERVICE>(c =>
        {
            c.player = GAME.PLAYER; c.REPORT_UI = report.gameObject;
            c.NAME_FIELD.AddComponent<InputField>(); c.NAME.AddComponent<Text>();
            // Five text slots per driver column; driver n writes to index n - 1.
            GameObject[] Slots() => Enumerable.Range(0, 5).Select(i => Engine.Build<Text>("SLOT").gameObject).ToArray();
            c.DRIVER_NAME = Slots(); c.DRIVER_XP = Slots(); c.DRIVER_MONEY = Slots(); c.DRIVER_STATUS = Slots();
            Hide(c.MYCOMP_BUY_UI, c.MYCOMP_UI, c.SET_NAME_UI, c.DRIVERS_UI);
        });
        comp.STOP_ENGINE();
        Assert.True(comp.MYCOMP_BUY_UI.activeSelf && !comp.BUY_BUTTON.GetComponent<Button>().interactable);  // level 5 needed
        GAME.PLAYER_LEVEL = 5;
        comp.STOP_ENGINE();
        Assert.True(comp.BUY_BUTTON.GetComponent<Button>().interactable);
        comp.BUY_COMPANY();
        Assert.True(GAME.PLAYER_MONEY == 50000 && comp.SET_NAME_UI.activeSelf);
        comp.NAME_FIELD.GetComponent<InputField>().text = "Volga";
        comp.CHANGE_NAME();
        comp.END_NAME();
        // CHANGE_NAME then END_NAME saves the name, and MY_COMPANY becomes 1 both in GAME and in
        // prefs.
        Assert.Equal((1, 1, "Volga"), (GAME.MY_COMPANY, PlayerPrefs.GetInt("COMPANY"), PlayerPrefs.GetString("MY_COMPANY_NAME")));
        comp.QUIT_();

        GAME.PLAYER_XP_LIDER = 1;
        comp.STOP_ENGINE();
        // With no drivers yet the count reads 0 of 5, and leadership 1 shows as +10 %.
        Assert.Equal(("0 / 5", "+10 %"), (comp.Drivers_text.text, comp.lider_text.text));
        comp.DRIVERS_OPEN();
        Assert.True(comp.DR1_EMPTY.activeSelf && comp.DR2_EMPTY.activeSelf);
        comp.DRIVER1_HIRE();  // the empty slots' hire buttons
        comp.DRIVER2_HIRE();
        // Slot 2 is filled and slot 3 becomes the next empty one.
        Assert.True(comp.DR2_OBJ.activeSelf && !comp.DR2_EMPTY.activeSelf && comp.DR3_EMPTY.activeSelf);
        int xp = PlayerPrefs.GetInt("DRIVER_2_XP");
        // Driver XP is random, so it is read back from prefs: fewer than 5 reads Year, otherwise
        // Years, e.g. 3 Year or 7 Years.
        Assert.Equal(("Driver 2", xp + (xp < 5 ? " Year" : " Years")), (comp.DRIVER_NAME[1].GetComponent<Text>().text, comp.DRIVER_XP[1].GetComponent<Text>().text));
        comp.DRIVERS_CLOSE();
        Assert.Equal("2 / 5", comp.Drivers_text.text);
        comp.QUIT_();

        COMPANY_SERVICE.NEW_DAY = true;  // the sky clock's new day
        Frames(300);
        Assert.True(report.gameObject.activeSelf);
        int day = PlayerPrefs.GetInt("COMPANY_MONEY24");
        // The player's share is day * 50 / 100 in integer division; a day of 1234 gives 617 Rub.
        Assert.Equal(("2 / 5", day * 50 / 100 + " Rub"), (report.PERSONAL.text, report.YOU_ITOG.text));
        Assert.Equal(50000 + day * 50 / 100 - 500, GAME.PLAYER_MONEY);  // 40 % and 10 % for leadership 1, less the rent
        report.CLOSE();

        comp.DRIVER1_DELETE();
        // Dismissing driver 1 clears DRIVER_1 and shows its slot empty again.
        Assert.True(PlayerPrefs.GetInt("DRIVER_1") == 0 && comp.DR1_EMPTY.activeSelf);

        // NAME1 is hidden at build; a frame later the sign shows it because a company exists, and
        // the board shows the saved name.
        var sign = Make<COMPANY_ACTIVE>(a => a.NAME1.SetActive(false));
        var board = Engine.Build("BOARD", new[] { typeof(TextMeshPro), typeof(COMPANY_NAME_TEXTMESH) });
        Frames(1);
        Assert.True(sign.NAME1.activeSelf && board.GetComponent<TextMeshPro>().text == "Volga");
    }

    /// <summary>
    /// Spends the one skill point on the selected skill, so the point count drops to 0 and the
    /// upgrade button is disabled.
    /// </summary>
    [Fact]
    public void J26_Skills_SpendPointOnSelectedSkill()
    {
        GAME.XP_POINTS = 1;
        var xp = Make<XP_WINDOW_UI>(w => w.CAT = Enumerable.Range(0, 5).Select(i => Engine.Build<Image>("CAT" + i).gameObject).ToArray());
        Frames(1);
        Assert.True(xp.Upgrade_but.interactable);
        // STAMINA_ selects endurance, and UPGRADE_ acts on whatever skill is selected.
        xp.STAMINA_();
        Assert.Equal("Endurance", xp.DESCR_HEADER.text);
        xp.UPGRADE_();
        Assert.Equal((1, 0, 0, true), (GAME.PLAYER_XP_STAMINA, GAME.PLAYER_XP_ECO, GAME.XP_POINTS, GAME.SAVE_GAME));
        Frames(5);
        // Stamina level 1 is drawn as a 0.3 fill, described as + 20% time, a few frames after the
        // upgrade.
        Assert.Equal((0.3f, "+ 20% time"), (xp.STAMINA_img.fillAmount, xp.DESCR_XP_CHANGES.text));
        Assert.False(xp.Upgrade_but.interactable);  // no point left to spend
    }

    /// <summary>
    /// XP of 2.25 bars of 1500 at level 3: two level-ups reach 5, grant two skill points and leave
    /// 0.25 of a bar. The hour stays near 10, so no new day is flagged.
    /// </summary>
    [Fact]
    public void LevelUp_FullXpBarGivesLevelsAndSkillPoints_NoNewDayWithoutMidnight()
    {
        var game = Career();
        var sky = Engine.Build("Sky Dome", new[] { typeof(TOD_Sky), typeof(TOD_Time) });
        sky.GetComponent<TOD_Sky>().Cycle.Hour = 10f;
        (GAME.PLAYER_LEVEL, GAME.XP_POINTS, GAME.PLAYER_XP) = (3, 0, 2.25f);   // a 3375 XP delivery
        // 400 frames let GAME consume both full bars and save the level.
        Frames(400);
        Assert.Equal((5, 2), (GAME.PLAYER_LEVEL, GAME.XP_POINTS));
        Assert.Equal(0.25f, GAME.PLAYER_XP, 3);
        Assert.Equal(5, PlayerPrefs.GetInt("PLAYER_LEVEL"));              // saved
        Assert.False(HOUSE_SERVICE.NEW_DAY || COMPANY_SERVICE.NEW_DAY);    // 10 to 10:30 is the same day
    }

    // The passenger service, the panels the stop finds by path, drop-off and cabin prefabs, then a waiting passenger.
    PASSENGER_SERVICE Passengers(out PASSENGER_ stop)
    {
        MainCamera();
        Truck();
        var prefabs = new GameObject("PREFABS");
        // The holder is inactive, so prefabs parented under it stay out of play until copied;
        // copies carry the (Clone) suffix that J27 checks.
        prefabs.SetActive(false);
        // Names and nesting must stay as written, since the stop finds Canvas/EVENTS children by
        // path and the facts find objects by tag.
        GameObject Child(string name, GameObject parent, string tag = "Untagged")
        { var g = new GameObject(name) { tag = tag }; g.transform.SetParent(parent.transform); return g; }
        var events = Child("EVENTS", new GameObject("Canvas"));
        GameObject prompt = Child("ENGINE_STOP_PASSENGER", events), offer = Child("PASSENGER_SERVICE", events);
        var finish = Child("FINISH", prefabs, "FINISH_PASSENGER");
        Engine.Build("PAS_POS", new[] { typeof(SpriteRenderer), typeof(PASSENGER_FINISH) },
            g => g.GetComponent<PASSENGER_FINISH>().BASE = finish, parent: finish.transform);
        var complete = Make<PASSENGER_COMPLETE>(active: false);
        var svc = Make<PASSENGER_SERVICE>(s =>
        {
            s.player = GAME.PLAYER; s.UI_STOP_ENGINE = prompt; s.PASSENGER_UI = offer; s.FINISH = finish;
            s.MAN_ = new[] { Child("MAN0", prefabs, "CABIN_MAN"), Child("MAN1", prefabs, "CABIN_MAN") }; s.UI_FINISH = complete.gameObject;
            Hide(s.GRUZ_UI, s.PASS_UI, s.UI_FALIED, s.UI_CONTROL);
        });
        Frames(1);  // the service starts with the scene, the passenger spawns later
        stop = Engine.Build("STOP", new[] { typeof(SpriteRenderer), typeof(PASSENGER_), typeof(PASSENGER_CONTROL) },
            g => g.GetComponent<PASSENGER_CONTROL>().ID = 1).GetComponent<PASSENGER_>();
        // Offer and prompt are closed again after the stop is built, so a fact sees only what its
        // own calls open.
        Hide(offer, prompt);
        return svc;
    }

    /// <summary>
    /// Fare, distance and comfort are read back from the service rather than fixed, then checked
    /// against the money paid and the completion panel.
    /// </summary>
    [Fact]
    public void J27_Passengers_PickUpDriveDeliverGetPaid()
    {
        (GAME.PLAYER_MONEY, GAME.RESPECT) = (1000, 5);
        var svc = Passengers(out var stop);
        Enter(stop);
        Assert.True(svc.UI_STOP_ENGINE.activeSelf);
        svc.STOP_ENGINE();
        Frames(1);  // the destination and fare are drawn once
        Assert.True(svc.PASSENGER_UI.activeSelf);
        var marker = GameObject.FindGameObjectsWithTag("FINISH_PASSENGER").Single();
        var dropOff = marker.GetComponentInChildren<PASSENGER_FINISH>();
        int fare = int.Parse(svc.MONEY.text.Split(' ')[0]);
        // The distance shown is truck to drop-off in world units divided by 98 with truncation;
        // 1000 units show 10 Km.
        Assert.Equal((int)Vector3.Distance(GAME.PLAYER.transform.position, dropOff.transform.position) / 98 + " Km", svc.DIST.text);

        svc.ACCEPT();
        Frames(1);
        // The stop object is destroyed at pickup.
        Assert.True(PASSENGER_SERVICE.PASSENGER_PICKUP && stop == null && svc.PASS_UI.activeSelf);
        Assert.Equal("MAN1(Clone)", GameObject.FindGameObjectsWithTag("CABIN_MAN").Single().name);  // the one who waited at the stop
        Assert.Equal(svc.KUDA.text, svc.PASS_KUDA.text);

        PASSENGER_SERVICE.PASSENGER_DAMAGED = true;  // a bump, as the truck's collision reports it
        Frames(1);
        float comfort = PASSENGER_SERVICE.PASSENGER_STATUS;
        // After one bump, comfort lies between 0.85 and 0.93.
        Assert.InRange(comfort, 0.85f, 0.93f);

        Enter(dropOff);
        Frames(2);
        // Two frames after entering, the fare is paid and the drop-off marker is destroyed.
        Assert.True(svc.UI_FINISH.activeSelf && GAME.PLAYER_MONEY == 1000 + fare && marker == null);
        // Comfort is shown as a whole percent through integer division: 0.8912 gives round(8912) /
        // 100 = 89 %.
        Assert.Equal((int)Mathf.Round(comfort * 10000f) / 100 + " %", svc.UI_FINISH.GetComponent<PASSENGER_COMPLETE>().COMFORT_.text);
        svc.OK();
        Frames(1);
        // OK costs one respect point (5 to 4), requests a save and removes the cabin passenger.
        Assert.True(GAME.RESPECT == 4 && GAME.SAVE_GAME);
        Assert.Empty(GameObject.FindGameObjectsWithTag("CABIN_MAN"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Help point for a region id, with every panel closed; the delivered counts come from prefs
    /// that the fact sets before STOP_ENGINE.
    /// </summary>
    static HELP_POINT HelpPoint(int id) => Engine.Build("HELP", new[] { typeof(SpriteRenderer), typeof(HELP_POINT) }, g =>
    {
        var h = g.GetComponent<HELP_POINT>();
        h.ID = id; h.player = GAME.PLAYER;
        Hide(h.HELP_UI, h.HELP_UI_NEED, h.HELP_UI_NORMAL, h.HELP_UI_FINISH, h.UI_STOP_ENGINE);
    }).GetComponent<HELP_POINT>();

    /// <summary>
    /// Region 2 pays nothing while one need is short. After the last delivery it pays 25000 once
    /// (1000 to 26000), and later visits show the helped panel.
    /// </summary>
    [Fact]
    public void J28_HelpRegion_PaysOnceWhenAllNeedsMet()
    {
        MainCamera();
        Truck();
        GAME.PLAYER_MONEY = 1000;
        // Keys are REGION_2_ plus a category from 1; the NEED_CAT fields count from 0, so
        // NEED_CAT6 shows category 7 (2 of 3) and NEED_CAT3 category 4.
        foreach (var (cat, n) in new[] { (2, 3), (4, 6), (6, 1), (7, 2) }) PlayerPrefs.SetInt("REGION_2_" + cat, n);
        var help = HelpPoint(2);
        Enter(help);
        Assert.True(help.UI_STOP_ENGINE.activeSelf);
        help.STOP_ENGINE();
        Assert.Equal(("2 / 3", 1000), (help.NEED_CAT6.GetComponent<Text>().text, GAME.PLAYER_MONEY));  // one need short: nothing paid
        Assert.True(help.HELP_UI_NEED.activeSelf && !help.HELP_UI_FINISH.activeSelf);
        help.QUIT_();
        PlayerPrefs.SetInt("REGION_2_7", 3);  // the last delivery
        // Leave then Enter makes a fresh visit, so STOP_ENGINE reads the counts again.
        Leave(help);
        Enter(help);
        help.STOP_ENGINE();
        Assert.Equal("4 / 4", help.NEED_CAT3.GetComponent<Text>().text);  // 6 delivered, held at the 4 needed
        Assert.True(GAME.PLAYER_MONEY == 26000 && help.HELP_UI.activeSelf && help.HELP_UI_FINISH.activeSelf);
        help.QUIT_();
        Assert.True(GAME.SAVE_GAME && !help.HELP_UI_FINISH.activeSelf);

        Leave(help);
        Enter(help);
        help.STOP_ENGINE();  // paid once: the next stop shows the region helped
        Assert.True(GAME.PLAYER_MONEY == 26000 && help.HELP_UI_NORMAL.activeSelf);
    }

    /// <summary>
    /// Crash damage applies only outside arcade mode and hits one randomly chosen part; then an
    /// empty tank on a fuel pass stops the engine.
    /// </summary>
    [Fact]
    public void Rules_Crash_DamagesOnePartInCareerOnly_EmptyTankStopsEngine()
    {
        var ds = Drive();
        float Parts() => DAMAGE_SYSTEM.ENGINE_LEVEL + DAMAGE_SYSTEM.GEAR_LEVEL + DAMAGE_SYSTEM.BRAKE_LEVEL + DAMAGE_SYSTEM.LIGHTS_LEVEL
            + DAMAGE_SYSTEM.DVORN_LEVEL + DAMAGE_SYSTEM.RUL_LEVEL + DAMAGE_SYSTEM.KUZOV_LEVEL;
        GAME.ARCADE_MODE = 1;
        DAMAGE_SYSTEM.CRASH_ = true;
        Frames(1);
        Assert.Equal(7f, Parts());  // arcade ignores crashes
        GAME.ARCADE_MODE = 0;
        for (int seed = 0; Parts() == 7f; seed++)  // a roll of 0 hits no part: crash again
        {
            // Seeding per try makes each roll repeat for its seed; the loop walks seeds until one
            // damages a part.
            UnityEngine.Random.InitState(seed);
            DAMAGE_SYSTEM.CRASH_ = true;
            Frames(1);
        }
        Assert.InRange(7f - Parts(), 0.2f, 0.4f);  // one part, by 0.2 to 0.4
        Frames(1);
        // A frame later the car-level panel is shown.
        Assert.True(ds.CAR_LEVEL_OBJ.activeSelf);

        var car = ds.CAR_CONTROLLER;
        (car.engineRunning, car.gasInput, GAME.BENZIN_CURRENT) = (true, 1f, 1);
        // Runs to the next multiple of 50 frames, where a fuel pass takes the last litre.
        Frames(50 - Time.frameCount % 50, 0.2f);
        Assert.True(GAME.BENZIN_CURRENT == 0 && !car.engineRunning && ds.BENZ_END_UI.activeSelf);
        Frames(1);
        // A frame after the engine dies, brake input is held at 1.
        Assert.Equal(1f, car.brakeInput);
    }

    [Fact]
    public void WornEngine_EighthFailure_ShowsTheEnginePanelOnce_OkClosesIt()
    {
        (GAME.ARCADE_MODE, GAME.BENZIN_CURRENT) = (1, 175);  // arcade: no fuel or sleep used up on the long drive
        var ds = Drive();
        var car = ds.CAR_CONTROLLER;
        Frames(1);
        (car.engineRunning, DAMAGE_SYSTEM.ENGINE_LEVEL) = (true, 0.2f);  // worn: a stall is rolled 1 in 9000 a frame on gas
        // Gas is set again every frame so each frame counts as on gas.
        for (int i = 0; i < 200000 && !ds.ENGINE_END_UI.activeSelf; i++) { car.gasInput = 1f; Frames(1, 0.5f); }  // 8 stalls
        Assert.True(ds.ENGINE_END_UI.activeSelf && !car.engineRunning);
        ds.ENGINE_EDN_OK();
        Frames(30);
        Assert.False(ds.ENGINE_END_UI.activeSelf);  // the dead engine does not reopen it
    }

    /// <summary>
    /// Bumps every frame drain comfort until the ride fails within 40 frames: no fare, and cleanup
    /// removes the passenger and the marker. With the snow map flag set, the next offer places
    /// exactly one drop-off.
    /// </summary>
    [Fact]
    public void Rules_Passengers_FailWhenComfortRunsOut_SnowMapPicksOneSnowDestination()
    {
        GAME.PLAYER_MONEY = 1000;
        var svc = Passengers(out _);
        svc.STOP_ENGINE();
        Frames(1);
        svc.ACCEPT();
        for (int i = 0; i < 40 && !svc.UI_FALIED.activeSelf; i++) { PASSENGER_SERVICE.PASSENGER_DAMAGED = true; Frames(1); }
        Assert.True(svc.UI_FALIED.activeSelf && !PASSENGER_SERVICE.PASSENGER_PICKUP && !svc.UI_FINISH.activeSelf);
        Assert.Equal(1000, GAME.PLAYER_MONEY);
        svc.FALIED_OK();
        Frames(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("CABIN_MAN"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("FINISH_PASSENGER"));

        MAP_CHANGER.CURRENT_MAP_SNOW = true;  // the next offer, after the ferry to the snow map
        svc.STOP_ENGINE();
        Frames(1);
        Assert.Single(GameObject.FindGameObjectsWithTag("FINISH_PASSENGER"));  // one snow destination, no summer leftover
    }
}
