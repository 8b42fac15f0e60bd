/*
 * On enable, shows the traffic distance in whole kilometres, e.g. 2750 gives 2 Km.
 */
using UnityEngine;
using TMPro;

public class KILO_TRAFFIC : MonoBehaviour 

{
	void OnEnable () 

	{
		gameObject.GetComponent<TextMeshPro>().text = (int)TRAFFIC_MANAGMENT.DISTANCE/1000 + " Km";
	}

}
