using UnityEngine.UI;
using TMPro;
using UnityEngine;

public class dist_cow : MonoBehaviour
{
	private float dist;

	public Transform camera;

	public Wander1 PCScript2;
	private void OnBecameVisible()
	{
		// Checked only when visibility begins on a frame divisible by 110.
		if (Time.frameCount % 110 == 0){
		dist = Vector3.Distance(camera.transform.position, transform.position);
		if (dist < 100){
		PCScript2.enabled = true;
		}else
		PCScript2.enabled = false;
		}
		
	}

}
