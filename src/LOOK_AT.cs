/*
 * Turns this object to face away from ZIL130_MAIN when that object is near, and disables itself at
 * Start if ZIL130_MAIN is missing. Every 30th frame it resamples the distance, shows BASE within
 * 250 units, and within 110 units refreshes the flat direction to the player.
 */
using UnityEngine;

public class LOOK_AT : MonoBehaviour {
	
	
	
	GameObject PLAYER;
	public GameObject BASE;
	
	Vector3  posCam;
	Quaternion lastPos;
	float distance;
	public float turnSpeed = 10f;


	void Start ()
	{
	PLAYER  = GameObject.Find("ZIL130_MAIN");
	
	if (PLAYER == null)
	{
	enabled = false;
	return;
	}
	
	posCam  =  ( PLAYER.transform.position - transform.position );
	
	gameObject.transform.localRotation  =  Quaternion.Euler(  0, Random.Range (0,360) ,0);
	

	BASE.SetActive(false);
	
	
	}
		
	void Update () 
	
	{
	
	
	if ( Time.frameCount % 30 == 0 )
	{
	
	distance = Vector3.Distance ( transform.position, PLAYER.gameObject.transform.position);
	
	
	if ( distance < 250 )
	{
	BASE.SetActive(true);
	}
	else
	{
	BASE.SetActive(false);
	}
	
	
	if ( distance < 110 )
	{
	posCam  =  ( PLAYER.transform.position - transform.position );
	posCam.y = 0 ;
	}
	
	}
	
	// distance starts at 0, so before the first sample this branch runs using the unflattened
	// offset from Start. Between samples, a positive DPS_SEARCH_TIME is held at 1.
	if ( distance < 110 )
	{
	if ( DPS_SERVICE_.DPS_SEARCH_TIME > 0 )
	{
	DPS_SERVICE_.DPS_SEARCH_TIME = 1;
	}
	
	
	lastPos = Quaternion.LookRotation(-posCam);
	transform.rotation  = Quaternion.Slerp(transform.rotation, lastPos, Time.deltaTime * turnSpeed);
	}
	

	
	
	}
	
	
		


}
