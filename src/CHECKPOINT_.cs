/*
 * Counts passes through one checkpoint trigger for the player (collider named Colliders) and AI
 * cars (Colliders1_AI and so on), each at most once per checkpoint instance. With NOTCARRER set it
 * advances RACING_COMTROL counters; otherwise RACING_MANAGMENT counters and
 * MISSION_CONTROL.PHOTO_CEHCKPOINTS. Every counted pass raises UPD_POSIITONS.
 */
using UnityEngine;

public class CHECKPOINT_ : MonoBehaviour {
	public AudioClip checkpoint_Snd;
	/// <summary>
	/// Once-only flags: h for the player and a, b, c for the first, second and third AI collider;
	/// nothing here resets them.
	/// </summary>
	private int h = 0, a = 0, b = 0, c = 0;
	public bool FINISH, NOTCARRER, DESTROY;


	void OnTriggerEnter (Collider car2)
	{
		if (NOTCARRER)
		{
			if (car2.gameObject.name == "Colliders" & h == 0 )
			{

				// A fully transparent start colour makes newly emitted particles invisible after
				// the player passes.
				GetComponent<ParticleSystem>().startColor = new Color(0, 0, 0, 0);
				if (checkpoint_Snd != null){
					AudioSource.PlayClipAtPoint(checkpoint_Snd, Camera.main.transform.position);
				}
				if (FINISH == false)
				{
					RACING_COMTROL.UPD_POSIITONS = true;
					RACING_COMTROL.in_checkpoint = true;
					RACING_COMTROL.checkpoint ++;
					
				}
				else
				{
					RACING_COMTROL.checkpoint = RACING_COMTROL.checkpoint + 1;
					RACING_COMTROL.UPD_POSIITONS = true;
				}
				h = 1;
			}
			
			if (car2.gameObject.name == "Colliders1_AI" & a == 0 )
			{
				RACING_COMTROL.checkpoint_AI1 ++;
				RACING_COMTROL.UPD_POSIITONS = true;
				a = 1;
			}
			if (car2.gameObject.name == "Colliders2_AI" & b == 0 )
			{
				RACING_COMTROL.checkpoint_AI2 ++;
				RACING_COMTROL.UPD_POSIITONS = true;
				b = 1;
			}
		}
		else 
		{

			if (car2.gameObject.name == "Colliders" & h == 0 )
			{
				MISSION_CONTROL.PHOTO_CEHCKPOINTS++;
				GetComponent<ParticleSystem>().startColor = new Color(0, 0, 0, 0);
				if (checkpoint_Snd != null){
					AudioSource.PlayClipAtPoint(checkpoint_Snd, Camera.main.transform.position);
				}
				if (FINISH == false)
				{
					RACING_MANAGMENT.checkpoint ++;
					RACING_MANAGMENT.UPD_POSIITONS = true;
					RACING_MANAGMENT.in_checkpoint = true;
				}
				else
				{
					RACING_MANAGMENT.checkpoint = RACING_MANAGMENT.checkpoint + 1;
					RACING_MANAGMENT.UPD_POSIITONS = true;
					RACING_MANAGMENT.FINISH_LINE = 1;
				}
				if (DESTROY)
				{
					// Once the checkpoint is destroyed after the player's pass, AI cars reaching
					// it later are no longer counted here.
					Destroy(gameObject);
				}
				h = 1;
			}
			
			if (car2.gameObject.name == "Colliders1_AI" & a == 0 )
			{
				RACING_MANAGMENT.checkpoint_AI1 ++;
				RACING_MANAGMENT.UPD_POSIITONS = true;
				a = 1;
				if (FINISH == true)
				{
					// On the finish checkpoint the AI counter is overwritten with 999 instead of
					// keeping its incremented value.
					RACING_MANAGMENT.checkpoint_AI1 = 999;
				}
			}
			if (car2.gameObject.name == "Colliders2_AI" & b == 0 )
			{
				RACING_MANAGMENT.checkpoint_AI2 ++;
				RACING_MANAGMENT.UPD_POSIITONS = true;
				b = 1;
				if (FINISH == true)
				{
					RACING_MANAGMENT.checkpoint_AI2 = 999;
				}
			}
			if (car2.gameObject.name == "Colliders3_AI" & c == 0 )
			{
				RACING_MANAGMENT.checkpoint_AI3 ++;
				RACING_MANAGMENT.UPD_POSIITONS = true;
				
				if (FINISH == true)
				{
					RACING_MANAGMENT.checkpoint_AI3 = 999;
				}
				c = 1;
			}
		}
	}
}
