/*
 * Each frame locks this button while either race-start flag is set and unlocks it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class DISABLE_RACING : MonoBehaviour
{
    void Update()
    {
        if (RACING_TRACK_CONTROL.START_NOW | RACING_COMTROL.start_race)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else
        {
            gameObject.GetComponent<Button>().interactable = true;
        }
    }
}
