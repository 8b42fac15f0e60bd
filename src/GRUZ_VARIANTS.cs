/*
 * Activates one of VAR1, VAR2 or VAR3, picked at random in Awake, then disables this component.
 */
using UnityEngine;

public class GRUZ_VARIANTS : MonoBehaviour {

	void Awake () {
		rnd = Random.Range (0, 3);
		if (rnd == 0) {
			VAR1.SetActive (true);
			enabled = false;
		}
		if (rnd == 1) {
			VAR2.SetActive (true);
			enabled = false;
		}
		if (rnd == 2) {
			VAR3.SetActive (true);
			enabled = false;
		}
	}
	public GameObject VAR1;
	public GameObject VAR2;
	public GameObject VAR3;
	int rnd;
}
