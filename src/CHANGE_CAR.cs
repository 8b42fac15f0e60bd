/*
 * Wrecks this car once when the player's vehicle hits its trigger fast enough: it adds to
 * MISSION_CONTROL.DESTROYED_CARS, swaps NORMAL_CAR for DAMAGED_CAR, destroys WAY, plays
 * SOUND_EFFECT and spawns FOAM one unit above the car.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class CHANGE_CAR : MonoBehaviour {
	public AudioClip SOUND_EFFECT;
	public GameObject FOAM;
	public GameObject NORMAL_CAR;
	public GameObject DAMAGED_CAR;
	public GameObject WAY;
	private int h = 0;

	void OnTriggerEnter (Collider car2)
	{
		// Either collider of the truck wrecks the car, only above speed 30 and only once (h).
		if ((car2.gameObject.tag == "Player2" || car2.gameObject.tag == "Player") & RCC_CarControllerV3.CAR_SPEED > 30 & h == 0 )
		{
			MISSION_CONTROL.DESTROYED_CARS ++;
			NORMAL_CAR.SetActive(false);
			DAMAGED_CAR.SetActive(true);
			Destroy(WAY);
			h = 1;
			if (SOUND_EFFECT != null){
				// The clip plays at the main camera's position, so it sounds the same wherever the
				// car is.
				AudioSource.PlayClipAtPoint(SOUND_EFFECT, Camera.main.transform.position);
			}

			GameObject particle = Instantiate(FOAM, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+1f, gameObject.transform.position.z), transform.rotation);
			
			this.enabled = false;
		}
	}
}
