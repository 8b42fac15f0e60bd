/*
 * Keeps the attached AudioSource unmuted only during game hours 6 to 18, setting this on Awake and
 * rechecking every 600th frame.
 */
using UnityEngine;

public class Audio_source_control : MonoBehaviour
{
    private void Awake()
    {
        if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
        {
            base.GetComponent<AudioSource>().mute = false;
            return;
        }
        base.GetComponent<AudioSource>().mute = true;
    }
    private void LateUpdate()
    {
        // Because the check runs once per 600 frames, the mute state can lag an hour change by up
        // to 600 frames.
        if (Time.frameCount % 600 == 0)
        {
            if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
            {
                base.GetComponent<AudioSource>().mute = false;
                return;
            }
            base.GetComponent<AudioSource>().mute = true;
        }
    }
}
