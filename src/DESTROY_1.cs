/*
 * Turns a static prop into a loose physics object when hit: it adds a Rigidbody with random mass
 * and a speed-scaled sideways push, plays a sound, optionally spawns foam or flags parking damage,
 * adds fines when a patrol sees or chases, vibrates, then removes this component.
 */
using UnityEngine;

public class DESTROY_1 : MonoBehaviour
{
    public AudioClip SOUND_EFFECT;
    int rnd_snd;
    float hg;
    int h;

    public bool PARKING_MODE;
    public bool TRAFFIC_MODE;
    public GameObject FOAM;
    void OnTriggerEnter(Collider car2)
    {
        bool boolean_;
        boolean_ = true;
        // & binds tighter than |, so a Player2 collider passes regardless of h and speed, while
        // Player needs h at 0 and speed above 5.
        if (car2.gameObject.tag == "Player2" | car2.gameObject.tag == "Player" & h == 0 & RCC_CarControllerV3.CAR_SPEED > 5)
        {
            gameObject.layer = 10;


            // h is set only here, so without a clip it stays 0.
            if (SOUND_EFFECT != null & h == 0)
            {
                h = 1;
                AudioSource.PlayClipAtPoint(SOUND_EFFECT, Camera.main.transform.position);

            }
            if (TRAFFIC_MODE) { GameObject pnc = Instantiate(FOAM, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), transform.rotation); }
            if (PARKING_MODE) { PARING_MANAGER.DAMAGE = true; }

            gameObject.AddComponent<Rigidbody>();
            gameObject.GetComponent<Rigidbody>().mass = Random.Range(30f, 50f);
            gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;

            // With GAME.KUZOV_SELECT at 2 no push is applied and the mass drops to 5.
            if (GAME.KUZOV_SELECT != 2)
            {
                // Both forces act along X with independent random signs; at speed 27 each is at
                // most 2000 units.
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.left * Random.Range(-2000, 2000) * RCC_CarControllerV3.CAR_SPEED / 27);
                gameObject.GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-2000, 2000) * RCC_CarControllerV3.CAR_SPEED / 27);
            }
            else
            { gameObject.GetComponent<Rigidbody>().mass = 5; }
            // boolean_ is always true, so this tests IN_VIEW_ZONE; while SHOW_SHTRAF_UI is set no
            // second fine is added here.
            if (DPS_PATRUL.IN_VIEW_ZONE == boolean_ & !DPS_PATRUL.SHOW_SHTRAF_UI)
            {
                SHTRAF.OBJ_STRAF_ = SHTRAF.OBJ_STRAF_ + Random.Range(500, 1500);
                DPS_PATRUL.SHOW_SHTRAF_UI = true;
            }
            if (DPS_PATRUL.CHASE)
            {
                DPS_FALIED.OBJ_STRAF_ = DPS_FALIED.OBJ_STRAF_ + Random.Range(500, 1500);
            }
            if (GAME.VIBRATE == 1) { IntenseVibration.Instance.Vibrate(100); }
            // Removes only this script; the prop keeps its new Rigidbody and goes on moving.
            Destroy(this);
        }

    }
}
