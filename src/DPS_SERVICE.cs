/*
 * Sits on a patrol's stop point. While the player is inside its trigger, it tints the marker
 * sprites green and offers the engine-stop prompt once the car is nearly still. Every 60th frame
 * Update tracks a near latch: it is set within 15 units and cleared beyond 70. If the player came
 * near and then drives off past 25 units while a check is pending, a chase starts with a fine of
 * 1000–1999. DPS_PATRUL disables this component when the player has already driven past.
 */
using System;
using UnityEngine;

public class DPS_SERVICE : MonoBehaviour
{
	public GameObject SPR1;
	public GameObject SPR2;
	public GameObject SPR3;

    private float distance;
	/// <summary>
	/// Latch that marks the player as having reached the stop point. Between 15 and 70 units it
	/// keeps its last value.
	/// </summary>
	private int near;
	private int svist;
	private GameObject player;
	private GameObject UI_STOP_ENGINE;
	private GameObject DPS_UI;

	private void Awake()
	{
		player = GAME.PLAYER;
		UI_STOP_ENGINE = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_DPS");
		DPS_UI = GameObject.Find("Canvas/EVENTS/DPS_SERVICE");
	}

	private void Update() 
	{
		if (Time.frameCount % 60 == 0)
		{
			distance = Vector3.Distance(this.gameObject.transform.position, player.transform.position);
			if (distance < 15 & near == 0)
			{
				near = 1;
			}

			if (distance > 70 & near == 1)
			{
				near = 0;
			}
			// Driving away after stopping counts as fleeing only while SHOW_CHECK_ZONE is set and
			// AFTER_CHECK is false.
			if (distance > 25 & DPS_PATRUL.CHASE == false & near == 1 & DPS_PATRUL.SHOW_CHECK_ZONE & DPS_PATRUL.AFTER_CHECK == false)
			{
				DPS_PATRUL.CHASE = true;
				DPS_FALIED.DPS_CHASE_ = UnityEngine.Random.Range(1000, 2000);
			}
		}
	}

	private void OnTriggerStay (Collider car)
	{
		if (car.gameObject.tag == "Player")
		{
			SPR1.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(0, 255, 0, 0.6f);
			SPR2.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(0, 255, 0, 0.6f);
			this.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(0, 255, 0, 0.6f);
			SPR3.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(0, 255, 0, 0.6f);

			// The prompt needs a speed under 1, no open service UI, V_DPS at 0 and no chase.
			if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & DPS_UI.activeInHierarchy == false & DPS_SERVICE_.V_DPS == 0 & DPS_PATRUL.CHASE == false)
			{
				UI_STOP_ENGINE.SetActive(true);
			}

			else
			{
				UI_STOP_ENGINE.SetActive(false);
			}


		}
	}
	private void OnTriggerExit (Collider car)
	{
		// Reset for any collider leaving, before the tag check.
		DPS_SERVICE_.V_DPS = 0;
		if (car.gameObject.tag == "Player")
		{
			SPR1.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(255, 255, 255, 0.9f);
			SPR2.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(255, 255, 255, 0.9f);
			this.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(255, 255, 255, 0.9f);
			SPR3.gameObject.GetComponent<SpriteRenderer>().color = new UnityEngine.Color(255, 255, 255, 0.9f);
			UI_STOP_ENGINE.SetActive(false);
		}
	}
}
