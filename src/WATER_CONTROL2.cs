/*
 * Drives eight particle emitters and the first effect object's audio from a trigger volume. Each
 * physics step that a collider tagged Player stays inside while PLAYER moves faster than 6, the
 * effects turn on and the static IN_WATER2 flag is set. Leaving the trigger clears the flag and
 * turns everything off, and Awake starts from that off state.
 */
using UnityEngine;

public class WATER_CONTROL2 : MonoBehaviour {
    public GameObject WATER_FX1;
    public GameObject WATER_FX2;
    public GameObject WATER_FX3;
    public GameObject WATER_FX4;
    public GameObject WATER_FX5;
    public GameObject WATER_FX6;
    public GameObject WATER_FX7;
    public GameObject WATER_FX8;
    public GameObject PLAYER;
    /// <summary>
    /// Static flag that WATER_CONTROL1 reads before turning off its own effects.
    /// </summary>
    public static bool IN_WATER2;

    void Awake() {
        IN_WATER2 = false;
        WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
    }

    /// <summary>
    /// Speed comes from the PLAYER field rather than from the colliding object. Dropping to 6 or
    /// below while inside changes nothing, so the effects keep running until the exit.
    /// </summary>
    void OnTriggerStay(Collider car2) {
        if (car2.gameObject.tag == "Player" & PLAYER.GetComponent<RCC_CarControllerV3>().speed > 6) {
            IN_WATER2 = true;
            WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = true;
            WATER_FX1.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX2.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX3.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX4.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX5.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX6.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX7.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX8.GetComponent<ParticleEmitter>().emit = true;
        }
    }
  

    /// <summary>
    /// Runs for a Player-tagged collider at any speed, so the effects always stop on exit.
    /// </summary>
    void OnTriggerExit(Collider car2) {
        if (car2.gameObject.tag == "Player") {
            IN_WATER2 = false;
            WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
            WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
        }
    }
   
}
