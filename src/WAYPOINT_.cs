/*
 * Deactivates this object on Awake when the saved WAYPOINT_ preference equals 1.
 */
using UnityEngine;

public class WAYPOINT_ : MonoBehaviour {

    void Awake() {
        if (PlayerPrefs.GetInt("WAYPOINT_") == 1f) {
            gameObject.SetActive(false);
        }
    }
   
}
