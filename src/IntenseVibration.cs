using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Wraps the Android Vibrator service; one instance is created lazily by Instance and shared
/// through static fields.
/// </summary>
public class IntenseVibration : MonoBehaviour
{
    private static IntenseVibration mInstance = null;
    private static AndroidJavaObject mJVibrator;

    private float mVibrateTimeLeft;
    private List<long[]> mPatterns = new List<long[]>();

    public static IntenseVibration Instance
    {
        get
        {
            // The first access builds a new GameObject carrying this component; its Awake runs at
            // once, so the Java vibrator and the patterns are ready for the caller's first call.
            if (mInstance == null)
            {
                mInstance = new GameObject("IntenseVibrationObject").AddComponent<IntenseVibration>();
            }
            return mInstance;
        }
    }

    private void Init()
    {       
        // Get the default Vibrator service for the Context
        using (AndroidJavaClass jUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (AndroidJavaObject jCurrentActivity = jUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
        {
            // Every vibrate and cancel call goes through this object.
            mJVibrator = jCurrentActivity.Call<AndroidJavaObject>("getSystemService", "vibrator");                   
        }
    }

    /// <summary>
    /// Determine whether the device can vibrate
    /// </summary>
    /// <returns></returns>
    public bool HasVibrator()
    {
        return mJVibrator.Call<bool>("hasVibrator"); // Returns True if Vibrator Object can Vibrate, False if can't
    }

    /// <summary>
    /// Vibrate for a given amount of milliseconds
    /// </summary>
    /// <param name="milliseconds">The number of milliseconds to vibrate</param>
    public void Vibrate(long milliseconds)
    {
        // Cancelling first also zeroes the timer, so a plain timed vibration is never cut short by
        // Update.
        Cancel(); // Cancel any existing vibration

        mJVibrator.Call("vibrate", milliseconds);
    }

    /// <summary>
    /// Vibrates in a pattern
    /// </summary>
    /// <param name="pattern">the array of vibration patterns</param>
    /// <param name="repeat">-1 = no repeat, anything else specifies repeat data</param>
    public void Vibrate(long[] pattern, int repeat)
    {
        Cancel(); // Cancel any existing vibration

        mJVibrator.Call("vibrate", pattern, repeat);
    }

    /// <summary>
    /// Vibrates for a given number of milliseconds at a given intensity level (over Obsoleted Unity vibrate)
    /// </summary>
    /// <param name="milliseconds">The number of milliseconds to vibrate for</param>
    /// <param name="intensity">The intensity level to vibrate at.  Valid value can be from between 0 (lowest) and 9 (highest).  Any other values are invalid and will be ignored</param>
    public void Vibrate(long milliseconds, int intensity)
    {
        if (intensity >= 0 && intensity < 10)
        {
            // Repeat index 0 loops the pattern until Update cancels it, so the duration comes only
            // from the timer below. Example: intensity 9 uses the tenth pattern, 0 ms off and 50
            // ms on, which is solid vibration.
            Vibrate(mPatterns[intensity], 0);
            // Example: 200 ms becomes 0.2 s, counted down per frame in Update.
            mVibrateTimeLeft = (float)milliseconds / 1000;
        }
    }

    /// <summary>
    /// Cancels any existing vibrations
    /// </summary>
    public void Cancel()
    {
        // Zeroing the timer stops Update from cancelling a later vibration a second time.
        mVibrateTimeLeft = 0;
        mJVibrator.Call("cancel");
    }

    void Awake()
    {       
        Init(); // Initialize Vibrator

        // Create all 10 vibration patterns
        // Only 10 levels of intensity are supported because when using the Obsolete way of vibrating from unity, static vibration
        // is limited to a value ranging from 0 to 255.
        for (int intensity = 1; intensity <= 10; ++intensity)
        {
            // Each pattern is off then on, in milliseconds. Example: intensity 1 gives 9 off and 5
            // on, and intensity 10 gives 0 off and 50 on, so higher levels are on for longer and
            // off for less time.
            mPatterns.Add(new long[] { 10 - intensity, intensity * 5 });
        }
    }

    void Update()
    {
        // Cancel runs one frame after the timer goes below zero, so the real length overshoots by
        // up to one frame.
        if (mVibrateTimeLeft < 0)
        {
            Cancel();
        }

        if (mVibrateTimeLeft > 0)
        {
            mVibrateTimeLeft -= Time.deltaTime;
        }
    }
}
