/*
 * Breaks a street light when hit above speed 10: it adds a Rigidbody, launches it unless
 * GAME.KUZOV_SELECT is 2, switches off the light, plays a sound, adds patrol fines, spawns the
 * light's particle effect, turns off Street_light and removes this script.
 */
using UnityEngine;

public class DESTROY_3 : MonoBehaviour
{
    public AudioClip SOUND_EFFECT;
    float hg;
    int h;

    void OnTriggerEnter(Collider car2)
    {
        bool boolean_;
        boolean_ = true;
        // & binds tighter than |, so Player2 passes regardless of h and speed.
        if (car2.gameObject.tag == "Player2" | car2.gameObject.tag == "Player" & h == 0 & RCC_CarControllerV3.CAR_SPEED > 10)
        {
            h = 1;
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
            // Needs a Street_light on this object with its light set; the component is fetched
            // again for each use.
            gameObject.GetComponent<Street_light>().light.gameObject.SetActive(false);

            if (SOUND_EFFECT != null)
            {

                AudioSource.PlayClipAtPoint(SOUND_EFFECT, Camera.main.transform.position);

            }
            // boolean_ is always true; while SHOW_SHTRAF_UI is set no second in-view fine is
            // added.
            if (DPS_PATRUL.IN_VIEW_ZONE == boolean_ & !DPS_PATRUL.SHOW_SHTRAF_UI)
            {
                SHTRAF.OBJ_STRAF_ = SHTRAF.OBJ_STRAF_ + Random.Range(500, 1500);
                DPS_PATRUL.SHOW_SHTRAF_UI = true;
            }
            if (DPS_PATRUL.CHASE)
            {
                DPS_FALIED.OBJ_STRAF_ = DPS_FALIED.OBJ_STRAF_ + Random.Range(500, 1500);
            }

            // The offset is in world axes, so 9 up and 3 along world Z, not turned with the pole.
            GameObject pnc = Instantiate(gameObject.GetComponent<Street_light>().PARTICLE, transform.position + new Vector3(0f, 9f, 3f), transform.rotation);
            if (gameObject.GetComponent<Street_light>().enabled)
            {
                gameObject.GetComponent<Street_light>().enabled = false;
            }
            if (GAME.VIBRATE == 1) { IntenseVibration.Instance.Vibrate(100); }
            // Removes only this script; the pole keeps its Rigidbody.
            Destroy(this);
        }

    }
}
