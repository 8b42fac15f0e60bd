/*
 * Plays a three-second door sequence with the UI hidden. OnEnable hides the canvas and the
 * camera's GUILayer and restarts the Animator and AudioSource. Update restores the UI after three
 * seconds and deactivates the object, so the next activation plays it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class door_ : MonoBehaviour
{
    private float time;
    public Canvas canvass;

    void OnEnable()
    {
        canvass.enabled = false;
        Camera.main.GetComponent<GUILayer>().enabled = false;
        // Switching each component off then on restarts it every time the object is shown.
        gameObject.GetComponent<Animator>().enabled = false;
        gameObject.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<AudioSource>().enabled = false;
        gameObject.GetComponent<AudioSource>().enabled = true;
        // The timer resets here because the same object is reused for each door.
        time = 0;
    }

    void Update()
    {
        time = time + Time.deltaTime;
        
        if(time > 3)
        {
            Camera.main.GetComponent<GUILayer>().enabled = true;
            canvass.enabled = true;
            gameObject.GetComponent<AudioSource>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = false;
            gameObject.SetActive(false);

        }
    }
}
