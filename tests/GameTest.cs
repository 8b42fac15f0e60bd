using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: the engine stand-in starts empty on scene 0, PlayerPrefs live in a fresh
/// folder and are wiped, and the game's statics are put back to what they were before any test ran.
/// </summary>
public abstract class GameTest
{
    static Dictionary<FieldInfo, object> initialStatics;

    protected GameTest()
    {
        var statics = typeof(GAME).Assembly.GetTypes().Concat(typeof(Engine).Assembly.GetTypes())
            .Where(t => !t.IsGenericTypeDefinition && t.Namespace == null)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.Name.Contains("<"));
        if (initialStatics == null)
            initialStatics = statics.ToDictionary(f => f, f => Copy(f.GetValue(null)));
        else
            foreach (var pair in initialStatics) pair.Key.SetValue(null, Copy(pair.Value));
        Engine.Reset();
        typeof(Application).GetProperty("persistentDataPath").SetValue(null,
            Path.Combine(Path.GetTempPath(), "truck-game-tests", Guid.NewGuid().ToString("N")));
        PlayerPrefs.DeleteAll();
        AudioSource.Played.Clear();
        UnityEngine.Random.InitState(1);   // each test rolls the same dice whatever ran before
    }

    static object Copy(object v) => v is Array a ? a.Clone() : v;

    /// <summary>Builds a scene object with one script, its unassigned references given blank objects.</summary>
    protected static T Make<T>(Action<T> setup = null, bool active = true, string name = null) where T : Component =>
        Engine.Build(name ?? typeof(T).Name, setup, active);

    /// <summary>The camera every scene has (scripts play clips at Camera.main); it carries the engine's camera components.</summary>
    protected static Camera MainCamera()
    {
        var cam = (Camera)Engine.Blank(typeof(Camera), "Main Camera");
        cam.gameObject.tag = "MainCamera";
        return cam;
    }

    protected static void Frames(int n = 1, float dt = 1f / 30f) => Engine.RunFrames(n, dt);
}
