/*
 * Fills a phone-style display with the game hour, the temperature and a weather icon, once when
 * the object is enabled and again every 300th frame while it stays enabled.
 */
using UnityEngine;
using TMPro;

public class MOBILE_UI : MonoBehaviour {
    public GameObject WeatherIcon;
    public Sprite CLOUD;
    public Sprite RAIN;
    public Sprite SUN;
    public GameObject TIME;
    public GameObject TEMPER;

    private void OnEnable () {
        TIME.GetComponent<TextMeshPro>().text=TOD_Time.GAME_HOUR + " 00";
        // Off the snow map a "+" is put before the value; on the snow map the value is printed as
        // it is.
        if(!MAP_CHANGER.CURRENT_MAP_SNOW) {TEMPER.GetComponent<TextMeshPro>().text="+"+WEATHER_CONTROL.CURRENT_TEMPERATURE;}
        else TEMPER.GetComponent<TextMeshPro>().text=""+WEATHER_CONTROL.CURRENT_TEMPERATURE;

        // Only the exact strings CLEAR, CLOUDS and RAIN change the icon; any other status keeps
        // the previous sprite.
        if (WEATHER_CONTROL.WEATHER_STATUS == "CLEAR") {WeatherIcon.GetComponent<SpriteRenderer>().sprite=SUN;}
        if (WEATHER_CONTROL.WEATHER_STATUS == "CLOUDS") {WeatherIcon.GetComponent<SpriteRenderer>().sprite=CLOUD;}
        if (WEATHER_CONTROL.WEATHER_STATUS == "RAIN") {WeatherIcon.GetComponent<SpriteRenderer>().sprite=RAIN;}
    }
    // Update is called once per frame
    void Update () {
            // Repeats the OnEnable refresh, so the hour, temperature and icon can lag up to 300
            // frames behind.
            if (Time.frameCount % 300 == 0) {
            TIME.GetComponent<TextMeshPro>().text=TOD_Time.GAME_HOUR + " 00";
            if(!MAP_CHANGER.CURRENT_MAP_SNOW) {TEMPER.GetComponent<TextMeshPro>().text="+"+WEATHER_CONTROL.CURRENT_TEMPERATURE;}
            else TEMPER.GetComponent<TextMeshPro>().text=""+WEATHER_CONTROL.CURRENT_TEMPERATURE;
            if (WEATHER_CONTROL.WEATHER_STATUS == "CLEAR") {WeatherIcon.GetComponent<SpriteRenderer>().sprite=SUN;}
            if (WEATHER_CONTROL.WEATHER_STATUS == "CLOUDS") {WeatherIcon.GetComponent<SpriteRenderer>().sprite=CLOUD;}
            if (WEATHER_CONTROL.WEATHER_STATUS == "RAIN") {WeatherIcon.GetComponent<SpriteRenderer>().sprite=RAIN;}
            }
    }
}
