// The example host: it does the engine's part and no more. It loads scene 0 the way Unity would
// (MENU_MANAGER first, then the career menu), runs frames, presses Continue as a player would (or,
// with no career saved yet, goes through the new-career wizard first), follows the load of the
// career scene by building its main objects, runs frames and prints what the player sees.
// PlayerPrefs are those saved by earlier runs (see README).
using System;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static void Main()
    {
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            Console.WriteLine("scene loaded: " + scene.name);
            if (scene.name == "CARRER") BuildCareer();
        };
        BuildMenu(out var menu, out var career);
        Engine.RunFrames(5);
        Console.WriteLine("menu balance: " + career.PLAYER_MONEY.text + (career.PLAYER_MONEY.color.g == 0 ? " (red)" : ""));
        bool offered = career.CONTINUE_BUTTON.activeInHierarchy;
        Console.WriteLine("continue offered: " + (offered ? "yes" : "no"));

        if (!offered)
        {
            Console.WriteLine("new career: low balance, arcade, plate A001AA");
            var profile = Engine.Build<CARRER_PROFILE>("CARRER_PROFILE", active: false);
            profile.gameObject.SetActive(true);
            profile.LOW_BALANS();
            profile.ARCADE();
            profile.FILED1.text = "A001AA";
            profile.END_NOMER();
            profile.CREATE_PROFILE();
            Engine.RunFrames(1);
        }
        Console.WriteLine("press: " + (offered ? "Continue" : "Start career"));
        menu.CONTINUE();
        Engine.RunFrames(30);

        var game = UnityEngine.Object.FindObjectOfType<DAMAGE_SYSTEM>();
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("balance: " + GAME.PLAYER_MONEY + " Rub");
        Console.WriteLine("fuel: " + game.BENZIN_TEXT.text + " (" + GAME.BENZIN_CURRENT + " of " + (GAME.BENZIN_DOUBLEBAK == 1 ? 350 : 175) + ")");
        Console.WriteLine("hour: " + TOD_Time.GAME_HOUR + ", weather: " + WEATHER_CONTROL.WEATHER_STATUS + ", " + WEATHER_CONTROL.CURRENT_TEMPERATURE + " C");
        foreach (var e in Engine.Errors) Console.Error.WriteLine(e);
        PlayerPrefs.Save();
        Console.WriteLine("saved to: " + Application.persistentDataPath);
    }

    static void BuildMenu(out MENU_MANAGER menu, out CARRER_MANAGER career)
    {
        ((Camera)Engine.Blank(typeof(Camera), "Main Camera")).gameObject.tag = "MainCamera";
        var options = Engine.Build<OPTIONS_MANAGER>("OPTIONS", active: false);
        menu = Engine.Build<MENU_MANAGER>("MENU_MANAGER", m => m.OPTIONS = options);
        career = Engine.Build<CARRER_MANAGER>("CARRER_MANAGER");
    }

    static void BuildCareer()
    {
        ((Camera)Engine.Blank(typeof(Camera), "Main Camera")).gameObject.tag = "MainCamera";
        Engine.Build<Terrain>("Terrain");
        Engine.Build("Sky Dome", new[] { typeof(TOD_Sky), typeof(TOD_Time), typeof(TOD_Weather) });
        Engine.Build<RCC_CarControllerV3>("ZIL130_MAIN").gameObject.tag = "Player";
        Engine.Build("GAME_MANAGMENT", new[] { typeof(GAME), typeof(DAMAGE_SYSTEM), typeof(WEATHER_CONTROL) });
    }
}
