/*
 * Toggles the static SWITCH from a joystick button and, every frame, shows either DVORN_LEFT and
 * DVORN_RIGHT with their Animators and this object's AudioSource running, or the alternate pair
 * DVORN_LEFT1 and DVORN_RIGHT1 with those stopped. When the car's engine is off, the switch and
 * both headlight beams are forced off.
 */
using UnityEngine;

public class Dvorniki : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one value, and each Awake resets it to false.
    /// </summary>
    public static bool SWITCH;
    private float timer;
    private int stop_time;

    public GameObject DVORN_LEFT;
    public GameObject DVORN_RIGHT;
    public GameObject DVORN_LEFT1;
    public GameObject DVORN_RIGHT1;

    private void Awake()
    {
        Dvorniki.SWITCH = false;
        base.gameObject.GetComponent<AudioSource>().enabled = false;
    }
    private void Update()
    {
        // GetButtonUp is true only on the release frame, so one press flips the state once;
        // presses count only when GAME.JOYSTICK_ENABLE is 1.
        if (GAME.JOYSTICK_ENABLE == 1 && Input.GetButtonUp("DVORNIKI_JOYSTICK"))
        {
            Debug.Log(Dvorniki.SWITCH);
            Dvorniki.SWITCH = !Dvorniki.SWITCH;
        }
        // Runs after the toggle, so a stopped engine cancels a press made in the same frame.
        if (!base.gameObject.GetComponent<RCC_CarControllerV3>().engineRunning)
        {
            Dvorniki.SWITCH = false;
            base.gameObject.GetComponent<RCC_CarControllerV3>().lowBeamHeadLightsOn = false;
            base.gameObject.GetComponent<RCC_CarControllerV3>().highBeamHeadLightsOn = false;
        }
        // The chosen state is reapplied every frame rather than only when it changes.
        if (Dvorniki.SWITCH)
        {
            base.gameObject.GetComponent<AudioSource>().enabled = true;
            DVORN_LEFT1.SetActive(false);
            DVORN_RIGHT1.SetActive(false);
            DVORN_LEFT.SetActive(true);
            DVORN_RIGHT.SetActive(true);
            DVORN_LEFT.GetComponent<Animator>().enabled = true;
            DVORN_RIGHT.GetComponent<Animator>().enabled = true;
        }
        else if (!Dvorniki.SWITCH)
        {
            base.gameObject.GetComponent<AudioSource>().enabled = false;
            DVORN_LEFT.SetActive(false);
            DVORN_RIGHT.SetActive(false);
            DVORN_LEFT1.SetActive(true);
            DVORN_RIGHT1.SetActive(true);
            DVORN_LEFT.GetComponent<Animator>().enabled = false;
            DVORN_RIGHT.GetComponent<Animator>().enabled = false;
        }
    }

}
