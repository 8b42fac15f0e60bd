/*
 * Drives a barrier or wash door from trigger contacts. While a Player2 collider stays inside and
 * the horn flag GUDOK_PLAY is 1, it plays the opening animation and sound; when a Player collider
 * leaves after an opening, it plays the closing ones. STATUS (0 closed, 1 open) gates both
 * directions, so each opening is paired with one closing. The static BARRIER_, shared by every
 * instance, is set to 1 while a visible non-exit barrier waits for the horn and is cleared when
 * the barrier opens or closes. Plain barriers use the legacy Animation with the OPEN and CLOSE
 * clips; wash doors use an Animator with named states.
 */
using UnityEngine;

public class BARRIER_CONTROL : MonoBehaviour
{
    private int STATUS;
    public AnimationClip CLOSE;
    public AnimationClip OPEN;
    public AudioClip SND_OPEN;
    public AudioClip SND_CLOSE;
    public static int BARRIER_;
    public bool IS_WASHDOOR_EXIT;
    public bool IS_WASHDOOR;
    public static bool visible;
    private void Start()
    {
        // Start runs for each instance and resets the shared static BARRIER_ to 0, clearing any
        // value left from earlier.
        BARRIER_CONTROL.BARRIER_ = 0;
        this.STATUS = 0;
    }
    private void OnTriggerStay(Collider car2)
    {
        if (car2.gameObject.tag == "Player2" && this.STATUS == 0)
        {
            if (!this.IS_WASHDOOR_EXIT && !this.IS_WASHDOOR_EXIT && BARRIER_CONTROL.visible)
            {
                BARRIER_CONTROL.BARRIER_ = 1;
            }
            // A horn sets STATUS to 1 only when the barrier or wash door actually opens.
            if (RCC_MobileButtons.GUDOK_PLAY == 1)
            {
                BARRIER_CONTROL.BARRIER_ = 0;
                if (!this.IS_WASHDOOR)
                {
                    this.STATUS = 1;
                    base.gameObject.GetComponent<Animation>().Play(this.OPEN.name);
                    if (this.SND_OPEN != null)
                    {
                        AudioSource.PlayClipAtPoint(this.SND_OPEN, Camera.main.transform.position);
                        return;
                    }
                }
                else
                {
                    if (this.IS_WASHDOOR_EXIT)
                    {
                        // An exit wash door opens only once AFTER_WASH is set; otherwise the horn
                        // does nothing here and STATUS stays 0.
                        if (WASH_CAM_TRIGGER.AFTER_WASH)
                        {
                            this.STATUS = 1;
                            base.GetComponent<Animator>().Play("OPEN2");
                            if (this.SND_OPEN != null)
                            {
                                AudioSource.PlayClipAtPoint(this.SND_OPEN, Camera.main.transform.position);
                                return;
                            }
                        }
                    }
                    else if (GAME.CARGO_MODE == 0 && !DPS_PATRUL.CHASE)
                    {
                        this.STATUS = 1;
                        if (this.SND_OPEN != null)
                        {
                            AudioSource.PlayClipAtPoint(this.SND_OPEN, Camera.main.transform.position);
                        }
                        base.GetComponent<Animator>().Play("OPEN");
                        return;
                    }
                }
            }
        }
    }
    private void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player" && this.STATUS == 1)
        {
            BARRIER_CONTROL.BARRIER_ = 0;
            this.STATUS = 0;
            if (this.SND_CLOSE != null)
            {
                AudioSource.PlayClipAtPoint(this.SND_CLOSE, Camera.main.transform.position);
            }
            if (!this.IS_WASHDOOR)
            {
                base.gameObject.GetComponent<Animation>().Play(this.CLOSE.name);
                return;
            }
            if (this.IS_WASHDOOR_EXIT)
            {
                // Clearing AFTER_WASH keeps the exit door from reopening on the horn until that
                // flag is set again.
                WASH_CAM_TRIGGER.AFTER_WASH = false;
                base.GetComponent<Animator>().Play("CLOSE2");
                if (this.SND_CLOSE != null)
                {
                    AudioSource.PlayClipAtPoint(this.SND_CLOSE, Camera.main.transform.position);
                    return;
                }
            }
            else
            {
                if (this.SND_CLOSE != null)
                {
                    AudioSource.PlayClipAtPoint(this.SND_CLOSE, Camera.main.transform.position);
                }
                base.GetComponent<Animator>().Play("CLOSE");
            }
        }
    }
}
