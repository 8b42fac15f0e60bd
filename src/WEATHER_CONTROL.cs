using UnityEngine;

// TEMPORARY skeleton: being written (issue 4).
public class WEATHER_CONTROL : MonoBehaviour
{
    public static string WEATHER_STATUS = "CLEAR";
    public static float CURRENT_TEMPERATURE;
    public static int IN_OFFROAD;
    public static int WATER_LEVEL_;
    public static bool CHANGE_TYPE_RUST;
    public void TEMPERATURE_CONTROL(bool b) { }
    public void CHANGE_TO_SNOW() { }
    public void CHANGE_TO_SUMMER() { }
}
