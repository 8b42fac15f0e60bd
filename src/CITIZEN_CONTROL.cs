/*
 * On enable, activates OBJ when TOD_Time.GAME_HOUR is above 6 and below 19 and GAME.CITIZENS is 1.
 */
using UnityEngine;

public class CITIZEN_CONTROL : MonoBehaviour {
	public GameObject OBJ;

	void OnEnable()
	{
		if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 19 & GAME.CITIZENS == 1)
		{
			OBJ.SetActive(true);
		}
	}
}
