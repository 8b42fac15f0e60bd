/*
 * On enable, hides this object when saved BENZIN_CURRENT exceeds 170 if BENZIN_DOUBLEBAK is 1,
 * otherwise 120.
 */
using UnityEngine;

public class CHECK_BENZIN : MonoBehaviour {

	void OnEnable()
	{
		GAME.BENZIN_DOUBLEBAK = PlayerPrefs.GetInt("BENZIN_DOUBLEBAK");
		if (GAME.BENZIN_DOUBLEBAK == 1)
		{
			if (PlayerPrefs.GetInt("BENZIN_CURRENT") > 170)
			{
				gameObject.SetActive(false);
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("BENZIN_CURRENT") > 120)
			{
				gameObject.SetActive(false);
			}
		
		}

	}




}
