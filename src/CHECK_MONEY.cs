/*
 * On enable, hides this object when the saved DATE string equals today's weekday name, such as
 * Monday.
 */
using UnityEngine;

public class CHECK_MONEY : MonoBehaviour {
	private string data;


	void OnEnable()
	{
		data = string.Empty + System.DateTime.Now.DayOfWeek;
		if (PlayerPrefs.GetString("DATE") == data)
		{
			gameObject.SetActive(false);

		}
	}





}
