/*
 * Turns this object horizontally toward BASE each LateUpdate, deactivating it once BASE is gone,
 * and shows HIDE_ only while Time.timeScale is exactly 1.1. On enable it resets the shared
 * WAYPOINT_ to 0, copies the origin and destination from CARGO_MODE, and activates the first
 * waypoint for one route.
 */
using UnityEngine;

public class LOOK_STRELKA : MonoBehaviour {
	
	
	public GameObject HIDE_;
	public GameObject PLAYER;
	public GameObject BASE;
	public GameObject[] WAYPOINTS_1;
	
	public static string KUDA_;
	public static string OTKUDA_;
	
	public static  int WAYPOINT_;
	
	Vector3  posCam;
	Quaternion lastPos;
	float distance;
	public float turnSpeed = 5f;




	void OnEnable()
	
	{
	WAYPOINT_ = 0;
	
	OTKUDA_ = CARGO_MODE.GRUZ_OTKUDA;
	KUDA_ = CARGO_MODE.GRUZ_KUDA;
	
	if ( OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city" )
	{
 		// Both language forms of each place name are accepted, so the route matches in either
 		// language.
 		if ( KUDA_ == "с.Нижнегорское" || KUDA_ == "v. Nizhnegorskoye")
 		{
		WAYPOINTS_1[0].SetActive(true);
		}
	}	
		
	}
		
	void LateUpdate () 
	
	{
	
	// This is an exact float comparison, so a scale of 1 or 0 hides HIDE_.
	if ( Time.timeScale != 1.1f )
	{
	HIDE_.SetActive (false);
	}
	
	else
	{
	HIDE_.SetActive (true);
	}
	
	
	if ( BASE == null )
	{
	gameObject.SetActive(false);
	return;
	}
	
	posCam  =  ( transform.position - BASE.transform.position );
	posCam.y = 0 ;
	
	lastPos = Quaternion.LookRotation(-posCam);
	transform.rotation  = Quaternion.Slerp(transform.rotation, lastPos, Time.deltaTime * turnSpeed);
	
	}
		


}
