/*
 * Counts player and AI passes through a lap-track checkpoint into RACING_TRACK_CONTROL, only when
 * NOTCARRER is set. Enter counts each car once and sets its flag; exit clears it so the checkpoint
 * counts again next lap. The FINISH checkpoint instead advances CUR_LAP from the player's
 * checkpoint total.
 */
using UnityEngine;

public class CHECKPOINT_RACING : MonoBehaviour {
	private int h = 0, a = 0, b= 0, c = 0;
	public bool FINISH, NOTCARRER, DESTROY;

	void OnTriggerExit (Collider car2)
	{
		if (NOTCARRER)
		{
			if (car2.gameObject.name == "Colliders" & h == 1)
			{
				 h = 0;
			}
			// Once this checkpoint has ended the race, AI flags stay set, so AI cars are no longer
			// counted here.
			if (FINISH == false)
			{
				if (car2.gameObject.name == "Colliders1_AI" )	
				{
					a = 0;
				}
				if (car2.gameObject.name == "Colliders2_AI" )	
				{
					b = 0;
				}
				if (car2.gameObject.name == "Colliders3_AI" )	
				{
					c = 0;
				}
			}
		}
	}
	
	void OnTriggerEnter (Collider car2)
	{
		if (NOTCARRER)
		{
			if (car2.gameObject.name == "Colliders" & h == 0 )
			{
				if (FINISH == false)
				{
					RACING_TRACK_CONTROL.in_checkpoint = true;
					RACING_TRACK_CONTROL.checkpoint ++;
					RACING_TRACK_CONTROL.UPD_POSIITONS = true;
				}
				else
				{
					// Each lap needs the checkpoint total past its own threshold: with CUR_LAP 1
					// and checkpoint 50, CUR_LAP becomes 2, and the next step needs more than 95.
					if (RACING_TRACK_CONTROL.checkpoint > 45 & RACING_TRACK_CONTROL.CUR_LAP == 1)
					{
						RACING_TRACK_CONTROL.CUR_LAP ++;
					}
					if (RACING_TRACK_CONTROL.checkpoint > 95 & RACING_TRACK_CONTROL.CUR_LAP == 2)
					{
						RACING_TRACK_CONTROL.CUR_LAP ++;
					}
					if (RACING_TRACK_CONTROL.checkpoint > 140 & RACING_TRACK_CONTROL.CUR_LAP == 3)
					{
						RACING_TRACK_CONTROL.CUR_LAP ++;
					}
					if (RACING_TRACK_CONTROL.checkpoint > 195 & RACING_TRACK_CONTROL.CUR_LAP == 4)
					{
						RACING_TRACK_CONTROL.CUR_LAP ++;
					}
					if (RACING_TRACK_CONTROL.checkpoint > 249 & RACING_TRACK_CONTROL.CUR_LAP == 5)
					{
						RACING_TRACK_CONTROL.CUR_LAP ++;
					}
					RACING_TRACK_CONTROL.UPD_POSIITONS = true;
					// With LAPS 3 the race ends when CUR_LAP reaches 4; the global FINISH test
					// lets only the first such pass set it.
					if (RACING_TRACK_CONTROL.CUR_LAP == RACING_TRACK_CONTROL.LAPS + 1 & RACING_TRACK_CONTROL.FINISH == false)
					{	
						FINISH = true;
						RACING_TRACK_CONTROL.FINISH = true;
					}
				}
				h = 1;
			}
			
			if (car2.gameObject.name == "Colliders1_AI" & a == 0 & FINISH == false)
			{
				RACING_TRACK_CONTROL.checkpoint_AI1 ++;
				RACING_TRACK_CONTROL.UPD_POSIITONS = true;
				a = 1;
			}
			if (car2.gameObject.name == "Colliders2_AI" & b == 0 & FINISH == false)
			{
				RACING_TRACK_CONTROL.checkpoint_AI2 ++;
				RACING_TRACK_CONTROL.UPD_POSIITONS = true;
				b = 1;
			}
			if (car2.gameObject.name == "Colliders3_AI" & c == 0 & FINISH == false)
			{
				RACING_TRACK_CONTROL.checkpoint_AI3 ++;
				RACING_TRACK_CONTROL.UPD_POSIITONS = true;
				c = 1;
			}
		}
	}
}
