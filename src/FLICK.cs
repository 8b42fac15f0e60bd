/*
 * Pulses the attached Light's intensity between about 0.1 and 2 at 3 units per second, with bal
 * marking the falling half.
 */
using UnityEngine;

public class FLICK : MonoBehaviour
{
    public float time;
    private bool bal;
    private void Update()
    {
        // Applied before this frame's step, so the light shows the previous value.
        base.gameObject.GetComponent<Light>().intensity = this.time;

        if (!bal)
        {
            this.time += Time.deltaTime * 3;
            {
                if (this.time > 2f)
                {
                    bal = true;
                }
            }
        }
        if (bal)
        {
            this.time -= Time.deltaTime * 3;
            {
                if (this.time < 0.1f)
                {
                    bal = false;
                }
            }
        }
    }
}
