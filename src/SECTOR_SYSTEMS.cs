/*
 * Loads and unloads one map sector as the object tagged Player2 crosses this trigger, using a
 * three-state flag: 0 not loaded, 1 loaded, 2 re-entered while an unload was pending. Entering
 * updates GAME's current and old sector and flags an active DPS_PATRUL chase; leaving schedules an
 * unload 60 seconds later, which the flag then carries out or cancels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SECTOR_SYSTEMS : MonoBehaviour
{

	public bool dynamic_loading;
	public int current_sector;

	private float distance;
	public string MAP_NAME;
	
	private int current_map_loaded;
	
	//----------------------------------------------------------------//
	
	public void UNLOAD_MAP()
	{
		StartCoroutine (UNLOAD ());
	}

	//----------------------------------------------------------------//
	
	IEnumerator UNLOAD()
	{
		// After the wait, state 1 means the car stayed away, so the scene is dropped; state 2
		// means it came back, so the unload is skipped and the flag returns to 1.
		yield return new WaitForSeconds(60);
		
		if(current_map_loaded == 1){
			if(dynamic_loading)
			{
				if(SceneManager.GetSceneByName(MAP_NAME).isLoaded)
				{
					SceneManager.UnloadSceneAsync(MAP_NAME);
				}
			}
			
			current_map_loaded = 0;
		}
		
		if(current_map_loaded == 2)
		{
			current_map_loaded = 1;
		}
	}
	
	//----------------------------------------------------------------//
	
	void OnTriggerExit(Collider car)
	{
		// The non-short-circuit & evaluates both sides; results match && here.
		// State 2 (back in during a pending unload) also starts one, so leaving again unloads.
		if(car.gameObject.tag == "Player2" & current_map_loaded > 0)
		{
			UNLOAD_MAP();
		}
	}

	//----------------------------------------------------------------//
	
	void OnTriggerEnter(Collider car)
	{
		// This check must come before the state-0 one: entering at 0 sets the flag to 1 below, and
		// with the order swapped the same entry would also fall into this block and end at 2.
		if(car.gameObject.tag == "Player2" & current_map_loaded == 1)
		{
			current_map_loaded = 2;
			GAME.OLD_SECTOR = GAME.CURRENT_SECTOR;
			GAME.CURRENT_SECTOR = current_sector;

			if (DPS_PATRUL.CHASE) {
				DPS_PATRUL.SECTOR_CHANGED = true;
			}
		}
		
		if(car.gameObject.tag == "Player2" & current_map_loaded == 0)
		{
			GAME.OLD_SECTOR = GAME.CURRENT_SECTOR;
			GAME.CURRENT_SECTOR = current_sector;

			if (DPS_PATRUL.CHASE) {
				DPS_PATRUL.SECTOR_CHANGED = true;
			}

			if (BENZIN_SERVICE.BLOW_ > 0) {
				BENZIN_SERVICE.BLOW_ = 0;
			}
			
			if(dynamic_loading)
			{
				SceneManager.LoadSceneAsync(MAP_NAME, LoadSceneMode.Additive);
			}
			
			current_map_loaded = 1;
		}
	}
}
