/*
 * Hides its own object after a countdown that drops 3000 per second, so CLIMB_MODE's 8000 lasts
 * about 2.7 seconds.
 */
using UnityEngine;

public class HIDE_MESSAGE : MonoBehaviour {

	private float timer;
	public bool CLIMB_MODE;
	
	void OnEnable (){
		timer = 0.5f;
		if (CLIMB_MODE == true){
			timer = 8000;
		}
		}

	void Update (){
		if (timer > 0){
		timer -= Time.deltaTime * 3000;
		
		if (timer < 0.1f){
			this.gameObject.SetActive(false);
		}
		}
	}
}
