/*
 * One-shot trigger: the first contact from an object named Colliders adds time, or refuels and
 * adds time, through TRAFFIC_MANAGMENT statics. It then shows the camera effect, plays a sound and
 * destroys itself.
 */
using UnityEngine;

public class TRAFFIC_CHECKPOINT : MonoBehaviour {

	public AudioClip CHECKPOINT;

	GameObject EFFECT;

	int h;

	public bool IS_BENZ;

	void OnTriggerEnter(Collider car2){

	// h blocks a second trigger in the same frame, since Destroy only takes effect at the end of
	// the frame.
	if(car2.gameObject.name == "Colliders" && h == 0){
			
			
			if(IS_BENZ){
			
			   TRAFFIC_MANAGMENT.BENZIN = 1f; TRAFFIC_MANAGMENT.ADD_BENZ = true;
			   
			   TRAFFIC_MANAGMENT.ADD_TIME = true;
               TRAFFIC_MANAGMENT.TIME += 20;

			}else{

			   TRAFFIC_MANAGMENT.TIME += 20;
			   TRAFFIC_MANAGMENT.ADD_TIME = true;

			   // Only the non-fuel branch caps TIME. For example, 50 becomes 70 and is then
			   // clamped to 60.
			   if(TRAFFIC_MANAGMENT.TIME > 60){ TRAFFIC_MANAGMENT.TIME = 60;}
			}
			
			EFFECT = GameObject.Find("MainCamera/Pivot/RCCMainCamera/DAMAGE_EFFECT");
	        EFFECT.SetActive(true);
			
			if(CHECKPOINT != null){
			  AudioSource.PlayClipAtPoint(CHECKPOINT,Camera.main.transform.position);
		    }
			h = 1;
		  	Destroy (gameObject);
		}
	}
}
