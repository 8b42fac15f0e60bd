/*
 * The first time a Player-tagged collider enters, gives ICE_1 and ICE_2 Rigidbodies with a random
 * mass from 500 to 800, then disables itself; st keeps this one-shot, because Unity still delivers
 * trigger messages to a disabled component.
 */
using UnityEngine;

public class ICE_TRIGGER : MonoBehaviour {
public GameObject ICE_1;
public GameObject ICE_2;
int st;

	void OnTriggerEnter (Collider car){
		if (car.gameObject.tag == "Player" & st == 0){
		ICE_1.AddComponent<Rigidbody>();
		ICE_1.GetComponent<Rigidbody>().mass = Random.Range(500f, 800f);
		ICE_1.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
		ICE_2.AddComponent<Rigidbody>();
		ICE_2.GetComponent<Rigidbody>().mass = Random.Range(500f, 800f);
		ICE_2.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
		st = 1;
		this.enabled = false;
		}
	
	}
}
