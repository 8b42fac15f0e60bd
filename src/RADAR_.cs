/*
 * Speed camera: a Player2-tagged collider that enters the trigger outside a mission at more than
 * RADAR_SPEED + 20 gets fined. The fine flashes the camera effect, plays a sound and opens the
 * fine window, at most once per radar through h.
 */
using UnityEngine;
using System;

public class RADAR_ : MonoBehaviour {
	public int RADAR_SPEED;
	int h;
	public GameObject CAM_EFFECT;
	public AudioClip SND_EFFECT;
	public GameObject SHTRAF_WINDOW;
	int rnd;
	void OnTriggerEnter (Collider Car) {
		if (Car.gameObject.tag == "Player2" && MISSION_MANAGER.IN_MISSION == false) {
			if (CAM_EFFECT == null) {
				CAM_EFFECT = GameObject.Find ("MainCamera/Pivot/RCCMainCamera/RADAR_EFFECT");
			}
			if (SHTRAF_WINDOW == null) {
				SHTRAF_WINDOW = GameObject.Find ("Canvas/EVENTS/CAM_SPEED_STRAF");
			}
			if (RCC_CarControllerV3.CAR_SPEED > RADAR_SPEED + 20 && h == 0) {
				if (GAME.ANTIRADAR_ == 1) {
					// With the antiradar, Range(0, 6) gives 0 to 5, so only a roll of 1 (a 1 in 6
					// chance) triggers the fine.
					rnd = UnityEngine.Random.Range (0, 6);
				} else {
					rnd = 1;
				}
				if (rnd == 1) {
					if (Social.localUser.authenticated) { 
						Social.ReportProgress ("ACHIEVEMENT_ID_PLACEHOLDER", 100, success => {
                        });
					}
					GAME.RADAR_SPEED = RADAR_SPEED;
					h = 1;
					CAM_EFFECT.SetActive (true);
					AudioSource.PlayClipAtPoint (SND_EFFECT, Camera.main.transform.position);
					if (SHTRAF_WINDOW.activeInHierarchy == false) {
						SHTRAF_WINDOW.SetActive (true);
					} else {
						SHTRAF_WINDOW.SetActive (false);
						SHTRAF_WINDOW.SetActive (true);
					}
				}
			}
		}
	}
}
