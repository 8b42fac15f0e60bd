/*
 * Every 25th frame this script compares the player's local height with depth thresholds to set
 * WEATHER_CONTROL.WATER_LEVEL_ to 0, 1 or 2, using one pair of thresholds on the snow map and
 * another elsewhere, both lowered by VOZD. On the same frames it turns on ten particle emitters
 * and the first effect object's audio when the player is below -21 and faster than 6, and
 * publishes that state in IN_WATER1. The effects are turned off only when WATER_CONTROL.IN_WATER
 * and WATER_CONTROL2.IN_WATER2 are both false, or when the speed is below 6.
 */
using UnityEngine;

public class WATER_CONTROL1 : MonoBehaviour {
    public GameObject WATER_FX1;
    public GameObject WATER_FX2;
    public GameObject WATER_FX3;
    public GameObject WATER_FX4;
    public GameObject WATER_FX5;
    public GameObject WATER_FX6;
    public GameObject WATER_FX7;
    public GameObject WATER_FX8;
    public GameObject WATER_FX9;
    public GameObject WATER_FX10;
    public GameObject PLAYER;
    /// <summary>
    /// Static flag set by the height and speed check at the end of Update; the normal-map branch
    /// reads it to decide when to reset the water level.
    /// </summary>
    public static bool IN_WATER1;
    /// <summary>
    /// Depth offset subtracted from every water-level threshold, so a larger value makes the player
    /// go deeper before the level rises: with 0.7, level 1 starts below -22.1 and level 2 below
    /// -23.1.
    /// </summary>
    float VOZD;
    // Set when the snow map branch raised the water level, so it alone clears it again.
    bool SNOW_WATER;

    void OnEnable() {
        // GetInt returns 0 for a missing key, so without the saved upgrade the smaller offset 0.25
        // is used.
        if (PlayerPrefs.GetInt("UPG_ITEM5") == 1f) {
            VOZD = 0.7f;
        }

        else {
            VOZD = 0.25f;
        }
      
        // The static flag survives between instances, so it is cleared on every enable.
        IN_WATER1 = false;
        WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
    }

    void Update() {
        // All of the checks below run only on frames whose count is a multiple of 25.
        if (Time.frameCount % 25 == 0) {
            if (Time.frameCount % 25 == 0) {

                if (MAP_CHANGER.CURRENT_MAP_SNOW == false) {

                    // The two checks run in order, so a deeper position overwrites level 1 with 2:
                    // with VOZD 0.25, y = -22.0 gives 1 and y = -23.0 gives 2.
                    if (PLAYER.gameObject.transform.localPosition.y < (-21.4f - VOZD) & (PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning)) {
                        WEATHER_CONTROL.WATER_LEVEL_ = 1;
                    }
                    if (PLAYER.gameObject.transform.localPosition.y < (-22.4f - VOZD) & (PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning)) {
                        WEATHER_CONTROL.WATER_LEVEL_ = 2;
                    }

                    // The check at the end of Update runs after this one, so IN_WATER1 here still
                    // holds its value from the previous 25-frame tick.
                    if (PLAYER.gameObject.transform.localPosition.y > (-21.4f - VOZD) & IN_WATER1) {
                        WEATHER_CONTROL.WATER_LEVEL_ = 0;
                    }

                }
                else {
                    // With VOZD 0.25 the snow thresholds become 4.55 for level 1 and 3.75 for
                    // level 2.
                    if (PLAYER.gameObject.transform.localPosition.y < (4.8f - VOZD) & (PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning)) {
                        WEATHER_CONTROL.WATER_LEVEL_ = 1;
                        SNOW_WATER = true;
                    }
                    if (PLAYER.gameObject.transform.localPosition.y < (4f - VOZD) & (PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning)) {
                        WEATHER_CONTROL.WATER_LEVEL_ = 2;
                        SNOW_WATER = true;
                    }

                    if (PLAYER.gameObject.transform.localPosition.y > (4.8f - VOZD) & SNOW_WATER) {
                        WEATHER_CONTROL.WATER_LEVEL_ = 0;
                        SNOW_WATER = false;
                    }
                }
            }
            // This fixed -21 depth does not use VOZD and applies on both maps.
            if (PLAYER.gameObject.transform.localPosition.y < -21f & PLAYER.GetComponent<RCC_CarControllerV3>().speed > 6) {
                IN_WATER1 = true;
                WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = true;
                WATER_FX1.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX2.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX3.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX4.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX5.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX6.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX7.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX8.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX9.GetComponent<ParticleEmitter>().emit = true;
                WATER_FX10.GetComponent<ParticleEmitter>().emit = true;
            } else {
                IN_WATER1 = false;

                // If another controller still reports water and the speed is at least 6, the
                // emitters are left in their current state.
                if ((WATER_CONTROL.IN_WATER == false & WATER_CONTROL2.IN_WATER2 == false) || PLAYER.GetComponent<RCC_CarControllerV3>().speed < 6) {
                    WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
                    WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
                    WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
                }
                }
        }
    }
}
