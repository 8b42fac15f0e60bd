/*
 * Destroys this object on Awake when the SHADOW setting is 0 or unset.
 */
using UnityEngine;

//=======================================================//

public class SHADOW : MonoBehaviour {

private void Awake(){

	if (PlayerPrefs.GetInt ("SHADOW") == 0) {
		Destroy (gameObject);
	}
}

}
