/*
 * Drives the game's service points (fuel, service station, paint, upgrades, cab accessories, wash,
 * rest) through their public button methods and trigger messages, then checks money, the GAME and
 * DAMAGE_SYSTEM statics, PlayerPrefs and UI state. Helpers build each script on its own object
 * with the components it reads, wiring fields through a setup callback passed to Engine.Build.
 * Tests that open menus first call ServiceCamera so the main camera carries the blur and fader
 * components. Where prices depend on a seeded random state, they are read back from UI text
 * instead of written into the assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>J16-J23: fuel, service station, paint, upgrades, cab accessories, wash, rest.</summary>
public class ServiceTests : GameTest
{
    // The player's truck as the triggers see it.
    static Collider Truck() => Engine.Build("ZIL", new[] { typeof(RCC_CarControllerV3), typeof(Rigidbody), typeof(BoxCollider) },
        g => g.tag = "Player", blanks: false).GetComponent<BoxCollider>();

    /// <summary>
    /// Truck built the controller on the same object as the returned collider, so GetComponent on
    /// the collider finds it.
    /// </summary>
    static RCC_CarControllerV3 Car(Collider truck) => truck.GetComponent<RCC_CarControllerV3>();

    // The script with the engine parts it reads from its own object.
    static T Service<T>(Action<T> setup, bool active = true, params Type[] more) where T : Component =>
        Engine.Build(typeof(T).Name, more.Prepend(typeof(T)).ToArray(), g => setup?.Invoke(g.GetComponent<T>()), active).GetComponent<T>();

    /// <summary>
    /// J17 later reads the BlurOptimized added here through Camera.main to see the menus switch it
    /// on and off.
    /// </summary>
    static void ServiceCamera()
    {
        var cam = MainCamera().gameObject;
        cam.AddComponent<BlurOptimized>();
        cam.AddComponent<ScreenFader>();
    }

    /// <summary>
    /// Takes the first space-separated token as an integer, so "2700 Rub" gives 2700; int.Parse
    /// throws if that token is not a number.
    /// </summary>
    static int Rub(Text t) => int.Parse(t.text.Split(' ')[0]);
    /// <summary>
    /// GetInt returns 0 for a key that was never set, which reads as "not owned" in the shop checks
    /// below.
    /// </summary>
    static int PP(string key) => PlayerPrefs.GetInt(key);

    /// <summary>
    /// The fuel script reads an AudioSource and a SpriteRenderer from its own object;
    /// ZAPRAVKA_REMONT_UI starts hidden.
    /// </summary>
    static BENZIN_SERVICE FuelStation(Collider truck) => Service<BENZIN_SERVICE>(s =>
    {
        s.player = truck.gameObject; s.ZAPRAVKA_REMONT_UI.SetActive(false);
    }, true, typeof(AudioSource), typeof(SpriteRenderer));

    [Fact]
    public void J16_Refuel_PumpsLitresOverTime_ChargesPerLitre_ThenQuits()
    {
        ServiceCamera();
        UnityEngine.Random.InitState(3);  // a fuel stop, not a repair stop
        // 150 of 175 litres leaves room for exactly 25, so a full fill must cost 25 times the
        // litre price.
        GAME.PLAYER_MONEY = 10000; GAME.BENZIN_CURRENT = 150; GAME.BENZIN_ALL = 175;
        var truck = Truck();
        var azs = FuelStation(truck);

        // SendMessage stands for the physics trigger; a truck in the bay only raises the
        // stop-engine prompt.
        azs.SendMessage("OnTriggerStay", truck);
        Assert.True(azs.UI_STOP_ENGINE.activeSelf);
        azs.STOP_ENGINE();
        Assert.Equal((true, false), (azs.ZAPRKAVKA_UI.activeSelf, Car(truck).engineRunning));
        // The litre price is read from the screen, so the assertions hold whatever price the
        // seeded state gives.
        int price = Rub(azs.LITR_COST);

        azs.ZAPRAVKA();
        Frames(30);  // one second at the pump
        // At the pump's rate, one second of frames has to give between 5 and 10 litres, each
        // charged at the full price.
        int litres = GAME.BENZIN_CURRENT - 150;
        Assert.InRange(litres, 5, 10);
        Assert.Equal(10000 - litres * price, GAME.PLAYER_MONEY);
        // Another 120 frames outlast the remaining litres; the pump stops at BENZIN_ALL, so the
        // total charge is exactly 25 litres.
        Frames(120);
        Assert.Equal((10000 - 25 * price, "Complete", "175 / 175 L"), (GAME.PLAYER_MONEY, azs.OTMENA_TEXT.text, azs.BENZ_CUR_ALL.text));

        azs.OTMENA();
        // Quitting after a full fill closes the menu, shows ENGINE_RUN, clears BLUR_UI and
        // releases the handbrake to 0.
        Assert.Equal((false, true, false, 0f), (azs.ZAPRKAVKA_UI.activeSelf, azs.ENGINE_RUN.activeSelf, GAME.BLUR_UI, Car(truck).handbrakeInput));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J16_Refuel_StopsWhenTheNextLitreIsUnaffordable_AndCancelOnlyStopsThePump()
    {
        ServiceCamera();
        UnityEngine.Random.InitState(3);
        GAME.BENZIN_CURRENT = 10; GAME.BENZIN_ALL = 175;
        var azs = FuelStation(Truck());
        azs.STOP_ENGINE();
        int price = Rub(azs.LITR_COST);

        GAME.PLAYER_MONEY = 3 * price + 1;  // three litres, then it stops
        azs.ZAPRAVKA(); Frames(90);
        // Three affordable litres take the tank from 10 to 13 and leave the single spare unit
        // unspent.
        Assert.Equal((13, 1), (GAME.BENZIN_CURRENT, GAME.PLAYER_MONEY));

        GAME.PLAYER_MONEY = 10000;
        azs.ZAPRAVKA(); Frames(10);
        // Cancelling during pumping halts the litres; unlike quitting after "Complete", the menu
        // stays open.
        azs.OTMENA();
        int after = GAME.BENZIN_CURRENT;
        Frames(30);
        Assert.Equal((after, true), (GAME.BENZIN_CURRENT, azs.ZAPRKAVKA_UI.activeSelf));
    }

    // The station's menu; REPAIR_CTO is on the hidden repair page.
    static CTO_SERVICE Station(Collider truck, out REPAIR_CTO repair)
    {
        // The repair page is built inactive and handed to the station as CTO_REPAIR_UI, so
        // REPAIR_PAGE can show it; it is also returned through out.
        var page = repair = Service<REPAIR_CTO>(null, false, typeof(AudioSource));
        return Service<CTO_SERVICE>(s =>
        {
            s.player = s.PLAYER = truck.gameObject; s.CTO_1 = true;
            s.CTO_REPAIR_UI = page.gameObject; s.CTO_UI.SetActive(false);
        }, true, typeof(SpriteRenderer));
    }

    /// <summary>
    /// Every other part and BRAKE_.DAMAGED are set to 1, so only the engine and the body carry a
    /// cost.
    /// </summary>
    static void Damage(float engine, float kuzov)
    {
        DAMAGE_SYSTEM.ENGINE_LEVEL = engine; DAMAGE_SYSTEM.KUZOV_LEVEL = kuzov;
        DAMAGE_SYSTEM.RUL_LEVEL = DAMAGE_SYSTEM.LIGHTS_LEVEL = DAMAGE_SYSTEM.BRAKE_LEVEL = 1;
        DAMAGE_SYSTEM.GEAR_LEVEL = DAMAGE_SYSTEM.DVORN_LEVEL = BRAKE_.DAMAGED = 1;
    }

    [Fact]
    public void J17_ServiceStation_RepairsTheMarkedParts_ChargesThem_ThenQuits()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 10000;
        Damage(0.5f, 0.8f);
        var truck = Truck();
        var cto = Station(truck, out var repair);

        cto.SendMessage("OnTriggerStay", truck);
        Assert.True(cto.UI_STOP_ENGINE.activeSelf);
        cto.STOP_ENGINE();
        // Stopping the engine opens CTO_UI and disables the RCC_Camera so the menu holds the view.
        Assert.Equal((true, false), (cto.CTO_UI.activeSelf, cto.CAMERA.GetComponent<RCC_Camera>().enabled));

        cto.REPAIR_PAGE();
        // An engine level of 0.5 is shown as "50 %".
        Assert.Equal("50 %", repair.ENGINE_PERCENT.text);
        repair.Select_all();
        Frames(10);  // two 5-frame repricings
        Assert.Equal("2700 Rub", repair.ITOG_.text);  // 4000-0.5*4000 + 3500-0.8*3500
        repair.REPAIR(); Frames(30 * 4);
        // 10000 - 2700 = 7300 after four seconds; the repaired engine level is also saved under
        // "ENGINE_LEVEL_".
        Assert.Equal((1f, 1f, 7300, 1f), (DAMAGE_SYSTEM.ENGINE_LEVEL, DAMAGE_SYSTEM.KUZOV_LEVEL, GAME.PLAYER_MONEY, PlayerPrefs.GetFloat("ENGINE_LEVEL_")));

        var blur = Camera.main.GetComponent<BlurOptimized>();
        // Opening the paint page turns the camera blur off; going back to the main menu turns it
        // on again.
        cto.COLORS_PAGE();
        Assert.False(blur.enabled);
        cto.BACK_MAIN();
        Assert.True(blur.enabled);
        cto.QUIT_();
        // Quitting closes CTO_UI, gives the camera back and clears BLUR_UI.
        Assert.Equal((false, true, false), (cto.CTO_UI.activeSelf, cto.CAMERA.GetComponent<RCC_Camera>().enabled, GAME.BLUR_UI));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J17_Repair_ShownTotalDropsAsEachPartIsCharged_AndNeedsTheMoney()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 2000;
        Damage(0.5f, 0.8f);
        var cto = Station(Truck(), out var repair);
        cto.STOP_ENGINE();
        cto.REPAIR_PAGE();
        repair.ENGINE_TOGGLE.isOn = true; repair.KUZOV_TOGGLE.isOn = true;
        Frames(10);
        // The button is rechecked against money every frame, so one frame after the top-up it is
        // enabled.
        Assert.False(repair.REPAIR_BUTTON.interactable);  // 2700 asked, 2000 held

        GAME.PLAYER_MONEY = 10000;
        Frames(1);
        Assert.True(repair.REPAIR_BUTTON.interactable);
        // Parts are charged one at a time: the body costs 3500 * (1 - 0.8) = 700, leaving 9300 and
        // a shown total of 4000 * (1 - 0.5) = 2000; the loops step frames until each level reaches
        // 1.
        repair.REPAIR();
        while (DAMAGE_SYSTEM.KUZOV_LEVEL < 1) Frames(1);  // the body (700) is done first
        Assert.Equal((9300, "2000 Rub"), (GAME.PLAYER_MONEY, repair.ITOG_.text));  // the engine is left to pay
        while (DAMAGE_SYSTEM.ENGINE_LEVEL < 1) Frames(1);
        // Once the engine is paid as well, nothing is left on the total.
        Assert.Equal("0 Rub", repair.ITOG_.text);
    }

    [Fact]
    public void J17_Repair_MarkAllStaysLockedWhileARepairRuns()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 10000;
        Damage(0.5f, 0.8f);
        var cto = Station(Truck(), out var repair);
        cto.STOP_ENGINE(); cto.REPAIR_PAGE();
        repair.KUZOV_TOGGLE.isOn = true;  // the damaged engine is left unticked
        Frames(5);
        repair.REPAIR();
        // Thirty frames are too few to finish the body, so the mark-all lock is checked while the
        // repair is still running.
        for (int i = 0; i < 30; i++) { Frames(1); Assert.False(repair.MARKALL_BUTTON.interactable); }
        Assert.InRange(DAMAGE_SYSTEM.KUZOV_LEVEL, 0.9f, 0.99f);  // the body is still being repaired
    }

    // A tile of the skin and accessory grids.
    static SKIN_ Tile(int id, int cost, bool item = false, Transform parent = null) =>
        Engine.Build("TILE_" + id, new[] { typeof(SKIN_), typeof(Image) }, g =>
        {
            // Grid tiles carry the "SKIN" tag; IS_ITEM marks accessory tiles, which are parented
            // under the cab shop's CAT_1_.
            g.tag = "SKIN";
            var t = g.GetComponent<SKIN_>(); t.ID_ = id; t.COST_ = cost; t.IS_ITEM = item;
        }, true, parent).GetComponent<SKIN_>();

    [Fact]
    public void J18_PaintGlossPlateAndSkin_AreBoughtAndSaved()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 50000;
        var colors = Make<CTO_COLORS>();

        colors.cPicker.pickedColor = Color.red;  // the player picks red
        Frames(10);
        // After a few frames the truck's material takes the picked colour.
        Assert.Equal(Color.red, colors.ZIL_COLOR.color);
        colors.BUY_(1); colors.ACCEPT_BUY();
        // The colour costs 4000; the channels are saved as floats, so red stores R_COLOR 1 and
        // G_COLOR 0.
        Assert.Equal((46000, 1f, 0f), (GAME.PLAYER_MONEY, PlayerPrefs.GetFloat("R_COLOR"), PlayerPrefs.GetFloat("G_COLOR")));

        colors.NEXT_GLOSS(); colors.NEXT_GLOSS();  // metallic
        Assert.Equal("Metallic [ 10000 Rub ]", colors.GLOSS_TEXT.text);  // what BUY_(0) charges
        colors.BUY_(0); colors.ACCEPT_BUY();
        // Two NEXT_GLOSS steps reach metallic, saved as POLIROVKA_TYPE 2, at 46000 - 10000 =
        // 36000.
        Assert.Equal((36000, 2), (GAME.PLAYER_MONEY, PP("POLIROVKA_TYPE")));
        Assert.Same(colors.METTALIC, colors.ZIL_COLOR.GetTexture("_Cube"));

        colors.NOMER_CHANGE();
        // Both forms of END_NOMER and END_REGION are called, as the input field's end-edit events
        // would.
        colors.NAME_FIELD.text = "B777OP"; colors.END_NOMER_(); colors.END_NOMER();
        colors.REGION_FIELD.text = "77"; colors.END_REGION_(); colors.END_REGION();
        DPS_PATRUL.CHASE = true;
        colors.BUY_(2); colors.ACCEPT_BUY();
        // The plate costs 8000 (36000 to 28000), saves the number, shows the region on REGION_1
        // and clears DPS_PATRUL.CHASE.
        Assert.Equal((28000, "B777OP", "77", false), (GAME.PLAYER_MONEY, PlayerPrefs.GetString("NOMER"), colors.REGION_1.GetComponent<TextMeshPro>().text, DPS_PATRUL.CHASE));

        var tile = Tile(3, 7000);
        tile.SELECT();
        colors.BUY_(3); colors.ACCEPT_BUY(); colors.APPLY_SKIN();
        tile.UPD();
        // Skin 3 costs 7000 (28000 to 21000); SKIN3 is 1 once bought and 2 once applied, and UPD
        // refreshes the tile to "Applied".
        Assert.Equal((21000, 2, "Applied"), (GAME.PLAYER_MONEY, PP("SKIN3"), tile.TEXT_.text));

        colors.EXIT();
        // EXIT writes the money to PlayerPrefs and shows MAIN_UI again.
        Assert.Equal((21000, true), (PP("PLAYER_MONEY"), colors.MAIN_UI.activeSelf));

        var next = Make<CTO_COLORS>();  // a later visit changes only the region
        next.NOMER_CHANGE();
        next.REGION_FIELD.text = "99"; next.END_REGION_(); next.END_REGION();
        next.BUY_(2); next.ACCEPT_BUY();
        // The second visit keeps the saved number and overwrites only REGION.
        Assert.Equal(("B777OP", "99"), (PlayerPrefs.GetString("NOMER"), PlayerPrefs.GetString("REGION")));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// The wheel shares the shop's sliders and sets BACK, so it follows BACK_SLIDER.
    /// </summary>
    static PODVES_CHANGE BackWheel(CTO_UPGRADE upg) =>
        Engine.Build("WHEEL_RL", new[] { typeof(PODVES_CHANGE), typeof(WheelCollider) }, g =>
        {
            var p = g.GetComponent<PODVES_CHANGE>();
            p.BACK = true; p.BACK_SLIDER = upg.BACK_SLIDER; p.FRONT_SLIDER = upg.FRONT_SLIDER;
        }).GetComponent<PODVES_CHANGE>();

    [Fact]
    public void J19_Upgrades_TuningTyresAndSuspension_AreBoughtAndSaved()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 50000; GAME.BENZIN_ALL = 175;
        var upg = Make<CTO_UPGRADE>();
        var wheel = BackWheel(upg);
        Frames(1);

        upg.SELECT(1);  // engine power, level 0 -> 1
        Assert.True(upg.BUY.interactable);
        upg.BUY_();
        upg.ACCEPT_BUY();
        Assert.Equal((40000, 1), (GAME.PLAYER_MONEY, PP("ENGINE_LEVEL")));
        // Level 1 costs 10000 (50000 to 40000), and the shop now offers level 2 at 30000.
        Assert.Equal(("LV.1", "30000 Rub"), (upg.ENG_LEVEL.text, upg.ENG_COST.text));

        upg.NEXT_WHEELS(); upg.BUY_(); upg.ACCEPT_BUY();  // off-road tyres
        Assert.Equal((30000, 1), (GAME.PLAYER_MONEY, PP("WHEELS_TYPE")));
        // Off-road tyres cost 10000 and save WHEELS_TYPE 1; their model is shown and the standard
        // one hidden.
        Assert.Equal((true, false), (upg.VEZD_WHEELS.activeSelf, upg.STD_WHEELS.activeSelf));

        upg.PODVES_OPEN();
        upg.BACK_SLIDER.value = 0.2f;
        wheel.CHANGE();  // the slider's OnValueChanged
        // The slider value becomes the WheelCollider's centre height.
        Assert.Equal(0.2f, wheel.GetComponent<WheelCollider>().center.y);
        upg.BUY_(); upg.ACCEPT_BUY(); wheel.APPY();
        // Suspension costs 5000; APPY saves the back height under BACK_WHEELS and the money is
        // already in PlayerPrefs.
        Assert.Equal((25000, 0.2f), (PP("PLAYER_MONEY"), PlayerPrefs.GetFloat("BACK_WHEELS")));
        upg.SELECT(14); upg.BUY_(); upg.ACCEPT_BUY(); upg.EXIT();  // the extra tank
        // The tank costs 20000 (25000 to 5000) and doubles BENZIN_ALL from 175 to 350.
        Assert.Equal((5000, 1, 350), (GAME.PLAYER_MONEY, GAME.BENZIN_DOUBLEBAK, GAME.BENZIN_ALL));  // the pump fills to BENZIN_ALL

        Assert.Empty(Engine.Errors);
    }

    // The cab shop with its 11 fixed and 11 hanging models.
    static ACCSESUAR Cab() => Make<ACCSESUAR>(a =>
    {
        // STATIC_ is indexed by fixed item id (the dog, 5, is STATIC_[5]); hanging items 12 and 13
        // use DYNAMIC_[1] and DYNAMIC_[2].
        a.STATIC_ = Enumerable.Range(0, 11).Select(i => new GameObject("STATIC_" + i)).ToArray();
        a.DYNAMIC_ = Enumerable.Range(0, 11).Select(i => new GameObject("DYNAMIC_" + i)).ToArray();
    });

    [Fact]
    public void J20_CabAccessory_IsPreviewedBoughtFittedAndTakenOff()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 5000;
        var cab = Cab();
        var dog = Tile(5, 3000, true, cab.CAT_1_.transform);
        // A CHECK_BUYUI with IS_ITEMS checks accessory prices instead of skins.
        var buy = Make<CHECK_BUYUI>(b => b.IS_ITEMS = true);

        dog.SELECT_ITEM(); Frames(1);
        // Selecting an unowned item previews its model; 5000 covers its 3000, so the buy button is
        // on.
        Assert.Equal((true, true), (cab.STATIC_[5].activeSelf, buy.BUY.interactable));  // previewed
        cab.BUY_(0);
        Assert.Equal(("Accessory (Dog)", "3000 Rub"), (cab.BUY_NAME.text, cab.BUY_COST.text));
        cab.ACCEPT_BUY();
        // Buying charges 3000, saves ITEM_5 as 1 and removes the preview, since the item is owned
        // but not fitted.
        Assert.Equal((2000, 1, "Purchased", false), (GAME.PLAYER_MONEY, PP("ITEM_5"), dog.TEXT_.text, cab.STATIC_[5].activeSelf));

        dog.SELECT_ITEM();
        Assert.True(dog.APPLY.interactable);
        cab.APPLY_ITEM();
        // Fitting raises ITEM_5 to 2 and shows the model.
        Assert.Equal((2, "Applied", true), (PP("ITEM_5"), dog.TEXT_.text, cab.STATIC_[5].activeSelf));

        cab.DELETE_ITEM();
        // Removing drops ITEM_5 back to 1 and hides the model.
        Assert.Equal((1, false), (PP("ITEM_5"), cab.STATIC_[5].activeSelf));

        var cat = Tile(6, 3000, true, cab.CAT_1_.transform);
        cat.APPLY = dog.APPLY;  // the shop's one Apply button
        dog.SELECT_ITEM(); cat.SELECT_ITEM();  // owned, then never bought
        // The shared Apply button follows the last selection, so an unbought item disables it even
        // after an owned one enabled it.
        Assert.False(cat.APPLY.interactable);
        Assert.Empty(Engine.Errors);
    }

    // The wash bay and its hidden menu.
    static WASH_SERVICE Wash(Collider truck, out WASH_SERVICE_ menu)
    {
        // The menu is built inactive; the bay opens it through WASH_UI and shares its camera.
        var m = menu = Service<WASH_SERVICE_>(s => s.PLAYER = truck.gameObject, false);
        return Service<WASH_SERVICE>(s => { s.player = s.PLAYER = truck.gameObject; s.WASH_UI = m.gameObject; s.WASH_CITY = true; s.CAMERA = m.CAMERA; },
            true, typeof(SpriteRenderer));
    }

    /// <summary>
    /// The barrier reacts to this child collider tagged "Player2", not to the truck's own "Player"
    /// collider.
    /// </summary>
    static Collider HornCollider(Collider truck) =>
        Engine.Build("ZIL_FRONT", new[] { typeof(BoxCollider) }, g => g.tag = "Player2", true, truck.transform, false)
            .GetComponent<BoxCollider>();

    [Fact]
    public void J22_CarWash_WashesTheTruck_ThenTheExitOpensOnTheHorn()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 5000; GAME.RUST_LEVEL = 0.5f;
        // Half rust and full dirt on body, cab and wheels give the wash and the rust service
        // something to clear.
        GAME.KUZOV_DIRT_ALPHA = GAME.ZIL_DIRT_ALPHA = GAME.WHEELS_DIRT_ALPHA = 1f;
        var truck = Truck();
        Car(truck).engineRunning = true;
        var bay = Wash(truck, out var menu);
        var inside = Make<WASH_CAM_TRIGGER>();
        var exit = Service<BARRIER_CONTROL>(b => { b.IS_WASHDOOR = true; b.IS_WASHDOOR_EXIT = true; }, true, typeof(Animator));

        inside.SendMessage("OnTriggerEnter", truck);
        bay.SendMessage("OnTriggerStay", truck);
        Assert.True(bay.UI_STOP_ENGINE.activeSelf);
        bay.STOP_ENGINE();
        menu.CORROSION.isOn = true;
        Frames(1);
        Assert.Equal(("2000 Rub", true), (menu.ITOGO.text, menu.START.interactable));  // 400 + 1600 rust
        menu.CHANGE_VIEW(); Frames(1);
        Assert.Equal(new Vector3(1818f, 11f, 1490.2f), menu.CAMERA.transform.position);

        menu.Start_WASH();
        // The wash charges 2000 as soon as it starts.
        Assert.Equal(3000, GAME.PLAYER_MONEY);
        Frames(30 * 36);  // a wash takes 35 s
        Assert.True(GAME.KUZOV_DIRT_ALPHA <= 0f && !WASH_SERVICE_.WASH_START_);
        // Rust is cleared and saved; GetFloat's default of 1 means a missing key would fail here.
        Assert.Equal((0f, 0f), (GAME.RUST_LEVEL, PlayerPrefs.GetFloat("PLAYER_RUST", 1f)));
        // After the wash the menu stays open, but Start is disabled.
        Assert.Equal((true, false), (menu.THIS_UI.activeSelf, menu.START.interactable));

        bay.QUIT_();
        // Quitting frees the rigidbody constraints and gives the camera back.
        Assert.Equal((RigidbodyConstraints.None, true), (truck.GetComponent<Rigidbody>().constraints, menu.CAMERA.GetComponent<RCC_Camera>().enabled));

        var front = HornCollider(truck);
        exit.SendMessage("OnTriggerStay", front);
        // No Animator state means the exit has not moved.
        Assert.Null(exit.GetComponent<Animator>().State);  // shut until the horn
        RCC_MobileButtons.GUDOK_PLAY = 1;
        exit.SendMessage("OnTriggerStay", front);
        Assert.Equal("OPEN2", exit.GetComponent<Animator>().State);
        exit.SendMessage("OnTriggerExit", truck);
        // Leaving the exit closes it and clears AFTER_WASH, which the inside trigger set.
        Assert.Equal(("CLOSE2", false), (exit.GetComponent<Animator>().State, WASH_CAM_TRIGGER.AFTER_WASH));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J22_CarWash_PricesOnlyTheServicesStillNeeded_AndNeedsTheMoney()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 3000; GAME.RUST_LEVEL = 0.5f;
        var bay = Wash(Truck(), out var menu);
        bay.STOP_ENGINE();
        // Base 400, rust 1600 and anti-dirt 1300 make 3300, more than the 3000 held.
        menu.CORROSION.isOn = true; menu.ANTI_DIRT.isOn = true;
        Frames(2);
        Assert.Equal(("3300 Rub", false), (menu.ITOGO.text, menu.START.interactable));  // 3000 held
        GAME.ANTI_DIRT = 1; GAME.RUST_LEVEL = 0.05f;  // already protected, no rust
        Frames(2);
        // Both services are now disabled and dropped from the total, which falls to the 400 base
        // that 3000 covers.
        Assert.Equal(("400 Rub", false, false, true), (menu.ITOGO.text, menu.ANTI_DIRT.interactable, menu.CORROSION.interactable, menu.START.interactable));
    }

    [Fact]
    public void J23_Rest_RaisesEnergyInSteps_ChargesEachStep_ThenQuits()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 5000; GAME.SLEEP = 0.5f;
        var truck = Truck();
        var rest = Service<SLEEP_SERVICE>(s => s.player = truck.gameObject, true, typeof(AudioSource), typeof(SpriteRenderer));

        rest.SendMessage("OnTriggerStay", truck);
        Assert.True(rest.UI_STOP_ENGINE.activeSelf);
        rest.STOP_ENGINE();
        // SLEEP 0.5 is shown as a whole percentage.
        Assert.Equal("Energy: 50 %", rest.PERCENT_ENERGY.text);
        // The price of one 0.01 energy step is a fifth of the shown SLEEP_COST.
        int step = Rub(rest.SLEEP_COST) / 5;

        rest.ZAPRAVKA(); Frames(30 * 20);
        Assert.Equal((1f, "Energy: 100 %"), (GAME.SLEEP, rest.PERCENT_ENERGY.text));
        // Rising from 0.5 to 1 takes 50 steps, or 51 depending on float rounding.
        int paid = 5000 - GAME.PLAYER_MONEY;
        Assert.Contains(paid, new[] { 50 * step, 51 * step });  // 0.5 -> 1 in 0.01 steps

        rest.OTMENA();
        // Quitting hides RefuelPanel, shows ENGINE_RUN and clears BLUR_UI.
        Assert.Equal((false, true, false), (rest.RefuelPanel.activeSelf, rest.ENGINE_RUN.activeSelf, GAME.BLUR_UI));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J18_J19_J20_Shops_RefuseWhatIsMaxedOwnedFittedOrUnaffordable()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 20000;
        // Engine level 4 is treated as the maximum, and UPG_ITEM1 as an owned 4x4.
        PlayerPrefs.SetInt("ENGINE_LEVEL", 4);
        PlayerPrefs.SetInt("UPG_ITEM1", 1);
        PlayerPrefs.SetInt("BRAKE_LEVEL", 1);  // the next brake level costs 40000
        var upg = Make<CTO_UPGRADE>();
        var refused = new List<bool>();
        foreach (var id in new[] { 1, 6, 7, 8 }) { upg.SELECT(id); refused.Add(!upg.BUY.interactable); }
        // NEXT then PREV returns to the fitted tyres, which cannot be bought again; a second PREV
        // reaches the high-way tyres.
        upg.NEXT_WHEELS(); upg.PREV_WHEELS(); refused.Add(!upg.BUY.interactable);
        upg.PREV_WHEELS(); refused.Add(!upg.BUY.interactable);
        // engine at max, 4x4 owned, frame 25000, air suspension 20000; fitted tyres, high-way 15000
        Assert.Equal(new[] { true, true, true, false, true, false }, refused);
        // Selecting item 8 first enables the button, so each following SELECT must disable it
        // itself.
        foreach (var id in new[] { 2, 7 })  // air suspension is affordable, the brakes and the frame are not
        { upg.SELECT(8); upg.SELECT(id); Assert.False(upg.BUY.interactable); }

        var colors = Make<CTO_COLORS>();
        var accept = Make<CHECK_BUYUI>();
        var items = Make<CHECK_BUYUI>(b => b.IS_ITEMS = true);
        Tile(2, 25000).SELECT();
        colors.BUY_(3);
        Tile(6, 30000, true).SELECT_ITEM();
        Frames(1);
        // With 20000 held, neither the 25000 skin nor the 30000 item can be bought.
        Assert.Equal((false, false), (accept.BUY.interactable, items.BUY.interactable));
        GAME.PLAYER_MONEY = 30000;
        Frames(1);
        // CHECK_BUYUI rechecks each frame, so once the money matches both prices the buttons turn
        // on.
        Assert.Equal((true, true), (accept.BUY.interactable, items.BUY.interactable));
    }

    [Fact]
    public void J18_J20_Fitting_KeepsOneSkin_AndOneItemPerSlot()
    {
        ServiceCamera();
        var colors = Make<CTO_COLORS>();
        var (a, b) = (Tile(1, 0), Tile(2, 0));
        PlayerPrefs.SetInt("SKIN1", 1); PlayerPrefs.SetInt("SKIN2", 1);
        a.SELECT(); colors.APPLY_SKIN();
        b.SELECT(); colors.APPLY_SKIN();
        // Applying skin 2 returns skin 1 from fitted (2) to owned (1).
        Assert.Equal((1, 2), (PP("SKIN1"), PP("SKIN2")));
        b.SELECT();
        // A fitted skin can be neither bought nor applied again.
        Assert.Equal((false, false), (b.BUY_.interactable, b.APPLY.interactable));

        var owned = new[] { 0, 5, 4, 12, 13 };
        foreach (var id in owned) PlayerPrefs.SetInt("ITEM_" + id, 1);
        var cab = Cab();
        // Each owned item is selected and fitted in turn in the same shop, so later items can
        // replace earlier ones.
        foreach (var id in owned) { Tile(id, 3000, true, cab.CAT_1_.transform).SELECT_ITEM(); cab.APPLY_ITEM(); }
        // 0 is outside the 4/5/6/7/10 group; the bear (4) took the dog's (5) place; one hanging item.
        Assert.Equal((2, 1, 2, 1, 2), (PP("ITEM_0"), PP("ITEM_5"), PP("ITEM_4"), PP("ITEM_12"), PP("ITEM_13")));
        // The dog's model is gone with it, and item 12's hanging model gave way to item 13.
        Assert.Equal((false, false, true), (cab.STATIC_[5].activeSelf, cab.DYNAMIC_[1].activeSelf, cab.DYNAMIC_[2].activeSelf));
    }
}
