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
}
