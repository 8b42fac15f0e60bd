/*
 * Flashes a light that starts at intensity 2 each time the object is enabled and fades it out,
 * deactivating the object once it dims or once ON_BUT is no longer active in the hierarchy.
 */
using UnityEngine;

public class ANTIRADAR_LIGHT : MonoBehaviour
{
    private float intens;
    public GameObject ON_BUT;
    private void OnEnable()
    {
        this.intens = 2f;
        ((Behaviour)base.gameObject.GetComponent<AudioSource>()).enabled = false;
        ((Behaviour)base.gameObject.GetComponent<AudioSource>()).enabled = true;
    }
    private void Update()
    {
        if (!this.ON_BUT.activeInHierarchy)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.GetComponent<Light>().intensity = this.intens;
        if (this.intens > 0f)
        {
            // At 10 units per second, the fade from 2 to below 0.2 takes about 0.18 seconds.
            this.intens -= Time.deltaTime * 10f;
            if (this.intens < 0.2f)
            {
                base.gameObject.SetActive(false);
            }
        }
    }
}
