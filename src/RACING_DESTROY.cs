/*
 * Removes its object in scene index 3; elsewhere it only disables itself.
 */
using UnityEngine;

public class RACING_DESTROY : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Application.loadedLevel==3)
		{
			Destroy(this.gameObject);
		}else{
			this.enabled=false;
		}
	}
}
