using UnityEngine;

/// <summary>
/// Career weather, on the GAME_MANAGMENT object. It rolls the weather from the rain option
/// (GAME.RAIN_: 0 low, 1 medium, 2 high chance of rain) at the start and every three game hours,
/// sets the sky to match, shows the rain on the summer map unless the weather effects option is off
/// or the player is under a roof (hide_RAIN), and keeps the temperature the phone shows.
/// </summary>
public class WEATHER_CONTROL : MonoBehaviour
{
    public GameObject SKY;
    public GameObject RAIN;

    // "CLEAR", "CLOUDS" or "RAIN"; the mode scenes set "RAIN" themselves.
    public static string WEATHER_STATUS = "CLEAR";
    // Whole degrees: above zero on the summer map (the phone prefixes "+"), below zero on the snow map.
    public static int CURRENT_TEMPERATURE;
    public static int IN_OFFROAD;
    // Set by the water controllers (0 out of the water, 1 in it, 2 deep); CARGO_MODE and GAME read it.
    public static int WATER_LEVEL_;
    public static bool CHANGE_TYPE_RUST;

    // Set through CHANGE_TO_SNOW / CHANGE_TO_SUMMER (MAP_CHANGER at the start, Update after the
    // ferry); no rain falls on the snow map.
    bool SNOW_MAP;
    int last_hour;
    int hours_;

    void Start()
    {
        last_hour = TOD_Time.GAME_HOUR;
        NEW_WEATHER();
        TEMPERATURE_CONTROL(true);
    }

    void Update()
    {
        // The ferry flips MAP_CHANGER.CURRENT_MAP_SNOW without reloading the scene.
        if (MAP_CHANGER.CURRENT_MAP_SNOW != SNOW_MAP)
        {
            if (MAP_CHANGER.CURRENT_MAP_SNOW)
            {
                CHANGE_TO_SNOW();
            }
            else
            {
                CHANGE_TO_SUMMER();
            }
            TEMPERATURE_CONTROL(true);
        }

        // Hours passed since the last change of GAME_HOUR; sleep, the ferry and the tow jump
        // several at once.
        if (TOD_Time.GAME_HOUR != last_hour)
        {
            hours_ += (TOD_Time.GAME_HOUR - last_hour + 24) % 24;
            last_hour = TOD_Time.GAME_HOUR;
            if (hours_ >= 3)
            {
                hours_ = 0;
                NEW_WEATHER();
            }
            TEMPERATURE_CONTROL(false);
        }

        if (WEATHER_STATUS == "RAIN" & !SNOW_MAP)
        {
            RAIN.SetActive(GAME.WEATHER_EFFECTS == 1 & hide_RAIN.HIDE_R == 0);
        }
    }

    /// <summary>
    /// One roll of 0..5: up to RAIN_ gives rain (1, 2 or 3 chances in 6), the next two give clouds,
    /// the rest clear.
    /// </summary>
    void NEW_WEATHER()
    {
        int roll = Random.Range(0, 6);
        if (roll <= GAME.RAIN_)
        {
            WEATHER_STATUS = "RAIN";
        }
        else if (roll <= GAME.RAIN_ + 2)
        {
            WEATHER_STATUS = "CLOUDS";
        }
        else
        {
            WEATHER_STATUS = "CLEAR";
        }
        SET_WEATHER();
    }

    /// <summary>
    /// Puts the sky and the precipitation in step with WEATHER_STATUS, as the mode scenes pair them.
    /// </summary>
    void SET_WEATHER()
    {
        if (WEATHER_STATUS == "CLEAR")
        {
            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
        }
        if (WEATHER_STATUS == "CLOUDS")
        {
            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
        }
        if (WEATHER_STATUS == "RAIN")
        {
            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm;
            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
        }
        RAIN.SetActive(WEATHER_STATUS == "RAIN" & !SNOW_MAP & GAME.WEATHER_EFFECTS == 1 & hide_RAIN.HIDE_R == 0);
    }

    /// <summary>
    /// The temperature of the map, the hour (day is 6 to 18, as the street lights count it) and the
    /// weather: summer 24 by day and 16 by night, snow map -8 and -16, 4 less in rain, give or take
    /// 2. NOW sets it at once (map loaded); otherwise it moves one degree toward that each hour.
    /// </summary>
    public void TEMPERATURE_CONTROL(bool NOW)
    {
        bool DAY = TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19;
        int TARGET;
        if (MAP_CHANGER.CURRENT_MAP_SNOW)
        {
            TARGET = DAY ? -8 : -16;
        }
        else
        {
            TARGET = DAY ? 24 : 16;
        }
        if (WEATHER_STATUS == "RAIN")
        {
            TARGET -= 4;
        }
        TARGET += Random.Range(-2, 3);

        if (NOW)
        {
            CURRENT_TEMPERATURE = TARGET;
        }
        else if (CURRENT_TEMPERATURE < TARGET)
        {
            CURRENT_TEMPERATURE++;
        }
        else if (CURRENT_TEMPERATURE > TARGET)
        {
            CURRENT_TEMPERATURE--;
        }
    }

    /// <summary>
    /// The snow map: the sky still follows the weather, but the rain stays off.
    /// </summary>
    public void CHANGE_TO_SNOW()
    {
        SNOW_MAP = true;
        SET_WEATHER();
    }

    public void CHANGE_TO_SUMMER()
    {
        SNOW_MAP = false;
        SET_WEATHER();
    }
}
