/*
 * Holds a road trigger that may spawn a patrol or a passenger when the player's collider tagged
 * Player2 enters. This happens only while no chase or mission is running. A DPS trigger spawns a
 * patrol with odds of 1 in 4 under mafia cargo, otherwise 1 in 6. It first destroys any patrol
 * that exists and copies its axis flags into the new one. Other triggers spawn one of four
 * passenger prefabs at 1 in 8 odds, also at POSITION and ROTATION.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DPS_PREFAB : MonoBehaviour
{

	public bool x_check;
	public bool z_check;
	public bool x_check_Rev;
	public bool z_check_Rev;
	public Vector3 POSITION;
	public Vector3 ROTATION;
	public GameObject PREFAB;
	public GameObject[] PASSENGER_PREFAB;
	private int rnd;
	private int passenger_rnd;
	private int passenger_id;
	public bool IS_DPS;

	/// <summary>
	/// Latched to 1 after a patrol spawns and cleared when Player2 leaves, so one pass spawns at
	/// most one patrol.
	/// </summary>
	private int g;
	private void OnTriggerExit (Collider car) 
	{
		if (car.gameObject.tag == "Player2")
			{
			g = 0;
			}
		}

	private void OnTriggerEnter (Collider car) 
	{
		// This local is always true, so the test below checks that IS_DPS is true.
		var DPS_IN_ZONE = true;

		if (car.gameObject.tag == "Player2" & DPS_PATRUL.CHASE == false & g == 0 & MISSION_MANAGER.IN_MISSION == false)
		{	
			if (IS_DPS == DPS_IN_ZONE & DPS_PATRUL.DPS_IN_ZONE == false)
			{
		 		if (CARGO_MODE.MAFIA_CARGO_ == true)
                {
					rnd = UnityEngine.Random.Range(0, 4);
				}

				else
                {
					rnd = UnityEngine.Random.Range(0, 6);
				}

				// Only the value 1 spawns a patrol. Other draws do nothing and leave g at 0, so
				// re-entering can try again.
				if (rnd == 1)
				{
					g = 1;
					GameObject[] dps_ = GameObject.FindGameObjectsWithTag("DPS_");
					foreach (GameObject dps in dps_)
					{
						Destroy(dps);
					}

					GameObject DPS_PATROL_CAR = Instantiate(PREFAB, POSITION, this.transform.rotation);
				
					DPS_PATROL_CAR.gameObject.transform.eulerAngles = ROTATION;
					DPS_PATROL_CAR.gameObject.GetComponent<DPS_PATRUL>().z_check = z_check;
					DPS_PATROL_CAR.gameObject.GetComponent<DPS_PATRUL>().x_check = x_check;
					DPS_PATROL_CAR.gameObject.GetComponent<DPS_PATRUL>().x_check_Revert = x_check_Rev;
					DPS_PATROL_CAR.gameObject.GetComponent<DPS_PATRUL>().z_check_Revert = z_check_Rev;
				}
			}

			else
            {
                // A DPS trigger can reach this branch while a patrol zone is occupied, but the
                // IS_DPS check stops it from spawning passengers.
                passenger_rnd = UnityEngine.Random.Range(0, 8);
                if (passenger_rnd == 1 & this.IS_DPS == false & DPS_PATRUL.CHASE == false & PASSENGER_SERVICE.PASSENGER_PICKUP == false & MISSION_MANAGER.IN_MISSION == false)
                {

                    GameObject[] passenger_ = GameObject.FindGameObjectsWithTag("PASSENGER");
                    foreach (GameObject PASSENGERS in passenger_)
                    {
                        Destroy(PASSENGERS);
                    }

                    // Indexes 0–3, so PASSENGER_PREFAB needs at least four entries.
                    passenger_id = UnityEngine.Random.Range(0, 4);

                    GameObject PASSENGER = Instantiate(PASSENGER_PREFAB[passenger_id], POSITION, this.transform.rotation);
                    PASSENGER.gameObject.transform.eulerAngles = ROTATION;
                    



                }

            }


		}


	}

}
