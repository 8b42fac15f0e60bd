/*
 * On start, turns on rigidbody interpolation for this object, then disables itself because no
 * per-frame work follows.
 */
using UnityEngine;

public class interpolate : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
        this.enabled = false;
	}
}
