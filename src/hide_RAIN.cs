/*
 * Sets the static HIDE_R to 1 while a Player2-tagged collider stays in this trigger during rain.
 * It clears it when that collider leaves, whatever the weather.
 */
using UnityEngine;

public class hide_RAIN : MonoBehaviour
{
    public GameObject RAIN;
    public static int HIDE_R;

    void OnTriggerStay(Collider car2)
    {
        if (car2.gameObject.tag == "Player2" & WEATHER_CONTROL.WEATHER_STATUS=="RAIN")
        {
            HIDE_R = 1;
        }
    }

    void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player2")
        {
            HIDE_R = 0;
        }
    }
}
