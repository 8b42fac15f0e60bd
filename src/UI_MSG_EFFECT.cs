/*
 * Plays a vertical stretch-in effect each time the object is enabled: the scale starts at zero,
 * jumps to height 2, then shrinks back to 1.
 */
using UnityEngine;

public class UI_MSG_EFFECT : MonoBehaviour {
private float x;
private int start;

	void OnEnable()
	{
		start = 1;
		x = 2;
		gameObject.transform.localScale = new Vector3(0f,0f,1);
		
	}

	void LateUpdate () 
	{if (start == 1)
	{
		gameObject.transform.localScale = new Vector3(1,x,1);
		if (x > 1)
		{
			x -= Time.deltaTime * 2;
			// From x = 2, shrinking at 2 per second takes about half a second; the snap then sets
			// the scale to exactly 1 and stops the effect.
			if (x < 1.01f){
				x = 1;
				start = 0;
				gameObject.transform.localScale = new Vector3(1,1,1);
			}
		}
	}
	
		
	}
}
