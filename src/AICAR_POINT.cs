/*
 * Spawns a traffic car when an object tagged "Player2" enters this trigger and no race is running.
 * It uses a 50% roll, or two 50% rolls (25%) when offraod is set, and the car is created only when
 * Time.timeScale is exactly 1.1 and fewer than 7 traffic cars exist. CREATE_CAR allows at most one
 * spawn per entry until OnTriggerExit clears it.
 */
using UnityEngine;

public class AICAR_POINT : MonoBehaviour
{
	public GameObject CAR1;

	private bool CREATE_CAR;

	private int rnd_car;

	public bool offraod;

	private void OnTriggerEnter(Collider car2)
	{
		if (car2.gameObject.tag == "Player2" && !RACING_COMTROL.RACE_NOW && !RACING_TRACK_CONTROL.START_NOW)
		{
			rnd_car = Random.Range(0, 2);
			if (rnd_car == 1)
			{
				if (!offraod)
				{
					if (!CREATE_CAR && Time.timeScale == 1.1f && DAMAGE_SYSTEM.CARS_TRAFFIC < 7)
					{
						// Spawns at this point's own position and rotation; the offroad branch
						// below uses the prefab's stored position instead.
						GameObject obj = Object.Instantiate(CAR1, base.transform.position, base.transform.rotation);
						DAMAGE_SYSTEM.CARS_TRAFFIC++;
						// The counter is capped at 7. DAMAGE_SYSTEM.CARS_TRAFFIC is shared with
						// AI_CAR_OFFON, which lowers it when a car is removed.
						if (DAMAGE_SYSTEM.CARS_TRAFFIC > 7)
						{
							DAMAGE_SYSTEM.CARS_TRAFFIC = 7;
						}
						CREATE_CAR = true;
					}
				}
				else if (!CREATE_CAR && Time.timeScale == 1.1f && DAMAGE_SYSTEM.CARS_TRAFFIC < 7)
				{
					rnd_car = Random.Range(0, 2);
					if (rnd_car == 1)
					{
						GameObject obj2 = Object.Instantiate(CAR1, CAR1.transform.position, CAR1.transform.rotation);
						DAMAGE_SYSTEM.CARS_TRAFFIC++;
						if (DAMAGE_SYSTEM.CARS_TRAFFIC > 7)
						{
							DAMAGE_SYSTEM.CARS_TRAFFIC = 7;
						}
						CREATE_CAR = true;
					}
				}
			}
		}
	}

	private void OnTriggerExit(Collider car2)
	{
		if (car2.gameObject.tag == "Player2" && !RACING_COMTROL.RACE_NOW && CREATE_CAR)
		{
			CREATE_CAR = false;
		}
	}
}
