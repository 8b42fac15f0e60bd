/*
 * On enable, hides this object if it is flagged for the language that GAME.LANGUAGE does not hold.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class CHECK_LANG_ : MonoBehaviour {

	public bool RUS;
	public bool ENG;
	
	void OnEnable()
	{

		if (GAME.LANGUAGE == "ENGLISH" && RUS)
		{
			gameObject.SetActive(false);
			
		}

		if (GAME.LANGUAGE == "RUSSIAN"  && ENG)
		{
			gameObject.SetActive(false);
		}

	}
}
