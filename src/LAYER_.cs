using UnityEngine;

public class LAYER_ : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
			// This puts the object on layer 1 whenever it starts.
			gameObject.layer = 1;
	}
}
