/*
 * Knocks a prop over when hit above speed 15, like the other breakables, with an optional particle
 * 2 units up and higher fines of 1000 to 2499 both when seen and when chased.
 */
using UnityEngine;

public class DESTROY_6 : MonoBehaviour
{
    public GameObject PARTICLE;
    public AudioClip SOUND_EFFECT;
    float hg;
    int h;

    void OnTriggerEnter(Collider car2)
    {
        bool boolean_;
        boolean_ = true;
        // & binds tighter than |, so Player2 passes regardless of h and speed.
        if (car2.gameObject.tag == "Player2" | car2.gameObject.tag == "Player" & h == 0 & RCC_CarControllerV3.CAR_SPEED > 15)
        {
            gameObject.layer = 10;

            gameObject.AddComponent<Rigidbody>();
            gameObject.GetComponent<Rigidbody>().mass = Random.Range(100f, 500f);
            gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
            gameObject.GetComponent<Rigidbody>().angularDrag = 2;
            // With GAME.KUZOV_SELECT at 2 no launch is applied and the mass drops to 5.
            if (GAME.KUZOV_SELECT != 2)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * Random.Range(4000, 6000));
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.left * Random.Range(-5000, 5000));
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-5000, 5000));
            }
            else
            { gameObject.GetComponent<Rigidbody>().mass = 5; }
            h = 1;
            // A Unity object tests false when unset or destroyed, so PARTICLE may be left empty.
            if (PARTICLE)
            {
                GameObject pnc = Instantiate(PARTICLE, transform.position + new Vector3(0f, 2f, 0f), transform.rotation);
            }
            // boolean_ is always true; while SHOW_SHTRAF_UI is set no second in-view fine is
            // added.
            if (DPS_PATRUL.IN_VIEW_ZONE == boolean_ & !DPS_PATRUL.SHOW_SHTRAF_UI)
            {
                SHTRAF.OBJ_STRAF_ = SHTRAF.OBJ_STRAF_ + Random.Range(1000, 2500);
                DPS_PATRUL.SHOW_SHTRAF_UI = true;
            }
            if (DPS_PATRUL.CHASE)
            {
                DPS_FALIED.OBJ_STRAF_ = DPS_FALIED.OBJ_STRAF_ + Random.Range(1000, 2500);
            }
            if (SOUND_EFFECT != null)
            {

                AudioSource.PlayClipAtPoint(SOUND_EFFECT, Camera.main.transform.position);

            }
            if (GAME.VIBRATE == 1) { IntenseVibration.Instance.Vibrate(100); }
            // Removes only this script; the prop keeps its Rigidbody.
            Destroy(this);
        }

    }
}
