using UnityEngine;

public class LEAVES : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// With the leaves setting at 0, the object is destroyed as soon as it starts.
		if (GAME.LEAVES == 0) 
		{
			Destroy(gameObject);
		}
	}
}
