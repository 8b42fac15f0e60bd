/*
 * Drives ten water splash emitters and one splash sound from the player car: all start off at
 * Awake, switch on in each stay call while a Player-tagged collider is inside and PLAYER moves
 * faster than 2, and switch off when it is slower than 2 or leaves.
 */
using UnityEngine;

public class DIRT_CONTROL : MonoBehaviour
{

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
    /// <summary>
    /// The car whose speed is read; the collider in the trigger only needs the Player tag, so the
    /// two need not be the same object.
    /// </summary>
    public GameObject PLAYER;


    void Awake()
    {

        // Each WATER_FX object must carry a ParticleEmitter, the legacy particle component, or
        // these calls fail.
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
        // Only WATER_FX1 needs an AudioSource; it carries the one splash sound.
        WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
    }
    void OnTriggerStay(Collider car2)
    {


        // Speed comes from PLAYER, not car2; at exactly 2 neither branch runs, so the effects keep
        // their last state.
        if (car2.gameObject.tag == "Player" & PLAYER.GetComponent<RCC_CarControllerV3>().speed > 2f)
        {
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
        }
        else if (car2.gameObject.tag == "Player" & PLAYER.GetComponent<RCC_CarControllerV3>().speed < 2f)
        {
            // Below 2 the car counts as stopped in the water, so the sound and every emitter go
            // off.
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
    /// <summary>
    /// Exit turns everything off whatever the speed, so effects don't keep running after the car
    /// leaves.
    /// </summary>
    void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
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
