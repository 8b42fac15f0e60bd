using UnityEngine;

public class SHAD_COLOR : MonoBehaviour
{
	public Material MAT;

	// Use this for initialization
	void Start () {
		MAT.SetColor ("_Color", RenderSettings.ambientSkyColor);
	}
	
	// Update is called once per frame
	void Update () {

		// Refreshes the tint from ambient sky colour only every 150th frame to cut per-frame work.
		if (Time.frameCount % 150 == 0) {
			MAT.SetColor ("_Color", RenderSettings.ambientSkyColor);
		}
	
	}
}
