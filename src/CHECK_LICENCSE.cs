/*
 * On enable, hides this object once the saved LICENSE value is above zero.
 */
using UnityEngine;

public class CHECK_LICENCSE : MonoBehaviour {



	void OnEnable()
	{
		if (PlayerPrefs.GetInt("LICENSE") > 0)
		{
			gameObject.SetActive(false);
		}
	}






}
