/*
 * Points a fuel gauge from GAME.BENZIN_CURRENT on enable, on start and every 200th frame, with one
 * scale for a single tank and another when GAME.BENZIN_DOUBLEBAK is nonzero.
 */
using UnityEngine;

public class DASH3 : MonoBehaviour
{

    void OnEnable()
    {
        // Single tank: Z = 410 - fuel/1.8, so 90 fuel gives 360; double tank: Z = 55 - fuel/3.2,
        // so 160 fuel gives 5.
        if (GAME.BENZIN_DOUBLEBAK == 0)
        { gameObject.transform.localRotation = Quaternion.Euler(3, 179, -GAME.BENZIN_CURRENT / 1.8f + 410); }
        else
        { gameObject.transform.localRotation = Quaternion.Euler(3, 179, -GAME.BENZIN_CURRENT / 3.2f + 55); }
    }
    void Start()
    {
        if (GAME.BENZIN_DOUBLEBAK == 0)
        { gameObject.transform.localRotation = Quaternion.Euler(3, 179, -GAME.BENZIN_CURRENT / 1.8f + 410); }
        else
        { gameObject.transform.localRotation = Quaternion.Euler(3, 179, -GAME.BENZIN_CURRENT / 3.2f + 55); }
    }
    void Update()
    {
        // Polled rarely, so the needle can lag a fuel change by up to 200 frames.
        if (Time.frameCount % 200 == 0)
        {
            if (GAME.BENZIN_DOUBLEBAK == 0)
            { gameObject.transform.localRotation = Quaternion.Euler(3, 179, -GAME.BENZIN_CURRENT / 1.8f + 410); }
            else
            { gameObject.transform.localRotation = Quaternion.Euler(3, 179, -GAME.BENZIN_CURRENT / 3.2f + 55); }
        }
    }
}
