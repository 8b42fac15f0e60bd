// Stand-in for the car controller asset package (RCC_*), with the members this game added to it.
// No vehicle physics: speed, inputs and engine state are what the host or the game's scripts set;
// the controller publishes its speed in CAR_SPEED each frame as the game's scripts expect.
using System.Collections.Generic;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    /// <summary>The player's speed in km/h, as the controller last published it.</summary>
    public static float CAR_SPEED;
    /// <summary>Set by the game when a headlight is broken (1), read by the lights.</summary>
    public static int DESTROY_FARA;
    /// <summary>Seconds the controller holds the truck after a 911 tow.</summary>
    public static float _911_timer;

    public float speed;
    public bool engineRunning = true;
    public float gasInput, brakeInput, steerInput, handbrakeInput;
    public float engineTorque = 2000f;
    public float engineRPM;
    public float minEngineRPM = 800f;
    public float maxEngineRPM = 7000f;
    public float maxspeed = 220f;
    public int currentGear;
    public float gearShiftingDelay = 0.35f;
    public bool lowBeamHeadLightsOn, highBeamHeadLightsOn;

    /// <summary>Starts a stopped engine or stops a running one.</summary>
    public void KillOrStartEngine() => engineRunning = !engineRunning;

    void Update()
    {
        if (_911_timer > 0f) { _911_timer -= Time.deltaTime; speed = 0f; }
        if (!engineRunning) gasInput = 0f;
        engineRPM = engineRunning ? Mathf.Lerp(minEngineRPM, maxEngineRPM, Mathf.Clamp01(speed / Mathf.Max(maxspeed, 1f))) : 0f;
        CAR_SPEED = speed;
    }
}

public class RCC_Camera : MonoBehaviour
{
    /// <summary>Set to 1 by the game to ask the camera to switch its view; the camera clears it.</summary>
    public static int CHANGE_CAM;
    /// <summary>The current view: 0 behind the truck, 1 in the cab.</summary>
    public static int camera_mod;
    public static bool POLICE_SIREN;

    void Update()
    {
        if (CHANGE_CAM == 1) { CHANGE_CAM = 0; CHG(); }
    }

    /// <summary>Switches between the outside view and the cab view.</summary>
    public void CHG() => camera_mod = camera_mod == 1 ? 0 : 1;
}

public class RCC_Settings : ScriptableObject
{
    public enum ControllerType { Keyboard, Mobile, Custom = 5 }
    static RCC_Settings instanceValue;
    public static RCC_Settings Instance => instanceValue ??= new RCC_Settings();
    public static RCC_Settings instance => Instance;
    public ControllerType controllerType = ControllerType.Mobile;
    public bool useAutomaticGear = true;
    public float UIButtonSensitivity = 3f;
    public float gyroSensitivity = 2f;
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

public class RCC_AICarController : MonoBehaviour
{
    public static bool RACING_MODE;
}

public class RCC_AICarController_RACING : MonoBehaviour
{
    public float maximumSpeed = 100f;
    public GameObject WAYPOINTS;
}

public class RCC_Lights : MonoBehaviour
{
    /// <summary>Which broken-light sound the lights play next (set by the game).</summary>
    public static int play_destr;
}

public class RCC_MobileButtons : MonoBehaviour
{
    /// <summary>1 while the horn button is held.</summary>
    public static int GUDOK_PLAY;
}

public class RCC_UIController : MonoBehaviour { }
