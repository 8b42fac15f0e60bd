/*
 * When the car is enabled, sets its engine torque from the saved engine upgrade level and rolls a
 * random top speed. Levels 0 to 4 each pick torque from a 3000-wide band that starts 1000 higher
 * per level. For example, level 2 gives 8000–10999. A missing key reads as 0 and so uses the level
 * 0 band. Any other level leaves the torque unchanged.
 */
using UnityEngine;

public class add_torque : MonoBehaviour {

    void OnEnable()
    {
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 0)
        {
            gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(6000, 9000);
        }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 1)
        {
            gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(7000, 10000);
        }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 2)
        {
            gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(8000, 11000);
        }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 3)
        {
            gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(9000, 12000);
        }
        if (PlayerPrefs.GetInt("ENGINE_LEVEL") == 4)
        {
            gameObject.GetComponent<RCC_CarControllerV3>().engineTorque = UnityEngine.Random.Range(10000, 13000);
        }
        // Integer Random.Range excludes the upper bound, so maxspeed is 45 to 52.
        gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = UnityEngine.Random.Range(45, 53);
    }

 }
