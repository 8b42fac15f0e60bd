/*
 * Draws a centred IMGUI test panel whose buttons drive the IntenseVibration singleton: fixed 50
 * and 200 ms vibrations, the same durations at each intensity from 0 to 9, a one-shot clock-tick
 * pattern, cancel and quit. The first press that touches Instance creates the vibrator object.
 */
using UnityEngine;

public class TestIntenseVibration : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// The controls are rebuilt on every OnGUI pass, and a button returns true in the pass that
    /// handles its click. The area is 400 pixels wide, starting at half the screen width minus 200.
    /// </summary>
    void OnGUI()
    {
        // Just some fugly buttons :|
        GUILayout.BeginArea(new Rect(Screen.width / 2f - 200f, 0, 400, Screen.height));

        // Show a bunch of vibrate buttons
        if (GUILayout.Button("Vibrate 50ms", GUILayout.MaxHeight(50)))
        {
            IntenseVibration.Instance.Vibrate(50);
        }

        if (GUILayout.Button("Vibrate 200ms", GUILayout.MaxHeight(50)))
        {
            IntenseVibration.Instance.Vibrate(200);
        }

        // Show a bunch of different intensity buttons
        for (int i = 0; i < 10; ++i)
        {
            // There is one row per intensity. i runs from 0 to 9, the range that Vibrate(ms,
            // intensity) accepts.
            GUILayout.BeginHorizontal();

            if (GUILayout.Button("Vibrate 50ms (Intensity: "+ i +")", GUILayout.MaxHeight(50)))
            {
                IntenseVibration.Instance.Vibrate(50, i);
            }

            if (GUILayout.Button("Vibrate 200ms (Intensity: " + i + ")", GUILayout.MaxHeight(50)))
            {
                IntenseVibration.Instance.Vibrate(200, i);
            }

            GUILayout.EndHorizontal();
        }

        GUILayout.Space(25);

        // Show a button that will run a pattern
        if (GUILayout.Button("Vibrate Pattern", GUILayout.MaxHeight(50)))
        {
            // Android reads the array as alternating off and on times, starting with a wait: eight
            // 100 ms pauses, each followed by a buzz. The fourth and fifth buzzes last 300 ms
            // instead of 100.
            long normalClockTickDurationVibrationMillis = 100;
            long tickingDoneDurationVibrationMillis = 300;
            long normalClockTickPauseMillis = 100;
            long[] vibrationPattern = { normalClockTickPauseMillis, normalClockTickDurationVibrationMillis,
              normalClockTickPauseMillis, normalClockTickDurationVibrationMillis,
              normalClockTickPauseMillis, normalClockTickDurationVibrationMillis,
              normalClockTickPauseMillis, tickingDoneDurationVibrationMillis,
              normalClockTickPauseMillis, tickingDoneDurationVibrationMillis,
              normalClockTickPauseMillis, normalClockTickDurationVibrationMillis,
              normalClockTickPauseMillis, normalClockTickDurationVibrationMillis,
              normalClockTickPauseMillis, normalClockTickDurationVibrationMillis };

            // A repeat value of -1 plays the pattern once.
            IntenseVibration.Instance.Vibrate(vibrationPattern, -1);
        }

        // Show a cancel button
        if (GUILayout.Button("Cancel", GUILayout.MaxHeight(50)))
        {
            IntenseVibration.Instance.Cancel();
        }

        GUILayout.Space(25);

        // Show an exit button
        if (GUILayout.Button("Exit", GUILayout.MaxHeight(50)))
        {
            Application.Quit();
        }

        GUILayout.EndArea();
    }
}
