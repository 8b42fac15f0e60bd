/*
 * Tosses a light prop when hit above speed 5: it adds a 40 mass Rigidbody with small random pushes
 * unless GAME.KUZOV_SELECT is 2, adds a chase fine, plays a sound, vibrates and removes this
 * script.
 */
using UnityEngine;

public class DESTROY_5 : MonoBehaviour
{
    public AudioClip SOUND_EFFECT;
    float hg;
    int h;

    void OnTriggerEnter(Collider car2)
    {
        // & binds tighter than |, so Player2 passes regardless of h and speed.
        if (car2.gameObject.tag == "Player2" | car2.gameObject.tag == "Player" & h == 0 & RCC_CarControllerV3.CAR_SPEED > 5)
        {
            gameObject.layer = 10;

            gameObject.AddComponent<Rigidbody>();
            gameObject.GetComponent<Rigidbody>().mass = 40;
            gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
            gameObject.GetComponent<Rigidbody>().angularDrag = 0.05f;
            if (GAME.KUZOV_SELECT != 2)
            {
                // Pushes of 50 to 99 up and up to ±69 for each X call give only a small toss.
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * Random.Range(50, 100));
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.left * Random.Range(-70, 70));
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-70, 70));
            }
            else
            { gameObject.GetComponent<Rigidbody>().mass = 5; }
            h = 1;

            if (DPS_PATRUL.CHASE)
            {
                // Only a chase adds a fine here, 500 to 999; there is no in-view fine.
                DPS_FALIED.OBJ_STRAF_ = DPS_FALIED.OBJ_STRAF_ + Random.Range(500, 1000);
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
