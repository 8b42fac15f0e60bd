/*
 * Handles a water trigger: while the player's car is inside, it sets WEATHER_CONTROL.WATER_LEVEL_
 * to 0, 1 or 2 from the car's local height and engine state, and switches ten splash particle
 * emitters plus one sound by speed and height. OnEnable reads an upgrade flag into the height
 * margin VOZD and turns the effects off; leaving the trigger resets the level and the effects.
 */
using UnityEngine;

public class WATER_CONTROL : MonoBehaviour {
public GameObject WATER_FX1;
public GameObject WATER_FX2;
public GameObject WATER_FX3;
public GameObject WATER_FX4;
public GameObject WATER_FX5;
public GameObject WATER_FX6;
public GameObject WATER_FX7;
public GameObject WATER_FX8;
public GameObject WATER_FX9;
public GameObject WATER_FX10;
public GameObject PLAYER;

/// <summary>
/// Static, so it is shared by every WATER_CONTROL instance; true while the splash effects are on.
/// </summary>
public static bool IN_WATER;
/// <summary>
/// Margin subtracted from the height cut-offs: 0.7 with the UPG_ITEM5 upgrade, otherwise 0.25, so
/// an upgraded car can sit lower before the level rises.
/// </summary>
private float VOZD;


	void OnEnable () {

		if (PlayerPrefs.GetInt("UPG_ITEM5") == 1)
			VOZD = 0.7f;
		else
			VOZD = 0.25f;
		
		IN_WATER = false;
		WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
		WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
	}
	
	void OnTriggerExit(Collider car2) {
		if (car2.gameObject.tag == "Player") {

			WEATHER_CONTROL.WATER_LEVEL_ = 0;
			IN_WATER = false;
			WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
			WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
		}

	}
	

	
	void  OnTriggerStay(Collider car2) {


		if (car2.gameObject.tag == "Player"){
				// Level 1 is set first whenever the player is inside, and the checks below raise
				// it to 2 or clear it to 0. With VOZD 0.25 the cut-offs are 28.95 and 28.55, so y
				// 28.7 with the engine running stays 1; with VOZD 0.7 they are 28.5 and 28.1, and
				// y 28.7 is above 28.5, giving 0.
				WEATHER_CONTROL.WATER_LEVEL_ = 1;
if (PLAYER.gameObject.transform.localPosition.y < 29.2f-VOZD & PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning)
				WEATHER_CONTROL.WATER_LEVEL_ = 1;
				// Level 2 needs the engine running; a car with the engine off that is below the
				// cut-off stays at 1.
				if (PLAYER.gameObject.transform.localPosition.y < 28.8f-VOZD & PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning)
					WEATHER_CONTROL.WATER_LEVEL_ = 2;
				if (PLAYER.gameObject.transform.localPosition.y > 29.2f-VOZD)
					WEATHER_CONTROL.WATER_LEVEL_ = 0;}


		// Effects start only for the player below local height 32 and faster than speed 6.
		if (car2.gameObject.tag == "Player" & PLAYER.gameObject.transform.localPosition.y < 32f  & PLAYER.GetComponent<RCC_CarControllerV3>().speed > 6) {
			IN_WATER = true;
			WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = true;
			WATER_FX1.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX2.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX3.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX4.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX5.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX6.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX7.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX8.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX9.GetComponent<ParticleEmitter>().emit = true;
			WATER_FX10.GetComponent<ParticleEmitter>().emit = true;
		
		}	
		else if (car2.gameObject.tag == "Player" & PLAYER.gameObject.transform.localPosition.y > 32f & WATER_CONTROL1.IN_WATER1 == false |
			PLAYER.GetComponent<RCC_CarControllerV3>().speed < 6) {
			IN_WATER = false;
			WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
			WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
			WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
		}	
	}	

}
