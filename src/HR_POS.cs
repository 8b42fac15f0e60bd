/*
 * On start, moves the object to local x = 1 and keeps its local y and z.
 */
using UnityEngine;

public class HR_POS : MonoBehaviour {

	void Start () {
		this.gameObject.transform.localPosition = new Vector3(1, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
	}
	
}
