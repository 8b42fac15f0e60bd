/*
 * Plays a DEATH animation when a Player-tagged car enters above speed 20: it cross-fades over 0.2
 * s, plays SND, turns off the object's own AudioSource, vibrates, adds a chase penalty to
 * DPS_FALIED.ANIMAL_, then disables the BoxCollider and this script.
 */
using UnityEngine;

public class DESTROY_CPW : MonoBehaviour
{
    public AnimationClip DEATH;
    public AudioClip SND;
    int h = 0;

    void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player" & RCC_CarControllerV3.CAR_SPEED > 20 & h == 0)
        {
            // Needs an Animation component that holds a clip named like DEATH.
            GetComponent<Animation>().CrossFade(DEATH.name, 0.2f);
            if (SND != null)
            {

                AudioSource.PlayClipAtPoint(SND, Camera.main.transform.position);

            }
            gameObject.GetComponent<AudioSource>().enabled = false;
            if (GAME.VIBRATE == 1) { IntenseVibration.Instance.Vibrate(100); }

            if (DPS_PATRUL.CHASE)
            {
                DPS_FALIED.ANIMAL_ = DPS_FALIED.ANIMAL_ + Random.Range(4000, 8000);
            }
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().isTrigger = false;
            // Destroy is deferred to the end of the frame, so h is still set; the disabled
            // collider already stops any re-entry.
            Destroy(this);
            h = 1;
        }
    }
}
