// Stand-in for the sky asset package (TOD_*), with the members this game added to it. Nothing is
// rendered: the sky keeps the game clock (TOD_Time) and the weather the game sets.
using UnityEngine;

public enum TOD_WeatherType { Clear = 1, Storm }
public enum TOD_CloudType { Few = 2, Overcast = 5 }

public class TOD_Sky : MonoBehaviour
{
    public static TOD_Sky Instance { get; private set; }
    public TOD_CycleParameters Cycle = new TOD_CycleParameters();
    public bool IsDay => Cycle.Hour >= 6f && Cycle.Hour < 19f;
    public bool IsNight => !IsDay;
    /// <summary>The light set for the snow map or the summer map.</summary>
    public bool SnowLight { get; private set; }
    public void SET_LIGHT_SNOW() => SnowLight = true;
    public void SET_LIGHT_SUMMER() => SnowLight = false;
    void Awake() => Instance = this;
    void OnDestroy() { if (Instance == this) Instance = null; }
}

public class TOD_CycleParameters
{
    public float Hour = 12f;
    public int Day = 1;
}

public class TOD_Weather : MonoBehaviour
{
    public TOD_WeatherType Weather = TOD_WeatherType.Clear;
    public TOD_CloudType Clouds = TOD_CloudType.Few;
}

/// <summary>
/// The game clock, on the sky object beside TOD_Sky: it moves the sky's hour with game time and
/// publishes the whole hour in GAME_HOUR. It starts from the saved hour (PP CURRENT_TIME, which a new
/// career sets to 7 and GAME saves from GAME_HOUR). The game's flags: ADD_3HOUR (the 911 tow) and
/// ADD_18HOUR (the ferry) add their hours once and are cleared; SET_HOUR (raised again and again
/// while resting, and at a climb's start) runs the clock at one hour per 3 seconds until the next
/// whole hour, then is cleared, so a full rest of about 25 seconds passes some 7 hours.
/// </summary>
public class TOD_Time : MonoBehaviour
{
    public static int GAME_HOUR;
    public static int SET_HOUR;
    public static int ADD_3HOUR;
    public static int ADD_18HOUR;
    public float DayLengthInMinutes = 30f;
    TOD_Sky sky;

    void Awake()
    {
        sky = GetComponent<TOD_Sky>();
        if (PlayerPrefs.HasKey("CURRENT_TIME")) sky.Cycle.Hour = PlayerPrefs.GetInt("CURRENT_TIME");
        GAME_HOUR = (int)sky.Cycle.Hour;
    }

    void Update()
    {
        float hours = Time.deltaTime * 24f / (DayLengthInMinutes * 60f);
        if (SET_HOUR == 1) hours = Time.deltaTime / 3f;
        if (ADD_3HOUR == 1) { hours += 3f; ADD_3HOUR = 0; }
        if (ADD_18HOUR == 1) { hours += 18f; ADD_18HOUR = 0; }
        float hour = sky.Cycle.Hour + hours;
        if (SET_HOUR == 1 && (int)hour != (int)sky.Cycle.Hour) SET_HOUR = 0;
        while (hour >= 24f) { hour -= 24f; sky.Cycle.Day++; }
        sky.Cycle.Hour = hour;
        GAME_HOUR = (int)hour;
    }
}
