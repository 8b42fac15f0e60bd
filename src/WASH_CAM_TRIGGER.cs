/*
 * Trigger volume that shows the interior object and raises two static flags while the player's car
 * is inside; leaving clears only CAM_WASH, so AFTER_WASH stays set.
 */
using UnityEngine;

public class WASH_CAM_TRIGGER : MonoBehaviour {
	public GameObject INTERIER;
	public static bool AFTER_WASH;
	public static bool CAM_WASH;

	void OnTriggerEnter(Collider car2){
		if (car2.gameObject.tag == "Player") {
			INTERIER.SetActive(true);
			CAM_WASH = true;
			AFTER_WASH = true;
		}
	}
	
	void OnTriggerExit(Collider car2){
		if (car2.gameObject.tag == "Player") {
			INTERIER.SetActive(false);
			CAM_WASH = false;
		}
	}
}
