/*
 * On enable, hides this object when the averaged saved car level is above 0.65.
 */
using UnityEngine;

public class CHECK_REMONT : MonoBehaviour {
	private float CAR_LEVEL;

	void OnEnable()
	{
		float ENGINE_LEVEL = PlayerPrefs.GetFloat("ENGINE_LEVEL_");
		float GEAR_LEVEL = PlayerPrefs.GetFloat("GEAR_LEVEL_");
		float BRAKE_LEVEL = PlayerPrefs.GetFloat("BRAKE_LEVEL_");
		float LIGHTS_LEVEL = PlayerPrefs.GetFloat("LIGHTS_LEVEL_");
		float DVORN_LEVEL = PlayerPrefs.GetFloat("DVORN_LEVEL_");
		float RUL_LEVEL = PlayerPrefs.GetFloat("RUL_LEVEL_");
		float KUZOV_LEVEL = PlayerPrefs.GetFloat("KUZOV_LEVEL_");

		// The average uses the KUZOV, RUL, BRAKE, GEAR and ENGINE levels: 1, 1, 0.5, 0.5 and 0.5
		// sum to 3.5 and average 0.7, which hides the object.
		CAR_LEVEL = KUZOV_LEVEL+RUL_LEVEL+BRAKE_LEVEL+GEAR_LEVEL+ENGINE_LEVEL;

		CAR_LEVEL = CAR_LEVEL / 5;

		if (CAR_LEVEL > 0.65f)
		{
			gameObject.SetActive(false);
		}

	}






}
