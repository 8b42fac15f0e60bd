/*
 * Copies whether this renderer is seen by any camera into BARRIER_CONTROL.visible.
 */
using UnityEngine;

public class CHECK_BARREIR : MonoBehaviour {


	void OnBecameVisible()
	{
		BARRIER_CONTROL.visible = true;
	}
	
	
	void OnBecameInvisible()
	{
		BARRIER_CONTROL.visible = false;
	}
}
