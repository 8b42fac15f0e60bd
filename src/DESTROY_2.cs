/*
 * Knocks a heavy prop loose when hit: it adds a 3000 to 5000 mass Rigidbody, pushes it up and
 * sideways, plays a sound and adds patrol fines, then after 40 seconds removes the Rigidbody and
 * this script so the prop stays where it settled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DESTROY_2 : MonoBehaviour
{
    public AudioClip SOUND_EFFECT;
    float hg;
    int h;


    /// <summary>
    /// Starts the 40-second cleanup; each accepted hit starts its own coroutine.
    /// </summary>
    public void STOT_PHYSIC()
    {
        StartCoroutine(STOT_PHYSIC_IE());
    }
    IEnumerator STOT_PHYSIC_IE()
    {
        yield return new WaitForSeconds(40);
        // Without the Rigidbody the prop no longer moves under physics.
        Destroy(GetComponent<Rigidbody>());
        Destroy(this);
    }


    void OnTriggerEnter(Collider car2)
    {

        bool boolean_;
        boolean_ = true;
        // & binds tighter than |, so Player2 passes regardless of h and speed, while Player needs
        // h at 0 and speed above 10.
        if (car2.gameObject.tag == "Player2" | car2.gameObject.tag == "Player" & h == 0 & RCC_CarControllerV3.CAR_SPEED > 10)
        {
            // Set at once, so later Player hits are ignored.
            h = 1;
            gameObject.layer = 10;

            gameObject.AddComponent<Rigidbody>();
            gameObject.GetComponent<Rigidbody>().mass = Random.Range(3000f, 5000f);

            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 300);
            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.left * Random.Range(-1000, 1000));
            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-1000, 1000));
            // The two upward pushes total 2300 units along Y, and both sideways calls act along X.
            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 2000);
            gameObject.GetComponent<Rigidbody>().angularDrag = Random.Range(3, 4);
            gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;

            if (SOUND_EFFECT != null)
            {

                AudioSource.PlayClipAtPoint(SOUND_EFFECT, Camera.main.transform.position);

            }



            // boolean_ is always true; SHOW_SHTRAF_UI keeps a second in-view fine from being added
            // while it is set.
            if (DPS_PATRUL.IN_VIEW_ZONE == boolean_ & !DPS_PATRUL.SHOW_SHTRAF_UI)
            {
                SHTRAF.OBJ_STRAF_ = SHTRAF.OBJ_STRAF_ + Random.Range(500, 2500);
                DPS_PATRUL.SHOW_SHTRAF_UI = true;
            }
            if (DPS_PATRUL.CHASE)
            {
                DPS_FALIED.OBJ_STRAF_ = DPS_FALIED.OBJ_STRAF_ + Random.Range(500, 2500);
            }
            STOT_PHYSIC();
            if (GAME.VIBRATE == 1) { IntenseVibration.Instance.Vibrate(100); }
        }

    }
}
