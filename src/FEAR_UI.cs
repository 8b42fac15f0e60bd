/*
 * Fills the polosa bar while car speed is above 60 and drains it otherwise; a full bar sets
 * MISSION_CONTROL.COMPLETE_EP to 1 and disables this component.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
// UI for fear event
public class FEAR_UI : MonoBehaviour
{
    private float timer_fear;
    public Image polosa;
    public AudioClip scream;
    private int rnd;
    private void OnEnable()
    {
        polosa.fillAmount = timer_fear;
    }
    private void Update()
    {
        if (RCC_CarControllerV3.CAR_SPEED > 60)
        {
            // Each fast frame has a 1-in-60 chance of playing the scream.
            rnd = UnityEngine.Random.Range(0, 60);
            if (rnd == 1)
            {
                AudioSource.PlayClipAtPoint(scream, Camera.main.transform.position);
            }
            // Filling at 1/20 per second takes about 20 seconds above 60 to pass 0.99.
            timer_fear += Time.deltaTime / 20f;
            polosa.fillAmount = timer_fear;
            if (timer_fear > 0.99f)
            {
                MISSION_CONTROL.COMPLETE_EP = 1;
                base.enabled = false;
            }
        }
        else if (timer_fear > 0f)
        {
            polosa.fillAmount = timer_fear;
            // Draining at 1/50 per second, a full bar empties in about 50 seconds.
            timer_fear -= Time.deltaTime / 50f;
        }
    }
}
