/*
 * Knocks a prop over when hit above speed 15: it adds a Rigidbody, launches it unless
 * GAME.KUZOV_SELECT is 2, adds a chase fine, plays a sound, spawns PARTICLE 9 units up and
 * vibrates, then removes this script.
 */
using UnityEngine;

public class DESTROY_4 : MonoBehaviour
{
    public AudioClip SOUND_EFFECT;
    public GameObject PARTICLE;
    float hg;
    int h;

    void OnTriggerEnter(Collider car2)
    {
        // & binds tighter than |, so Player2 passes regardless of h and speed.
        if (car2.gameObject.tag == "Player2" | car2.gameObject.tag == "Player" & h == 0 & RCC_CarControllerV3.CAR_SPEED > 15)
        {
            gameObject.layer = 10;

            gameObject.AddComponent<Rigidbody>();
            gameObject.GetComponent<Rigidbody>().mass = Random.Range(100f, 500f);
            gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
            gameObject.GetComponent<Rigidbody>().angularDrag = 2;
            // Upward push 4000 to 5999, and two independent X pushes of up to ±4999 each; with
            // GAME.KUZOV_SELECT at 2 only the mass changes, to 5.
            if (GAME.KUZOV_SELECT != 2)
            {
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * Random.Range(4000, 6000));
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.left * Random.Range(-5000, 5000));
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-5000, 5000));
            }
            else
            { gameObject.GetComponent<Rigidbody>().mass = 5; }
            h = 1;

            // No in-view fine here; only an active chase adds 1000 to 1499.
            if (DPS_PATRUL.CHASE)
            {
                DPS_FALIED.OBJ_STRAF_ = DPS_FALIED.OBJ_STRAF_ + Random.Range(1000, 1500);
            }
            if (SOUND_EFFECT != null)
            {

                AudioSource.PlayClipAtPoint(SOUND_EFFECT, Camera.main.transform.position);

            }
            // PARTICLE has to be assigned, since it is instantiated without a check.
            GameObject pnc = Instantiate(PARTICLE, transform.position + new Vector3(0f, 9f, 0f), transform.rotation);

            if (GAME.VIBRATE == 1) { IntenseVibration.Instance.Vibrate(100); }
            Destroy(this);
        }

    }
}
