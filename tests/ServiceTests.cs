using System;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>J16-J23: the roadside services (fuel, service station, paint, upgrades, cab, wash, rest).</summary>
public class ServiceTests : GameTest
{
    // The player's truck as the service triggers see it: tagged Player, with the car controller.
    static Collider Truck()
    {
        var go = Engine.Build("ZIL", new[] { typeof(RCC_CarControllerV3), typeof(Rigidbody), typeof(BoxCollider) },
            g => g.tag = "Player", blanks: false);
        return go.GetComponent<BoxCollider>();
    }

    static RCC_CarControllerV3 Car(Collider truck) => truck.GetComponent<RCC_CarControllerV3>();

    // A scene object with the service script and the engine parts it reads from its own object.
    static T Service<T>(Action<T> setup, bool active = true, params Type[] more) where T : Component
    {
        var types = new Type[more.Length + 1];
        types[0] = typeof(T);
        more.CopyTo(types, 1);
        return Engine.Build(typeof(T).Name, types, g => setup?.Invoke(g.GetComponent<T>()), active).GetComponent<T>();
    }

    static Camera ServiceCamera()
    {
        var cam = MainCamera();
        cam.gameObject.AddComponent<BlurOptimized>();
        cam.gameObject.AddComponent<ScreenFader>();
        return cam;
    }

    static int Rub(Text t) => int.Parse(t.text.Split(' ')[0]);

    [Fact]
    public void J16_Refuel_PumpsLitresOverTime_ChargesPerLitre_ThenQuits()
    {
        ServiceCamera();
        UnityEngine.Random.InitState(3);
        GAME.PLAYER_MONEY = 10000; GAME.BENZIN_CURRENT = 150; GAME.BENZIN_ALL = 175;
        var truck = Truck();
        var azs = Service<BENZIN_SERVICE>(s => { s.player = truck.gameObject; s.ZAPRAVKA_REMONT_UI.SetActive(false); },
            true, typeof(AudioSource), typeof(SpriteRenderer));

        azs.SendMessage("OnTriggerStay", truck);
        Assert.True(azs.UI_STOP_ENGINE.activeSelf);
        azs.STOP_ENGINE();
        Assert.True(azs.ZAPRKAVKA_UI.activeSelf);
        Assert.False(Car(truck).engineRunning);
        int price = Rub(azs.LITR_COST);
        Assert.InRange(price, 20, 39);

        azs.ZAPRAVKA();
        Frames(30);                                                // one second at the pump
        int litres = GAME.BENZIN_CURRENT - 150;
        Assert.InRange(litres, 5, 10);
        Assert.Equal(10000 - litres * price, GAME.PLAYER_MONEY);
        Frames(120);                                               // runs until the tank is full
        Assert.Equal(175, GAME.BENZIN_CURRENT);
        Assert.Equal(10000 - 25 * price, GAME.PLAYER_MONEY);
        Assert.Equal("Complete", azs.OTMENA_TEXT.text);
        Assert.Equal("175 / 175 L", azs.BENZ_CUR_ALL.text);

        azs.OTMENA();
        Assert.False(azs.ZAPRKAVKA_UI.activeSelf);
        Assert.True(azs.ENGINE_RUN.activeSelf);
        Assert.False(GAME.BLUR_UI);
        Assert.Equal(0, Car(truck).handbrakeInput);
    }

    [Fact]
    public void J16_Refuel_StopsWhenTheNextLitreIsUnaffordable_AndCancelOnlyStopsThePump()
    {
        ServiceCamera();
        UnityEngine.Random.InitState(3);
        GAME.BENZIN_CURRENT = 10; GAME.BENZIN_ALL = 175;
        var truck = Truck();
        var azs = Service<BENZIN_SERVICE>(s => s.player = truck.gameObject, true, typeof(AudioSource), typeof(SpriteRenderer));
        azs.STOP_ENGINE();
        int price = Rub(azs.LITR_COST);

        GAME.PLAYER_MONEY = price - 1;                             // not even one litre
        azs.ZAPRAVKA();
        Frames(30);
        Assert.Equal(10, GAME.BENZIN_CURRENT);

        GAME.PLAYER_MONEY = 3 * price + 1;                         // three litres, then dry
        azs.ZAPRAVKA();
        Frames(90);
        Assert.Equal(13, GAME.BENZIN_CURRENT);
        Assert.Equal(1, GAME.PLAYER_MONEY);

        GAME.PLAYER_MONEY = 10000;
        azs.ZAPRAVKA();
        Frames(10);
        azs.OTMENA();                                              // while pumping: stop, stay open
        int after = GAME.BENZIN_CURRENT;
        Frames(30);
        Assert.Equal(after, GAME.BENZIN_CURRENT);
        Assert.True(azs.ZAPRKAVKA_UI.activeSelf);
        Assert.Equal("Quit", azs.OTMENA_TEXT.text);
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
        Assert.True(rest.RefuelPanel.activeSelf);
        Assert.Equal("Energy: 50 %", rest.PERCENT_ENERGY.text);
        int step = Rub(rest.SLEEP_COST) / 5;

        rest.ZAPRAVKA();
        Frames(30 * 20);
        Assert.Equal(1f, GAME.SLEEP);
        Assert.Equal("Energy: 100 %", rest.PERCENT_ENERGY.text);
        int paid = 5000 - GAME.PLAYER_MONEY;
        Assert.True(paid == 50 * step || paid == 51 * step, "paid " + paid + " at " + step + " a step");

        rest.OTMENA();
        Assert.False(rest.RefuelPanel.activeSelf);
        Assert.True(rest.ENGINE_RUN.activeSelf);
        Assert.False(GAME.BLUR_UI);
    }

    // The service station's menu with the repair page (REPAIR_CTO on it, hidden until opened).
    static CTO_SERVICE Station(Collider truck, out REPAIR_CTO repair)
    {
        var page = Service<REPAIR_CTO>(null, false, typeof(AudioSource));
        repair = page;
        return Service<CTO_SERVICE>(s =>
        {
            s.player = truck.gameObject; s.PLAYER = truck.gameObject; s.CTO_1 = true;
            s.CTO_REPAIR_UI = page.gameObject;
            s.CTO_UI.SetActive(false);
        }, true, typeof(SpriteRenderer));
    }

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
        DAMAGE_SYSTEM.CAR_LEVEL = 0.85f;
        var truck = Truck();
        var cto = Station(truck, out var repair);

        cto.SendMessage("OnTriggerStay", truck);
        Assert.True(cto.UI_STOP_ENGINE.activeSelf);
        cto.STOP_ENGINE();
        Assert.True(cto.CTO_UI.activeSelf);
        Assert.False(cto.CAMERA.GetComponent<RCC_Camera>().enabled);
        Assert.Equal(new Vector3(2127f, 11f, 1551f), cto.CAMERA.transform.position);
        Frames(1);
        cto.SendMessage("OnTriggerStay", truck);
        Assert.Equal("85 %", cto.car_status_text.text);

        cto.REPAIR_PAGE();
        Assert.True(repair.isActiveAndEnabled);
        Assert.Equal("50 %", repair.ENGINE_PERCENT.text);
        repair.Select_all();
        Frames(5);                                                 // the 5-frame repricing
        Frames(5);
        Assert.Equal("2700 Rub", repair.ITOG_.text);               // 4000-0.5*4000 + 3500-0.8*3500
        Assert.True(repair.REPAIR_BUTTON.interactable);
        repair.REPAIR();
        Frames(30 * 4);
        Assert.Equal(1f, DAMAGE_SYSTEM.ENGINE_LEVEL);
        Assert.Equal(1f, DAMAGE_SYSTEM.KUZOV_LEVEL);
        Assert.Equal(7300, GAME.PLAYER_MONEY);
        Assert.Equal(1f, PlayerPrefs.GetFloat("ENGINE_LEVEL_"));
        Assert.Equal("Waiting", repair.STATUS_.text);

        cto.BACK_MAIN();
        cto.QUIT_();
        Assert.False(cto.CTO_UI.activeSelf);
        Assert.True(cto.CAMERA.GetComponent<RCC_Camera>().enabled);
        Assert.True(cto.ENGINE_RUN.activeSelf);
        Assert.False(GAME.BLUR_UI);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J17_Repair_ShownTotalDropsAsEachPartIsCharged_AndNeedsTheMoney()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 2000;
        Damage(0.5f, 0.8f);
        var truck = Truck();
        var cto = Station(truck, out var repair);
        cto.STOP_ENGINE();
        cto.REPAIR_PAGE();
        repair.Select_all();
        Frames(10);
        Assert.False(repair.REPAIR_BUTTON.interactable);           // 2700 asked, 2000 held

        GAME.PLAYER_MONEY = 10000;
        Frames(1);
        Assert.True(repair.REPAIR_BUTTON.interactable);
        repair.REPAIR();
        while (DAMAGE_SYSTEM.KUZOV_LEVEL < 1) Frames(1);           // the body (700) is done first
        Assert.Equal(9300, GAME.PLAYER_MONEY);
        Assert.Equal("2000 Rub", repair.ITOG_.text);               // only the engine is left to pay
        while (DAMAGE_SYSTEM.ENGINE_LEVEL < 1) Frames(1);
        Assert.Equal("0 Rub", repair.ITOG_.text);
    }

    // A shop tile as the skin and accessory grids hold them (tagged SKIN, with its Image).
    static SKIN_ Tile(int id, int cost, bool item = false, Transform parent = null) =>
        Engine.Build("TILE_" + id, new[] { typeof(SKIN_), typeof(Image) }, g =>
        {
            g.tag = "SKIN";
            var t = g.GetComponent<SKIN_>(); t.ID_ = id; t.COST_ = cost; t.IS_ITEM = item;
        }, true, parent).GetComponent<SKIN_>();

    [Fact]
    public void J18_PaintGlossPlateAndSkin_AreBoughtAndSaved()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 50000;
        CTO_SERVICE.CTO_1_ = true;
        var colors = Make<CTO_COLORS>();
        Assert.Equal(new Vector3(2127f, 11f, 1551f), colors.CAMERA.transform.position);

        colors.cPicker.pickedColor = Color.red;                    // the player picks red
        Frames(10);
        Assert.Equal(Color.red, colors.ZIL_COLOR.color);
        colors.BUY_(1);
        Assert.Equal("4000 Rub", colors.BUY_COST.text);
        colors.ACCEPT_BUY();
        Assert.Equal(46000, GAME.PLAYER_MONEY);
        Assert.Equal(1f, PlayerPrefs.GetFloat("R_COLOR"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("G_COLOR"));

        colors.NEXT_GLOSS(); colors.NEXT_GLOSS();                  // metallic
        Frames(1);
        Assert.True(colors.GLOSS_BUT.interactable);
        colors.BUY_(0);
        colors.ACCEPT_BUY();
        Assert.Equal(36000, GAME.PLAYER_MONEY);
        Assert.Equal(2, PlayerPrefs.GetInt("POLIROVKA_TYPE"));
        Assert.Same(colors.METTALIC, colors.ZIL_COLOR.GetTexture("_Cube"));

        colors.NOMER_CHANGE();
        colors.NAME_FIELD.text = "B777OP"; colors.END_NOMER_(); colors.END_NOMER();
        colors.REGION_FIELD.text = "77"; colors.END_REGION_(); colors.END_REGION();
        DPS_PATRUL.CHASE = true;
        colors.BUY_(2);
        colors.ACCEPT_BUY();
        Assert.Equal(28000, GAME.PLAYER_MONEY);
        Assert.Equal("B777OP", PlayerPrefs.GetString("NOMER"));
        Assert.Equal("77", colors.REGION_1.GetComponent<TextMeshPro>().text);
        Assert.False(DPS_PATRUL.CHASE);

        var tile = Tile(3, 7000);
        Assert.Equal("7000 Rub", tile.TEXT_.text);
        tile.SELECT();
        colors.BUY_(3);
        Assert.Equal("7000 Rub", colors.BUY_COST.text);
        colors.ACCEPT_BUY();
        colors.APPLY_SKIN();
        tile.UPD();
        Assert.Equal(21000, GAME.PLAYER_MONEY);
        Assert.Equal(2, PlayerPrefs.GetInt("SKIN3"));
        Assert.Equal("Applied", tile.TEXT_.text);

        colors.EXIT();
        Assert.Equal(21000, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.True(colors.MAIN_UI.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J18_SkinTiles_OfferBuyOrApply_OnlyOneSkinApplied_AndBuyNeedsTheMoney()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 5000;
        var colors = Make<CTO_COLORS>();
        var buy = Make<CHECK_BUYUI>();
        var a = Tile(1, 4000);
        var b = Tile(2, 6000);

        b.SELECT();
        Assert.True(b.BUY_.interactable); Assert.False(b.APPLY.interactable);
        colors.BUY_(3);
        Frames(1);
        Assert.False(buy.BUY.interactable);                        // 6000 asked, 5000 held
        colors.CANCEL_BUY();
        a.SELECT();
        colors.BUY_(3);
        Frames(1);
        Assert.True(buy.BUY.interactable);
        colors.ACCEPT_BUY();
        Assert.Equal(1000, GAME.PLAYER_MONEY);
        a.SELECT();
        Assert.False(a.BUY_.interactable); Assert.True(a.APPLY.interactable);

        colors.APPLY_SKIN();
        PlayerPrefs.SetInt("SKIN2", 1);                            // b owned as well
        b.SELECT();
        colors.APPLY_SKIN();
        Assert.Equal(1, PlayerPrefs.GetInt("SKIN1"));              // a taken off
        Assert.Equal(2, PlayerPrefs.GetInt("SKIN2"));
        b.SELECT();
        Assert.False(b.BUY_.interactable); Assert.False(b.APPLY.interactable);

        colors.DELETE_SKINS();
        Assert.Equal(1, PlayerPrefs.GetInt("SKIN2"));
        Assert.Equal(-1, PlayerPrefs.GetInt("CURRENT_SKIN"));
    }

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
        GAME.PLAYER_MONEY = 50000;
        var upg = Make<CTO_UPGRADE>();
        var wheel = BackWheel(upg);
        Frames(1);
        Assert.Equal("LV.0", upg.ENG_LEVEL.text);

        upg.SELECT(1);                                             // engine power, level 0 -> 1
        Assert.True(upg.BUY.interactable);
        upg.BUY_();
        Assert.Equal("10000 Rub", upg.BUY_COST.text);
        upg.ACCEPT_BUY();
        Assert.Equal(40000, GAME.PLAYER_MONEY);
        Assert.Equal(1, PlayerPrefs.GetInt("ENGINE_LEVEL"));
        Assert.Equal("30000 Rub", upg.ENG_COST.text);

        upg.NEXT_WHEELS();                                         // off-road tyres
        Assert.True(upg.BUY.interactable);
        upg.BUY_();
        Assert.Equal("10000 Rub", upg.BUY_COST.text);
        upg.ACCEPT_BUY();
        Assert.Equal(30000, GAME.PLAYER_MONEY);
        Assert.Equal(1, PlayerPrefs.GetInt("WHEELS_TYPE"));
        Assert.True(upg.VEZD_WHEELS.activeSelf);
        Assert.False(upg.STD_WHEELS.activeSelf);

        upg.PODVES_OPEN();
        Assert.True(upg.PODVES_UI_.activeSelf);
        upg.BACK_SLIDER.value = 0.2f;
        wheel.CHANGE();                                            // the slider's OnValueChanged
        Assert.Equal(0.2f, wheel.GetComponent<WheelCollider>().center.y);
        upg.BUY_();
        Assert.Equal("5000 Rub", upg.BUY_COST.text);
        upg.ACCEPT_BUY();
        wheel.APPY();
        Assert.Equal(25000, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("BACK_WHEELS"));

        upg.EXIT();
        Assert.True(upg.MAIN_UI.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void J19_Upgrades_BuyIsRefusedAtMaxLevel_WhenOwned_Fitted_OrUnaffordable()
    {
        ServiceCamera();
        GAME.PLAYER_MONEY = 20000;
        PlayerPrefs.SetInt("ENGINE_LEVEL", 4);
        PlayerPrefs.SetInt("UPG_ITEM1", 1);
        PlayerPrefs.SetFloat("BACK_WHEELS", 0.1f);
        var upg = Make<CTO_UPGRADE>();
        var wheel = BackWheel(upg);
        Frames(1);
        Assert.Equal(0.1f, wheel.GetComponent<WheelCollider>().center.y);

        upg.SELECT(1);
        Assert.False(upg.BUY.interactable);
        Assert.Equal("Max. Lv", upg.ENG_COST.text);
        upg.SELECT(6);                                             // 4x4 already owned
        Assert.False(upg.BUY.interactable);
        upg.SELECT(7);                                             // frame: 25000 asked
        Assert.False(upg.BUY.interactable);
        upg.SELECT(8);                                             // air suspension: 20000
        Assert.True(upg.BUY.interactable);

        upg.NEXT_WHEELS(); upg.PREV_WHEELS();                      // back to the fitted tyres
        Assert.False(upg.BUY.interactable);
        upg.PREV_WHEELS();                                         // high-way: 15000
        Assert.True(upg.BUY.interactable);

        upg.PODVES_OPEN();
        upg.BACK_SLIDER.value = 0.5f;
        wheel.CHANGE();
        wheel.EXIT();                                              // left without buying
        Assert.Equal(0.1f, wheel.GetComponent<WheelCollider>().center.y);
        Assert.Equal(20000, GAME.PLAYER_MONEY);
    }
}
