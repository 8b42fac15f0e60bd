/*
 * Component holding a distance field and references to a car object and a player object.
 */
using UnityEngine;

public class TRAFFIC_LIGHTS : MonoBehaviour {
	
	float distance;

	public GameObject CAR_OBJ;

	public GameObject PLAYER;
	
	void Awake()
	{
		
	}


}
