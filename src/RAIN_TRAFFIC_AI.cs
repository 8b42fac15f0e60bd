/*
 * Starts particle emission on enable whenever TRAFFIC_MANAGMENT.SKY_WEATHER is "RAIN".
 */
using UnityEngine;

public class RAIN_TRAFFIC_AI : MonoBehaviour {

	void OnEnable () {
		if (TRAFFIC_MANAGMENT.SKY_WEATHER == "RAIN") {
			gameObject.GetComponent<ParticleEmitter>().emit = true;
		}
	}
	
}
