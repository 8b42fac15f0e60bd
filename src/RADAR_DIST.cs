/*
 * While a speeding Player2 car stays in the trigger, a timer grows faster the closer the radar is
 * to the main camera. The antiradar light comes on each time the timer passes 0.5.
 */
using UnityEngine;

public class RADAR_DIST : MonoBehaviour {

	float dist;
	public GameObject RADAR_LIGHT;
	float timer = 0;
	public int RADAR_SPEED;
    void OnEnable(){
    	if (RADAR_LIGHT == null){
    		RADAR_LIGHT = GameObject.Find ("ZIL130_MAIN/ANTIRADAR/LIGHT");
    	}
		timer =0;
	}

	void OnTriggerStay(Collider car2){
		if (car2.gameObject.tag == "Player2") {
			if (RCC_CarControllerV3.CAR_SPEED > RADAR_SPEED) {

				if (Time.frameCount % 10 == 0) {
					dist = Vector3.Distance (this.gameObject.transform.position, Camera.main.transform.position);
				}
				if (dist < 200) {
					// At distance 100 both additions together give deltaTime × 0.2 per frame, so
					// the light fires about every 2.5 s.
					timer += Time.deltaTime / dist * 5;
				}
				if (dist < 180 && RCC_CarControllerV3.CAR_SPEED > RADAR_SPEED + 20) {
					GAME.RADAR_ALERT = true;
				}
				if (dist < 170) {
					timer += Time.deltaTime / dist * 15;
				} else {
					GAME.RADAR_ALERT = false;
				}

			}else{
				GAME.RADAR_ALERT = false;
			}
			if (timer > 0.5f) {
				if (RADAR_LIGHT != null)
					RADAR_LIGHT.SetActive(true);
                
					timer = 0;
				
			}

		}


	}
	void OnTriggerExit(Collider car2){
		if (car2.gameObject.tag == "Player") {
			GAME.RADAR_ALERT = false;
		}
	}
}
