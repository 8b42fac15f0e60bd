/*
 * Checks the weather and game-clock scripts by building a sky object with TOD_Sky, TOD_Weather and
 * TOD_Time and a WEATHER_CONTROL pointed at it. Time is moved by setting TOD_Time.ADD_3HOUR,
 * calling the 911 radio, the ferry or the rest service, and stepping frames. Assertions read
 * WEATHER_CONTROL's static status and temperature, the sky's weather type, the RAIN object, street
 * lights and the phone's display. Random.InitState fixes the weather rolls so the counts repeat.
 */
using StandIn;
using TMPro;
using UnityEngine;
using Xunit;

public class WeatherTests : GameTest
{
    // The sky object of the career scene: the sky, its weather and the game clock.
    static GameObject Sky() => Engine.Build("SKY", new[] { typeof(TOD_Sky), typeof(TOD_Weather), typeof(TOD_Time) });

    /// <summary>
    /// The controller is placed on an object named "GAME_MANAGMENT" and points SKY at the given
    /// sky.
    /// </summary>
    static WEATHER_CONTROL Weather(GameObject sky) => Make<WEATHER_CONTROL>(w => w.SKY = sky, name: "GAME_MANAGMENT");

    // Rolls the weather n times (one roll per 3 game hours: the 911 tow's jump) and counts the rain.
    static int RainyRolls(WEATHER_CONTROL w, GameObject sky, int n)
    {
        int rain = 0;
        for (int i = 0; i < n; i++)
        {
            // Setting the flag asks the clock for a three-hour jump; two frames let the clock
            // apply it and the weather roll again.
            TOD_Time.ADD_3HOUR = 1;
            Frames(2);
            bool raining = WEATHER_CONTROL.WEATHER_STATUS == "RAIN";
            if (raining) rain++;
            // Rain always pairs with a Storm sky and a visible RAIN object, and any other status
            // with Clear.
            Assert.Equal(raining ? TOD_WeatherType.Storm : TOD_WeatherType.Clear, sky.GetComponent<TOD_Weather>().Weather);
            Assert.Equal(raining, w.RAIN.activeSelf);
        }
        return rain;
    }

    [Fact]
    public void J37_WeatherFollowsRainOption_PhoneShowsHourTemperatureAndIcon()
    {
        MainCamera();
        Random.InitState(37);
        PlayerPrefs.SetInt("CURRENT_TIME", 22);
        var options = Make<QUICK_OPTIONS>();
        var menu = Make<OPTIONS_MANAGER>(active: false);
        // The options menu is built inactive and only used to turn the weather on.
        menu.SET_WEATHER_ON();
        var sky = Sky();
        var w = Weather(sky);
        Frames(1);

        options.SET_RAIN_HIGH();
        int high = RainyRolls(w, sky, 60);
        options.SET_RAIN_LOW();
        int low = RainyRolls(w, sky, 60);
        // Across 60 rolls, the high option must rain more than twice as often as the low one, and
        // low must rain at least once.
        Assert.True(high > 2 * low && low > 0, $"rain in 60 rolls: high {high}, low {low}");

        var phone = Make<MOBILE_UI>(active: false);
        // The phone is switched on after the rolls, and its texts must match the clock and weather
        // at that moment.
        phone.gameObject.SetActive(true);
        Assert.Equal(TOD_Time.GAME_HOUR + " 00", phone.TIME.GetComponent<TextMeshPro>().text);
        Assert.Equal("+" + WEATHER_CONTROL.CURRENT_TEMPERATURE, phone.TEMPER.GetComponent<TextMeshPro>().text);
        Assert.InRange(WEATHER_CONTROL.CURRENT_TEMPERATURE, 10, 26);
        // The icon is chosen from the status: rain, then clouds, otherwise the sun.
        var icon = WEATHER_CONTROL.WEATHER_STATUS == "RAIN" ? phone.RAIN : WEATHER_CONTROL.WEATHER_STATUS == "CLOUDS" ? phone.CLOUD : phone.SUN;
        Assert.Same(icon, phone.WeatherIcon.GetComponent<SpriteRenderer>().sprite);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WeatherEffectsOff_RoofAndSnowMap_KeepTheRainOff_SkyStillStorms()
    {
        Random.InitState(5);
        GAME.RAIN_ = 2;
        var sky = Sky();
        var w = Weather(sky);
        Frames(1);
        // Rolls at most 30 times until it rains.
        for (int i = 0; i < 30 && WEATHER_CONTROL.WEATHER_STATUS != "RAIN"; i++) { TOD_Time.ADD_3HOUR = 1; Frames(2); }
        Assert.Equal("RAIN", WEATHER_CONTROL.WEATHER_STATUS);
        Assert.Equal(TOD_WeatherType.Storm, sky.GetComponent<TOD_Weather>().Weather);
        Assert.False(w.RAIN.activeSelf);                 // weather effects option off (0)

        GAME.WEATHER_EFFECTS = 1;
        Frames(1);
        // Turning weather effects on shows the rain from the next frame.
        Assert.True(w.RAIN.activeSelf);

        var roof = Make<hide_RAIN>();
        var cab = new GameObject("cab") { tag = "Player2" }.AddComponent<BoxCollider>();
        roof.gameObject.SendMessage("OnTriggerStay", cab);
        Frames(1);
        // A "Player2" collider under the roof hides the rain, and leaving restores it.
        Assert.False(w.RAIN.activeSelf);
        roof.gameObject.SendMessage("OnTriggerExit", cab);
        Frames(1);
        Assert.True(w.RAIN.activeSelf);

        MAP_CHANGER.CURRENT_MAP_SNOW = true;
        w.TEMPERATURE_CONTROL(true);
        w.CHANGE_TO_SNOW();
        Frames(1);
        // On the snow map the rain stays off and the temperature falls to -22..-6.
        Assert.False(w.RAIN.activeSelf);
        Assert.InRange(WEATHER_CONTROL.CURRENT_TEMPERATURE, -22, -6);
        var phone = Make<MOBILE_UI>();
        // A negative temperature is shown without the "+".
        Assert.Equal("" + WEATHER_CONTROL.CURRENT_TEMPERATURE, phone.TEMPER.GetComponent<TextMeshPro>().text);
    }

    [Fact]
    public void StreetLights_OnAtNight_FerryBringsTheDayAndTheSnowMapsCold()
    {
        PlayerPrefs.SetInt("CURRENT_TIME", 22);
        Weather(Sky());
        var lamp = Make<Street_light>(l => l.light.SetActive(false));
        GAME.CITIZENS = 1;
        var citizens = Make<CITIZEN_CONTROL>(c => c.OBJ.SetActive(false));
        Frames(2);
        Assert.True(lamp.light.activeSelf);
        // At hour 22 the lamp lights and citizens stay hidden, though GAME.CITIZENS is 1.
        Assert.False(citizens.OBJ.activeSelf);

        Make<PAROM_SERVICE>().TRAVEL();                  // 22 + 18 hours: 16 the next day
        // The frames give the ferry trip time to finish.
        Frames(1000);
        Assert.Equal(16, TOD_Time.GAME_HOUR);
        Assert.False(lamp.light.activeSelf);
        Assert.InRange(WEATHER_CONTROL.CURRENT_TEMPERATURE, -14, -6);   // snow map by day
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void Clock_StartsFromSavedHour_TowAddsThreeOnceAndWraps_RestRunsItFast()
    {
        Sky();
        Assert.Equal(12, TOD_Time.GAME_HOUR);            // no saved hour: the sky's own noon
        // Reset clears the scene before the saved hour is tried.
        Engine.Reset();

        PlayerPrefs.SetInt("CURRENT_TIME", 22);
        var sky = Sky();
        Assert.Equal(22, TOD_Time.GAME_HOUR);
        var radio = Engine.Build("RACIA", new[] { typeof(RACIA_), typeof(AudioSource) }).GetComponent<RACIA_>();
        radio.CALL_911();
        Frames(1);
        Assert.Equal(1, TOD_Time.GAME_HOUR);             // 22 + 3 wraps past midnight
        Assert.Equal(0, TOD_Time.ADD_3HOUR);
        Frames(30);
        // The jump flag is cleared after use, so the clock moves only once.
        Assert.Equal(1, TOD_Time.GAME_HOUR);             // applied once, not every frame

        MainCamera();
        GAME.SLEEP = 0.5f;
        var rest = Engine.Build("SLEEP", new[] { typeof(SLEEP_SERVICE), typeof(AudioSource) }).GetComponent<SLEEP_SERVICE>();
        rest.ZAPRAVKA();
        Frames(420);                                     // 50 energy steps, about 13 seconds
        Assert.Equal(1f, GAME.SLEEP);
        Assert.InRange(TOD_Time.GAME_HOUR, 4, 6);        // some 4 hours instead of 0.2 at the normal pace
        // The sky's own cycle hour follows the game clock.
        Assert.Equal(TOD_Time.GAME_HOUR, (int)sky.GetComponent<TOD_Sky>().Cycle.Hour);
        Assert.Empty(Engine.Errors);
    }
}
