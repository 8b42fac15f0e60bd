/*
 * Drives the wash-bay trigger zone: while the player's car is inside, the bay's marker sprites
 * turn translucent green, or vanish once the wash UI is open, and a stop-engine prompt appears
 * when the car has nearly stopped. STOP_ENGINE, called from that prompt, parks the car and opens
 * the wash UI; QUIT_ undoes this after the wash. The static V_WASH, shared by every instance,
 * keeps the prompt hidden from the stop until a collider exits.
 */
using UnityEngine;
using UnityEngine.UI;

public class WASH_SERVICE : MonoBehaviour {
public GameObject PLAYER;
public GameObject CAMERA;
public GameObject SPR1;
public GameObject SPR2;
public GameObject SPR3;
public GameObject player;
public static int V_WASH;
public GameObject UI_STOP_ENGINE;
public GameObject UI_CANVAS;
public Image BRAKE_BUTTON;
public GameObject ENGINE_RUN;
public GameObject WASH_UI;
/// <summary>
/// Copied into WASH_SERVICE_.WASH_CITY whenever the prompt shows, which picks that screen's camera
/// views and car placement.
/// </summary>
public bool WASH_CITY;



	public void STOP_ENGINE () {
		
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive(false);
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);
		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
		V_WASH =1;
		WASH_CAM_TRIGGER.CAM_WASH = false;
		WASH_UI.SetActive(true);
	}
	
/// <summary>
/// Frees the car body that WASH_SERVICE_.Update freezes, hands the camera back to RCC_Camera,
/// releases the handbrake and requests a save; V_WASH stays 1 here.
/// </summary>
public void QUIT_ () {
	
		PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		CAMERA.GetComponent<RCC_Camera>().enabled = true;
		WASH_CAM_TRIGGER.CAM_WASH = true;
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
		WASH_UI.SetActive(false);
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive(true);
}
	
	void OnTriggerStay(Collider car) {
		if (car.gameObject.tag == "Player") {
			if (DPS_PATRUL.CHASE) {
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);}
				else {
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,1,0,0.6f);}
				
			// Checked after the green colouring, so within the same physics step an open wash UI
			// hides the markers.
			if (WASH_UI.activeInHierarchy){
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,0,0,0f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,0,0,0f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,0,0,0f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color(0,0,0,0f);
			}
				
			// Single & evaluates every operand; e.g. a car at speed 0.5 with its engine on, V_WASH
			// 0 and no chase gets the prompt, and any other case hides it each step.
			if (player.GetComponent<RCC_CarControllerV3> ().speed < 1f & player.GetComponent<RCC_CarControllerV3> ().engineRunning & V_WASH == 0 & !DPS_PATRUL.CHASE) {
					UI_STOP_ENGINE.SetActive (true);
					if (WASH_CITY) {
						WASH_SERVICE_.WASH_CITY = true;
					} else {
						WASH_SERVICE_.WASH_CITY = false;
					}
				} else {
					UI_STOP_ENGINE.SetActive(false);}
	}
	
	}
	
		void OnTriggerExit(Collider car){
			
			// Cleared before the tag test, so any collider leaving the zone re-arms the prompt.
			V_WASH = 0;
		if (car.gameObject.tag == "Player") {
			SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color(255,255,255,0.9f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color(255,255,255,0.9f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color(255,255,255,0.9f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color(255,255,255,0.9f);
			UI_STOP_ENGINE.SetActive(false);
		}
	}
}
