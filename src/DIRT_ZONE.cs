/*
 * Keeps the static GRAZZ true while a Player-tagged collider stays in this zone; Start and exit
 * clear it.
 */
using UnityEngine;

public class DIRT_ZONE : MonoBehaviour
{
    /// <summary>
    /// Shared by every zone, so leaving one clears it even while the car is inside another.
    /// </summary>
    public static bool GRAZZ;

    void Start()
    {
        GRAZZ = false;
    }

    void OnTriggerStay(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            GRAZZ = true;
        }
    }
    void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            GRAZZ = false;
        }
    }
}
