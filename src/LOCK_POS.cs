/*
 * Pins the object at its Awake local position by rewriting it every LateUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class LOCK_POS : MonoBehaviour 
{
	
	private Vector3 position;
	
	
	void Awake()
	{
	 position = transform.localPosition;
	}
	
	void LateUpdate()
	{
	transform.localPosition = position;
	
	}
	
	
	

}
