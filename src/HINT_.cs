/*
 * Trigger zone that sometimes raises a hint. It acts when a Player2-tagged collider enters while
 * no hint is pending, no chase or mission is on and GAME.HITS_ is 1. It then has a one-in-eight
 * chance to set the static HINT_TYPE from its HINT_TYPE_ name and raise HINT.
 */
using UnityEngine;

public class HINT_ : MonoBehaviour {

public static int HINT_TYPE;
public static bool HINT;
public string HINT_TYPE_;
	//1 - WASH
	//2 - BASE
	//3 - CTO
	//4 - BENZIN
	//5 - OFFICE
	//6 - COMPANY
	//7 - HOUSE
	//8 - SLEEP
	//9 - BANDIT
	//10 - PASSENGER
	
int RND;
	
		void OnTriggerEnter (Collider car2){
		if (car2.gameObject.tag == "Player2" & !HINT & !DPS_PATRUL.CHASE & !MISSION_MANAGER.IN_MISSION & GAME.HITS_ == 1){
			// Random.Range(0, 8) returns 0 to 7, so RND == 1 happens one time in eight.
			RND = Random.Range(0, 8);
			if (RND == 1){
				{
			if (HINT_TYPE_ == "WASH"){
				HINT_TYPE = 1;
			}
				
			if (HINT_TYPE_ == "BASE"){
				HINT_TYPE = 2;
			}
			
			if (HINT_TYPE_ == "CTO"){
				HINT_TYPE = 3;
			}
				
			if (HINT_TYPE_ == "BENZIN"){
				HINT_TYPE = 4;
			}
			
			if (HINT_TYPE_ == "OFFICE"){
				HINT_TYPE = 5;
			}
		
			if (HINT_TYPE_ == "COMPANY"){
				HINT_TYPE = 6;
			}
			
			if (HINT_TYPE_ == "HOUSE"){
				HINT_TYPE = 7;
			}
			
			if (HINT_TYPE_ == "SLEEP"){
				HINT_TYPE = 8;
			}
			
			if (HINT_TYPE_ == "BANDIT"){
				HINT_TYPE = 9;
			}
			
			if (HINT_TYPE_ == "PASSENGER"){
				HINT_TYPE = 10;
			}
			// An unmatched name still sets HINT and leaves HINT_TYPE at its previous value.
			HINT = true;
				}
				}
		
		}
		}
}
