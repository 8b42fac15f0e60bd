// Stand-ins for small asset packages the scripts call: the orbit camera (bl_CameraOrbit,
// bl_OrbitTouch), the on-screen joystick (SimpleJoystick), the screenshot saver
// (ScreenshotManager) and the colour picker (ColorPicker).
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class bl_CameraOrbit : MonoBehaviour { }

public class bl_OrbitTouch : MonoBehaviour
{
    /// <summary>True while a finger drags the orbit camera.</summary>
    public static bool BUSY;
}

/// <summary>On-screen joysticks by name; the host sets their axes as a thumb would.</summary>
public class SimpleJoystick : MonoBehaviour
{
    public static readonly Dictionary<string, Vector2> Axes = new Dictionary<string, Vector2>();
    public static float GetHorizontalAxis(string name) => Axes.TryGetValue(name, out var v) ? v.x : 0f;
    public static float GetVerticalAxis(string name) => Axes.TryGetValue(name, out var v) ? v.y : 0f;
}

/// <summary>Saves what the camera shows into an album folder under Application.persistentDataPath.</summary>
public class ScreenshotManager : MonoBehaviour
{
    public static event Action<string> OnScreenshotSaved;

    /// <summary>Writes the screen into album/fileName_date.fileType and returns the path written.</summary>
    public static string SaveScreenshot(string fileName, string albumName = "MyScreenshots", string fileType = "jpg", Rect screenArea = default)
    {
        int w = screenArea.width > 0 ? (int)screenArea.width : Screen.width;
        int h = screenArea.height > 0 ? (int)screenArea.height : Screen.height;
        var tex = new Texture2D(w, h);
        tex.ReadPixels(new Rect(0, 0, w, h), 0, 0);
        var dir = Path.Combine(Application.persistentDataPath, albumName);
        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, fileName + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff") + "." + fileType);
        File.WriteAllBytes(path, tex.EncodeToPNG());
        OnScreenshotSaved?.Invoke(path);
        return path;
    }
}

/// <summary>The colour picker widget: holds the colour the player picked.</summary>
public class ColorPicker : MonoBehaviour
{
    public Color pickedColor = Color.white;
}
