/*
 * Drives a clickable cabin device that acts as a fan or as a radar detector, chosen by the IS_FAN
 * and IS_ANTIRADAR flags. Releasing the mouse over the matching collider flips a private on/off
 * state, and LateUpdate applies that state to the device's parts on every frame. For the detector,
 * OnEnable also shows or hides the whole object according to GAME.ANTIRADAR_.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class INTERIER_CONTROL : MonoBehaviour
{
    public GameObject motor;
    public GameObject motor2;
    public GameObject button;
    private bool switch_;

    public GameObject antiradar;
    public GameObject antiradar_off;
    public GameObject antiradar_on;

    public bool IS_FAN;
    public bool IS_ANTIRADAR;

    RaycastHit hit;

    void OnEnable()
    {
        // Only the detector reacts here: ANTIRADAR_ 0 deactivates this object, 1 keeps it active,
        // and other values change nothing.
        if (GAME.ANTIRADAR_ == 0 & IS_ANTIRADAR)
        {
            gameObject.SetActive(false);
        }
        if (GAME.ANTIRADAR_ == 1 & IS_ANTIRADAR)
        {
            gameObject.SetActive(true);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        switch_ = false;
    }

    void LateUpdate()
    {
          // Toggles on release; the ray stops at the nearest collider, so anything in front of the
          // device takes the click.
          if (Input.GetMouseButtonUp(0))
          {
               Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                  if (Physics.Raycast(ray, out hit))
                  {
                       if (IS_ANTIRADAR && hit.collider.gameObject == antiradar)
                       {
                           switch_ = !switch_;
                       }

                       if (IS_FAN && hit.collider.gameObject == this.gameObject)
                       {
                           switch_ = !switch_;
                       }
                   }
            }

                // Applied every frame, not only on a click, so the parts always follow switch_;
                // the button's z is 0.04 when on and 0.05 when off.
                if (IS_FAN)
                {
                    if (switch_)
                    {
                        motor.GetComponent<rotate>().enabled = true;
                        motor2.GetComponent<Animator>().enabled = true;
                        button.transform.localPosition = new Vector3(0.0f, -0.08f, 0.04f);
                    }
                    else
                    {
                        motor.GetComponent<rotate>().enabled = false;
                        motor2.GetComponent<Animator>().enabled = false;
                        button.transform.localPosition = new Vector3(0.0f, -0.08f, 0.05f);
                     }
                }

                if (IS_ANTIRADAR)
                {
                    // When switch_ is true, antiradar_off is shown and antiradar_on hidden; when
                    // it is false, the reverse. Start leaves it false.
                    if (switch_)
                    { 
                      antiradar_off.SetActive(true);
                      antiradar_on.SetActive(false);
                    }
                   else
                   {
                      antiradar_on.SetActive(true);
                      antiradar_off.SetActive(false);
                    }
               }
    }

}
