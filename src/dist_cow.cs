/*
 * When the renderer becomes visible, enables the assigned Wander1 only if the camera is under 100
 * units away, and otherwise disables it.
 */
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
		// Checked when visibility begins.
		{
		dist = Vector3.Distance(camera.transform.position, transform.position);
		if (dist < 100){
		PCScript2.enabled = true;
		}else
		PCScript2.enabled = false;
		}
		
	}

}
