/*
 * On enable, puts the active terrain's basemap distance 40 units inside the main camera's far
 * plane and maps the TERRAIN setting 0, 1, 2 to pixel error 150, 50, 25; other values leave it
 * unchanged.
 */
using UnityEngine;

//-////////////////////////////////////////////////////-//

public class SET_TERRAIN_DETAIL : MonoBehaviour {

	private void OnEnable(){
		Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40;

		if (PlayerPrefs.GetInt ("TERRAIN") == 0) {
			Terrain.activeTerrain.heightmapPixelError = 150;
		}
		if (PlayerPrefs.GetInt ("TERRAIN") == 1) {
			Terrain.activeTerrain.heightmapPixelError = 50;
		}
		if (PlayerPrefs.GetInt ("TERRAIN") == 2) {
			Terrain.activeTerrain.heightmapPixelError = 25;
		}
	}
}
