/*
 * Tints a checkpoint's sprites green while the player's car is inside its trigger and white again
 * when the car leaves. Once the cached player car stops inside, it turns the engine off, applies
 * the handbrake, sets MISSION_CONTROL.COMPLETE_EP to 1 and destroys BASE.
 */
using UnityEngine;

public class MISSION_CHECKPOINT : MonoBehaviour 
{
	public GameObject SPR1;
	public GameObject SPR2;
	public GameObject SPR3;
	public GameObject BASE;
	GameObject player;

	void Awake()
	{
		player = GAME.PLAYER;
	}


	void OnTriggerStay (Collider car) 
	{
		if (car.gameObject.tag == "Player")
			{
				SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);

				// Speed is read from the player cached in Awake, not from the collider.
				// COMPLETE_EP works as a one-shot latch: once it is 1, the stop sequence never
				// repeats.
				if(player.GetComponent<RCC_CarControllerV3>().speed < 1
				& MISSION_CONTROL.COMPLETE_EP == 0)
				{
					player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
					player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1.0f;
					MISSION_CONTROL.COMPLETE_EP = 1;
					Destroy(BASE);
				}
			}
	}

    void OnTriggerExit (Collider car) 
	{
		if (car.gameObject.tag == "Player")
			{
				SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
				SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
				SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
			}
	}
}
