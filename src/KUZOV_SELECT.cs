/*
 * Chooses which body or trailer the truck shows and which ZIL lights are on, keeping
 * GAME.KUZOV_SELECT in step: 0 none, 1 short body, 2 long body, 3 TANKER, 4 TRAL. Start hides
 * everything, unlinks the joints, resets the trailer poses, then picks 1 or 0 from the saved KUZOV
 * preference and shows that choice. Update reacts to requests set in CARGO_MODE: a PICKUP_GRUZ of
 * -2 resets to the saved choice, and a PICKUP_GRUZ of 2 with KUZOV 1 to 4 swaps to that body. Each
 * handled request writes PICKUP_GRUZ and KUZOV back to 0, so it runs once.
 */
using UnityEngine;
using UnityEngine.UI;

public class KUZOV_SELECT : MonoBehaviour 
{
	public GameObject KUZOV_UI;
	/// <summary>
	/// These lights are on with no body or the short body, and off while the long body, TANKER or
	/// TRAL is attached.
	/// </summary>
	public GameObject[] LIGHTS_ZIL;
	/// <summary>
	/// The truck's rigidbody. The long body, TANKER and TRAL joints are linked to it only when
	/// chosen.
	/// </summary>
	public Rigidbody ZIL_MAIN;
	public GameObject NO_KUZOV;
	public GameObject SHORT_KUZOV;
	public GameObject LONG_KUZOV;
	public GameObject TANKER;
	public GameObject TRAL;

	
	// Use this for initialization
	 void Start () 
	{
		KUZOV_UI.SetActive (false);

		NO_KUZOV.SetActive (false);
		SHORT_KUZOV.SetActive (false);
		LONG_KUZOV.SetActive (false);
		TANKER.SetActive (false);
		TRAL.SetActive (false);

		// The joints are unlinked before any choice is made, so no hidden trailer is left joined
		// to ZIL_MAIN.
		TANKER.GetComponent<ConfigurableJoint> ().connectedBody = null;
		LONG_KUZOV.GetComponent<ConfigurableJoint> ().connectedBody = null;
		TRAL.GetComponent<ConfigurableJoint> ().connectedBody = null;

		// This is the fixed local pose each trailer returns to; the same values are applied again
		// before every re-link.
		LONG_KUZOV.transform.localPosition = new Vector3 (-78.67f, 16.46f, 7.65f);
		LONG_KUZOV.transform.localRotation = 	Quaternion.Euler(0,93.7f,0);

		TANKER.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
		TANKER.transform.localRotation = 	Quaternion.Euler(0,93.7f,0);

		TRAL.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
		TRAL.transform.localRotation = 	Quaternion.Euler(0,93.7f,0);

		// Only a saved value of 1 gives the short body. Any other value, including a missing key
		// (read as 0), gives no body.
		if (PlayerPrefs.GetInt ("KUZOV") == 1) 

		{
			GAME.KUZOV_SELECT = 1;
			NO_KUZOV.SetActive(false);
		} 

		else 

		{
			GAME.KUZOV_SELECT = 0;
		}

		if (GAME.KUZOV_SELECT == 0)
		{
			KUZOV_UI.SetActive(false);

			for (int i = 0; i < LIGHTS_ZIL.Length; i++)
			{
				LIGHTS_ZIL[i].SetActive(true);
			}

			NO_KUZOV.SetActive(true);
		}

		if (GAME.KUZOV_SELECT == 1)
		{
			KUZOV_UI.SetActive(true);

			for (int i = 0; i < LIGHTS_ZIL.Length; i++)
			{
				LIGHTS_ZIL[i].SetActive(true);
			}

			SHORT_KUZOV.SetActive(true);
		}

		// Values 2 to 4 move the chosen trailer back to its pose, join it to ZIL_MAIN, switch the
		// ZIL lights off and show it.
		if (GAME.KUZOV_SELECT == 2)
		{
			KUZOV_UI.SetActive(true);
			
			LONG_KUZOV.transform.localPosition = new Vector3 (-78.67f, 16.46f, 7.65f);
			LONG_KUZOV.transform.localRotation = 	Quaternion.Euler(0,93.7f,0);

			LONG_KUZOV.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;

			for (int i = 0; i < LIGHTS_ZIL.Length; i++)
			{
				LIGHTS_ZIL[i].SetActive(false);
			}

			LONG_KUZOV.SetActive(true);
		}

		if (GAME.KUZOV_SELECT == 3)
		{
			KUZOV_UI.SetActive(true);

			TANKER.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TANKER.transform.localRotation = 	Quaternion.Euler(0,93.7f,0);

			TANKER.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;

			for (int i = 0; i < LIGHTS_ZIL.Length; i++)
			{
				LIGHTS_ZIL[i].SetActive(false);
			}

			TANKER.SetActive(true);
		}

		if (GAME.KUZOV_SELECT == 4)
		{
			KUZOV_UI.SetActive(true);

			TRAL.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TRAL.transform.localRotation = 	Quaternion.Euler(0,93.7f,0);

			TRAL.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;

			for (int i = 0; i < LIGHTS_ZIL.Length; i++)
			{
				LIGHTS_ZIL[i].SetActive(false);
			}

			TRAL.SetActive(true);
		}
	}
	
	public void Update ()
	{
		// A reset request clears every body, joint and pose, then restores the choice saved under
		// KUZOV, much as Start does.
		if (CARGO_MODE.PICKUP_GRUZ == -2) 
		{
			KUZOV_UI.SetActive (false);
			
			for (int i = 0; i < LIGHTS_ZIL.Length; i++) 
			{
				LIGHTS_ZIL [i].SetActive (true);
			}
			
			KUZOV_UI.SetActive (false);
			
			NO_KUZOV.SetActive (false);
			SHORT_KUZOV.SetActive (false);
			LONG_KUZOV.SetActive (false);
			TANKER.SetActive (false);
			TRAL.SetActive (false);
			
			TANKER.GetComponent<ConfigurableJoint> ().connectedBody = null;
			TRAL.GetComponent<ConfigurableJoint> ().connectedBody = null;
			LONG_KUZOV.GetComponent<ConfigurableJoint> ().connectedBody = null;
			
			LONG_KUZOV.transform.localPosition = new Vector3 (-78.67f, 16.46f, 7.65f);
			LONG_KUZOV.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);
			
			TANKER.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TANKER.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);
			
			TRAL.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TRAL.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);

			// A saved short body is shown with KUZOV_UI and the lights. Otherwise only NO_KUZOV is
			// shown and KUZOV_UI stays hidden.
			if (PlayerPrefs.GetInt ("KUZOV") == 1) 
			{
				GAME.KUZOV_SELECT = 1;

				KUZOV_UI.SetActive (true);

				for (int i = 0; i < LIGHTS_ZIL.Length; i++) 
				{
					LIGHTS_ZIL [i].SetActive (true);
				}

				NO_KUZOV.SetActive (false);
				SHORT_KUZOV.SetActive (true);
				TANKER.SetActive (false);
				TRAL.SetActive (false);

				CARGO_MODE.KUZOV = 0;
			} 
			else 
			{
				GAME.KUZOV_SELECT = 0;
				CARGO_MODE.KUZOV = 0;

				NO_KUZOV.SetActive (true);
			}
			
			// Clearing the request flag stops the reset from repeating on the next frame.
			CARGO_MODE.PICKUP_GRUZ = 0;
		}
		
		// A swap needs PICKUP_GRUZ 2 together with a KUZOV code. Each block resets both to 0, so
		// the later checks in the same frame fail and only one swap runs per request.
		if (CARGO_MODE.KUZOV == 1 & CARGO_MODE.PICKUP_GRUZ == 2) 
		{
			KUZOV_UI.SetActive (true);
			
			for (int i = 0; i < LIGHTS_ZIL.Length; i++) 
			{
				LIGHTS_ZIL [i].SetActive (true);
			}

			NO_KUZOV.SetActive (false);
			SHORT_KUZOV.SetActive (true);
			TANKER.SetActive (false);
			TRAL.SetActive (false);
			
			LONG_KUZOV.SetActive (false);
			// The short body swap unlinks the long body joint but leaves the TANKER and TRAL
			// joints as they are, only hiding those objects.
			LONG_KUZOV.GetComponent<ConfigurableJoint> ().connectedBody = null;
			CARGO_MODE.KUZOV = 0;
			CARGO_MODE.PICKUP_GRUZ = 0;
			GAME.KUZOV_SELECT = 1;
		}
		
		if (CARGO_MODE.KUZOV == 2 & CARGO_MODE.PICKUP_GRUZ == 2)
		{
			GAME.KUZOV_SELECT = 2;

			KUZOV_UI.SetActive (true);
			
			// The long body is returned to its fixed pose before it is joined to ZIL_MAIN.
			LONG_KUZOV.transform.localPosition = new Vector3 (-78.67f, 16.46f, 7.65f);
			LONG_KUZOV.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);
			
			LONG_KUZOV.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;
			
			for (int i = 0; i < LIGHTS_ZIL.Length; i++) 
			{
				LIGHTS_ZIL [i].SetActive (false);
			}
			
			LONG_KUZOV.SetActive (true);
			TRAL.SetActive (false);
			
			NO_KUZOV.SetActive (false);
			SHORT_KUZOV.SetActive (false);
			
			TANKER.SetActive (false);
			
			CARGO_MODE.KUZOV = 0;
			CARGO_MODE.PICKUP_GRUZ = 0;
			GAME.KUZOV_SELECT = 2;
		}
		
		if (CARGO_MODE.KUZOV == 3 & CARGO_MODE.PICKUP_GRUZ == 2) 
		{
			KUZOV_UI.SetActive(true);
			
			TANKER.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TANKER.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);
			
			// TRAL is also posed and joined here but kept hidden; only TANKER is shown.
			TANKER.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;
			
			TRAL.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TRAL.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);
			
			TRAL.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;
			
			TRAL.SetActive(false);
			
			for (int i = 0; i < LIGHTS_ZIL.Length; i++) 
			{
				LIGHTS_ZIL [i].SetActive (false);
			}
			TANKER.SetActive (true);
			
			NO_KUZOV.SetActive (false);
			SHORT_KUZOV.SetActive (false);
			LONG_KUZOV.SetActive (false);
			
			CARGO_MODE.KUZOV = 0;
			CARGO_MODE.PICKUP_GRUZ = 0;
			GAME.KUZOV_SELECT = 3;
		}
		
		if (CARGO_MODE.KUZOV == 4 & CARGO_MODE.PICKUP_GRUZ == 2) 
			
		{
			KUZOV_UI.SetActive(true);
			
			TANKER.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TANKER.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);
			
			// This mirrors the tanker case: both trailers are posed and joined, but here TRAL is
			// shown and TANKER hidden.
			TANKER.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;
			
			TRAL.transform.localPosition = new Vector3 (-78.63f, 16.38f, 7.65f);
			TRAL.transform.localRotation = Quaternion.Euler (0, 93.7f, 0);
			
			TRAL.GetComponent<ConfigurableJoint> ().connectedBody = ZIL_MAIN;
			
			TRAL.SetActive(true);
			
			for (int i = 0; i < LIGHTS_ZIL.Length; i++) 
			{
				LIGHTS_ZIL [i].SetActive (false);
			}
			TANKER.SetActive (false);
			
			NO_KUZOV.SetActive (false);
			SHORT_KUZOV.SetActive (false);
			LONG_KUZOV.SetActive (false);
			
			CARGO_MODE.KUZOV = 0;
			CARGO_MODE.PICKUP_GRUZ = 0;
			GAME.KUZOV_SELECT = 4;
		}
	}
}
