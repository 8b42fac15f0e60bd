// Stand-in for the sky asset package (TOD_*), with the members this game added to it. Nothing is
// rendered: the sky keeps the game clock (TOD_Time) and the weather the game sets.
using UnityEngine;

public enum TOD_WeatherType { Custom, Clear, Storm, Dust, Fog }
public enum TOD_CloudType { Custom, None, Few, Scattered, Broken, Overcast }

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
    public int Day = 1, Month = 6, Year = 2000;
}

public class TOD_Weather : MonoBehaviour
{
    public TOD_WeatherType Weather = TOD_WeatherType.Clear;
    public TOD_CloudType Clouds = TOD_CloudType.Few;
}

/// <summary>The game clock: it moves the sky's hour and publishes it in GAME_HOUR.</summary>
public class TOD_Time : MonoBehaviour
{
    public static int GAME_HOUR;
    public static int SET_HOUR;
    public static int ADD_3HOUR;
    public static int ADD_18HOUR;
    public float DayLengthInMinutes = 30f;
}
