using System;
using System.Linq;
using AppodealAds.Unity.Api;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Career scene jobs: session (J9), driving (J11), property, company, skills, passengers, regions (J24-J28).</summary>
public class CareerTests : GameTest
{
    static void Hide(params GameObject[] panels) { foreach (var p in panels) p.SetActive(false); }

    /// <summary>The player's truck as the career scene holds it (GAME finds it by name).</summary>
    static RCC_CarControllerV3 Truck(Action<GameObject> setup = null, params Type[] more) =>
        Engine.Build("ZIL130_MAIN", new[] { typeof(RCC_CarControllerV3), typeof(BoxCollider) }.Concat(more).ToArray(),
            g => { g.tag = "Player"; GAME.PLAYER = g; setup?.Invoke(g); }).GetComponent<RCC_CarControllerV3>();

    /// <summary>Camera, terrain, truck and the GAME_MANAGMENT object with its panels closed, as the scene starts.</summary>
    static GAME Career()
    {
        MainCamera().gameObject.AddComponent<GUILayer>();
        Terrain.activeTerrain = new GameObject("Terrain").AddComponent<Terrain>();
        Truck();
        return Make<GAME>(g => Hide(g.BENZ_END, g.WATER_END, g.DAMAGE_END, g.TURN_END, g.GLOBAL_MAP_, g.PHOTO_MODE1,
            g.PAUSE_UI, g.PAUSE_RESTART, g.MENUQUIT, g.QUIT_RACE, g.SAVE_GAME_OBJ, g.XP_WINDOW, g.OPTIONS));
    }

    static void Enter(Component zone) => zone.gameObject.SendMessage("OnTriggerStay", GAME.PLAYER.GetComponent<Collider>());

    [Fact]
    public void J9_Session_LoadsPausesSavesRestartsAndQuits()
    {
        PlayerPrefs.SetFloat("MASTER_VOLUME", 0.1f);
        PlayerPrefs.SetInt("PLAYER_MONEY", 12345);
        PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", 1);
        PlayerPrefs.SetInt("VIEW_DISTANCE", 2);
        PlayerPrefs.SetInt("CONTROL", 1);
        SceneManager.LoadScene("CARRER");
        Frames(1);
        var game = Career();
        Frames(1);
        Assert.Equal(12345, GAME.PLAYER_MONEY);
        Assert.Equal(350, GAME.BENZIN_ALL);
        Assert.Equal(1f, AudioListener.volume, 3);
        Assert.Equal(260f, Terrain.activeTerrain.basemapDistance);
        Assert.True(game.INDICATORS_WHEEL.activeSelf && !game.INDICATORS.activeSelf);

        game.PAUSE();
        Assert.True(game.PAUSE_UI.activeSelf && GAME.BLUR_UI);
        Assert.Equal(0.0001f, Time.timeScale);
        game.RESUME_GAME();
        Assert.False(game.PAUSE_UI.activeSelf);
        Assert.Equal(1.1f, Time.timeScale);
        Assert.True(game.GAME_UI.activeSelf);

        GAME.PLAYER_MONEY = 500;
        GAME.PLAYER.transform.position = new Vector3(100f, 5f, 200f);
        GAME.SAVE_GAME = true;
        Frames(200);                                   // the save request is served on a 200th frame
        Assert.False(GAME.SAVE_GAME);
        Assert.True(game.SAVE_GAME_OBJ.activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.Equal(5.1f, PlayerPrefs.GetFloat("POS_Y"), 3);

        game.OPEN_RESTART();
        Assert.True(game.PAUSE_RESTART.activeSelf);
        game.RESTART_YES();
        Frames(1);
        Assert.Equal("CARRER", SceneManager.GetActiveScene().name);
        Assert.True(game == null);                     // the old scene's objects are gone

        game = Career();
        Frames(1);
        Assert.Equal(500, GAME.PLAYER_MONEY);
        game.OPEN_QUITMENU();
        Assert.True(game.MENUQUIT.activeSelf && !game.PAUSE_MAIN.activeSelf);
        GAME.PLAYER_MONEY = 900;
        game.QUITMENU_YES();
        Frames(1);
        Assert.Equal("MENU", SceneManager.GetActiveScene().name);
        Assert.Equal(900, PlayerPrefs.GetInt("PLAYER_MONEY"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>The truck with its damage system and the parts that follow it; the engine is off as the scene starts.</summary>
    static DAMAGE_SYSTEM Drive()
    {
        MainCamera();
        PlayerPrefs.SetInt("ZADANIE_0", 1);
        PlayerPrefs.SetInt("START_POSITION", 1);
        foreach (var p in new[] { "ENGINE", "GEAR", "BRAKE", "LIGHTS", "DVORN", "RUL", "KUZOV" }) PlayerPrefs.SetFloat(p + "_LEVEL_", 1f);
        GAME.SLEEP = 1f;
        return Truck(g =>
        {
            var ds = g.GetComponent<DAMAGE_SYSTEM>();
            ds.CAR_CONTROLLER = g.GetComponent<RCC_CarControllerV3>();
            ds.CAR_CONTROLLER.engineRunning = false;
            Hide(ds._911_UI, ds.BENZ_END_UI, ds.ENGINE_END_UI, ds.TURBTRUCK_END_UI, ds.XP_WINDOW, ds.SLEEP_UI, ds.BENZ_UI,
                ds.ENGINE_OFF_UI, ds.ENGINE_OFF_UI2, ds.RACIA_OBJ, ds.HINT_UI, ds.DRIVER_STATUS_UI, ds.CAR_LEVEL_OBJ);
        }, typeof(AudioSource), typeof(Dvorniki), typeof(add_torque), typeof(DAMAGE_SYSTEM)).GetComponent<DAMAGE_SYSTEM>();
    }

    [Fact]
    public void J11_Drive_StartBurnFuelCountKmCruiseRankUp()
    {
        PlayerPrefs.SetFloat("CC_SPEED", 0.6f);
        PlayerPrefs.SetInt("ENGINE_LEVEL", 4);
        PlayerPrefs.SetFloat("HAND_BRAKE_", 0.4f);
        GAME.BENZIN_CURRENT = 100;
        GAME.KILOMETER_ALL = 49;
        var ds = Drive();
        var car = ds.CAR_CONTROLLER;
        var needle = Make<DASH>(d => d.currentCarController = car);
        var fuel = Make<DASH3>();
        var handbrake = Engine.Build("HANDBRAKE", new[] { typeof(Image), typeof(BRAKE_) }).GetComponent<BRAKE_>();
        Assert.True(ds.ENGINE_RUN.activeSelf);
        Assert.Equal("00049", ds.KILOMETERS.text);
        Assert.InRange(car.engineTorque, 10000f, 12999f);   // add_torque: engine upgrade 4

        ds.ENG_SCROLLBAR.GetComponent<Scrollbar>().value = 1f;
        ds.ENGINE_START_();
        Frames(99);                                     // the start sound plays 3 s, then the controls come back
        Assert.True(car.engineRunning);
        Assert.False(ds.ENGINE_RUN.activeSelf);
        Assert.True(ds.UI_CANVAS.activeSelf);
        Assert.Equal(0.4f, handbrake.GetComponent<Image>().fillAmount, 3);

        ds.CC_ENABLE_();
        car.speed = 40f;
        Frames(150, 0.2f);                              // passes on frames 150, 200, 250
        Assert.Equal(0.8f, car.gasInput, 3);            // cruise control holds the gas below 60
        Assert.Equal(97, GAME.BENZIN_CURRENT);
        Assert.Equal("97 L", ds.BENZIN_TEXT.text);
        Assert.Equal(50, GAME.KILOMETER_ALL);
        Assert.Equal("00050", ds.KILOMETERS.text);
        Assert.InRange(needle.transform.localEulerAngles.z, 33f, 36f);    // (63 - 40) * 1.5
        Assert.Equal(Quaternion.Euler(3, 179, -97 / 1.8f + 410).eulerAngles.z, fuel.transform.localEulerAngles.z, 1);

        ds.CC_ENABLE_();
        car.gasInput = 0f;
        car.speed = 0f;
        Frames(5000 - Time.frameCount);                 // ranks are checked every 5000 frames
        Assert.Equal(1, GAME.PLAYER_DRIVER_STATUS);
        Assert.Equal("Newbie", ds.DRIVER_STATUS_UI_text.text);
        Assert.True(GAME.SAVE_GAME);

        Dvorniki.SWITCH = true;
        Frames(1);
        Assert.True(car.GetComponent<Dvorniki>().DVORN_LEFT.activeSelf);
        ds.STOP_ENGINE();
        Frames(1);
        Assert.False(car.engineRunning);
        Assert.False(Dvorniki.SWITCH);                  // wipers stop with the engine
        Assert.True(ds.ENGINE_RUN.activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
