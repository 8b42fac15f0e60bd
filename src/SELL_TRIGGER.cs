/*
 * While a collider tagged Player stays inside this trigger and CARRER is off, the object named
 * ZIL130_MAIN is pushed every frame with random world-space forces, plus an extra push once its
 * speed exceeds 40.
 */
using UnityEngine;

public class SELL_TRIGGER : MonoBehaviour
{
	private GameObject ZIL;
	private bool SELL;
	public bool CARRER;
	public bool SIDE_X;
	public bool SIDE_Z;

	//----------------------------------------------------------------//

	private void OnEnable ()
	{
		ZIL = GameObject.Find ("ZIL130_MAIN");
	}

	//----------------------------------------------------------------//

	private void Update ()
	{
		if (SELL && !CARRER) {

			// The x range of -3000 to 5999 is skewed positive and z is always positive, so on
			// average the push runs along +x and +z.
			ZIL.GetComponent<Rigidbody> ().AddForce (new Vector3 (Random.Range (-3000, 6000), 0f, Random.Range (2000, 3000)));

			if (ZIL.GetComponent<RCC_CarControllerV3> ().speed > 40f) {
				ZIL.GetComponent<Rigidbody> ().AddForce (new Vector3 (7000, 0f, Random.Range (5000, 6000)));
			}

		}

	}

	//----------------------------------------------------------------//

	private void OnTriggerStay (Collider car)
	{
		// Stay sets the flag on every physics step the player is inside; only Exit clears it.
		if (car.gameObject.tag == "Player") {
			SELL = true;
		}
	}

	//----------------------------------------------------------------//

	private void OnTriggerExit (Collider car)
	{
		if (car.gameObject.tag == "Player") {
			SELL = false;
		}
	}
}
