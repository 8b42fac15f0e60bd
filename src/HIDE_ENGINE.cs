/*
 * While this object is active, STOP_KEY's button is disabled and UI_ENGINE hidden; disabling
 * restores the button only.
 */
using UnityEngine;

public class HIDE_ENGINE : MonoBehaviour {

	public GameObject UI_ENGINE;
	public GameObject STOP_KEY;

	void OnEnable()
	{
		STOP_KEY.GetComponent<UnityEngine.UI.Button> ().interactable = false;
		UI_ENGINE.SetActive (false);
	}

	void OnDisable()
	{
		STOP_KEY.GetComponent<UnityEngine.UI.Button> ().interactable = true;
	}

}
