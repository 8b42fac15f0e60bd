/*
 * Shows a popup message for six seconds after it is enabled, optionally playing a sound and
 * restarting its Animator, then deactivates itself. Each frame, save/load flags, UI blur, or the
 * low-fuel and sleep warnings can cut the countdown short. On hiding, SHOW_TIME is set to 5, but
 * OnEnable resets it to 6 before the next showing.
 */
using UnityEngine;

public class AUTO_HIDE_MSG : MonoBehaviour
{
    private float SHOW_TIME;
    public GameObject BENZ_LOW;
    public AudioClip POPUP_SND;
    public GameObject SLEEP_LOW;
    public bool is_PASSENGER_WINDOW;
    public bool SAVE;
    public bool LOAD;
    public bool LEVEL_UP_UI;
    public bool LICE;
    public GameObject LEVEL_UP_UI_;
    private void OnEnable()
    {
        if (this.POPUP_SND != null)
        {
            AudioSource.PlayClipAtPoint(this.POPUP_SND, Camera.main.transform.position);
        }
        if (this.LEVEL_UP_UI)
        {
            if (GAME.PLAYER_LEVEL < 16)
            {
                this.LEVEL_UP_UI_.SetActive(true);
            }
            else
            {
                this.LEVEL_UP_UI_.SetActive(false);
            }
        }
        this.SHOW_TIME = 6f;
        if (base.gameObject.GetComponent<Animator>())
        {
            ((Behaviour)base.gameObject.GetComponent<Animator>()).enabled = false;
            ((Behaviour)base.gameObject.GetComponent<Animator>()).enabled = true;
        }
    }
    private void Update()
    {
        if (this.SHOW_TIME > 0f)
        {
            if (this.LOAD & this.SAVE & !this.LICE & !this.LEVEL_UP_UI)
            {
                this.SHOW_TIME = 0f;
            }
            if (GAME.BLUR_UI & !this.LICE & !this.LEVEL_UP_UI)
            {
                this.SHOW_TIME = 5f;
                base.gameObject.SetActive(false);
            }
            // A message that is not the passenger window ends at once while BENZ_LOW is active, or
            // while SLEEP_LOW is active and this is not a save message.
            if (!this.is_PASSENGER_WINDOW && (this.BENZ_LOW.activeInHierarchy || (this.SLEEP_LOW.activeInHierarchy & !this.SAVE)))
            {
                this.SHOW_TIME = 0f;
            }
            this.SHOW_TIME -= Time.deltaTime;
            // Forced zeroes drop to about minus deltaTime after the subtraction, so they always
            // fall below this threshold and hide the message in the same frame.
            if (this.SHOW_TIME < 0.1f)
            {
                if (base.gameObject.GetComponent<Animator>())
                {
                    ((Behaviour)base.gameObject.GetComponent<Animator>()).enabled = false;
                }
                base.gameObject.SetActive(false);
                this.SHOW_TIME = 5f;
            }
        }
    }
}
