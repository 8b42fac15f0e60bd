/*
 * Switches the driving view to a top-down world map and back, and lets the player drop one
 * waypoint on it. SHOW_MAP swaps the NAVI_MAP shader and starts SHOW, which nearly stops time,
 * hides the driving UI, lowers the road and lifts the camera above the current map's bounds. While
 * the static MAPVIEW flag is set, Update pans the camera from the joystick and places a waypoint;
 * the arrow methods step it by 200. CLOSE_MAP reverses these steps and returns the camera to the
 * truck. The static POINT_MODE is 0 for no waypoint, 1 while waiting for a tap and 2 once placed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//Global Map
public class GLOBAL_MAP : MonoBehaviour {

	public Material NAVI_MAP;
	public Shader MAP_SHADER;
	public Shader NOT_MAP_SHADER;

	public GameObject ENGINE_RUN;
	public GameObject PLAYER;
	public GameObject WAT_MAP;
	public GameObject FOG;
	public GameObject FOR_MAP_PLAYER;
	public GameObject FOR_MAP_PLAYER2;
	public GameObject WATER_BACK2;
	public GameObject WATER_BACK;
	public GameObject WATER_MAIN;
	public GameObject ROAD;
	public GameObject MASK;
	public GameObject ZIL;
	public GameObject OPEN_MAP_;
	public GameObject CLOSE_MAP_;
	public GameObject MAP_NAV;
	public GameObject GLOBALMAP_OBJ;
	public GameObject GLOBALMAP_SNOW_OBJ;
	public LayerMask Layer_MOD; 
	public LayerMask Layer_ORG; 

	public static bool MAPVIEW;
	float dist;
	bool need_dist;
	Vector3 vect3;
	RaycastHit ray_hit;
	public GameObject CAMERA;
	public GameObject PREFAB_POINT;
	GameObject POINT_OBJECT;
	public static int POINT_MODE;
	public GameObject PLAYER_UI;
	public GameObject EVENT_UI;
	public UnityEngine.UI.Image BRAKE_BUTTON;

	public void DELETE_POITNS ()
	{
		// Only a placed waypoint, mode 2, can be removed, and every object tagged POINT_FINISH is
		// destroyed, not just one made here.
		if (POINT_MODE == 2) {
			GameObject[] points = GameObject.FindGameObjectsWithTag ("POINT_FINISH");
			foreach (GameObject item in points)
				Destroy (item);
			POINT_MODE = 0;
		}
	}

	public void CREATE_POITNS ()
	{
		if (POINT_MODE == 0) {
			POINT_MODE = 1;
			// Starts the delay Update counts down before a tap can place the point; taps during it
			// are ignored.
			make_point_Timer = 1f;
		}
	}
	public UnityEngine.UI.Button DEL_POINT;
	public UnityEngine.UI.Button MAKE_POINT;
	//----

	float make_point_Timer;
	void Update()
	{
		if (MAPVIEW) {
			H_ = SimpleJoystick.GetHorizontalAxis ("JOYSTICK_");
			V_ = SimpleJoystick.GetVerticalAxis ("JOYSTICK_");

			if (!MAP_CHANGER.CURRENT_MAP_SNOW) {
				// Each pair of checks pushes the camera 15 units per frame back toward the map
				// area and cancels out inside it: at x 2500 the first moves it to 2485 and the
				// second does not fire, while at x 1500 both fire and the net move is zero.
				if (CAMERA.transform.position.x > 700)
					CAMERA.transform.position += Vector3.left * 15;
				if (CAMERA.transform.position.x < 2400)
					CAMERA.transform.position -= Vector3.left * 15;
				if (CAMERA.transform.position.z < 2500)
					CAMERA.transform.position += Vector3.forward * 15;
				if (CAMERA.transform.position.z > 0)
					CAMERA.transform.position -= Vector3.forward * 15;
			} else {
				// On the snow map the checks fire only outside 5600 to 7200 in x and 1600 to 3400
				// in z, each pushing 15 units inward.
				if (CAMERA.transform.position.x < 5600)
					CAMERA.transform.position -= Vector3.left * 15;
				if (CAMERA.transform.position.x > 7200)
					CAMERA.transform.position += Vector3.left * 15;
				if (CAMERA.transform.position.z > 3400)
					CAMERA.transform.position -= Vector3.forward * 15;
				if (CAMERA.transform.position.z < 1600)
					CAMERA.transform.position += Vector3.forward * 15;
			}
			CAMERA.transform.position += new Vector3 (H_ * 15, 0, V_ * 15);

			if (POINT_MODE == 0) {
				MAKE_POINT.interactable = true;
			} else {
				MAKE_POINT.interactable = false;
			}

			if (POINT_MODE == 2) {
				DEL_POINT.interactable = true;
			}else{
				DEL_POINT.interactable = false;
			}

			if (make_point_Timer > 0) {
				// Time.deltaTime is scaled by Time.timeScale, which SHOW sets to 0.00001, hence
				// the large factor: at 60 fps each frame takes about 0.0108 off, so the timer
				// falls under 0.1 and snaps to 0 after roughly 83 frames.
				make_point_Timer -=  Time.deltaTime * 65000;
				if (make_point_Timer < 0.1f)
					make_point_Timer = 0;
			}

			//МЕТКА ВЕЙПОИТ
			if (Input.GetMouseButton (0) & POINT_MODE == 1) {
				if (make_point_Timer == 0) {
					Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
					if (Physics.Raycast (ray, out ray_hit)) {
						//СОЗДАДИМ ТОЧКУ
						if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject () || ray_hit.collider == null) {
							//РАБОТАЕМ В ЗОНЕ UNITY EVENTSYSTEM
							return;
						}
						GameObject t = Instantiate (PREFAB_POINT) as GameObject;
						// The prefab instance is not moved directly; the object named POINT_POS is
						// placed at the hit point and laid flat, and mode 2 blocks further
						// placements.
						POINT_OBJECT = GameObject.Find ("POINT_POS");
						POINT_OBJECT.transform.position = new Vector3 (ray_hit.point.x, ray_hit.point.y, ray_hit.point.z);
						POINT_OBJECT.transform.rotation = Quaternion.Euler (90, 0, 0);
						vect3 = new Vector3 (POINT_OBJECT.transform.position.x, POINT_OBJECT.transform.position.y, POINT_OBJECT.transform.position.z);
						POINT_MODE = 2;
					}
				}
			}
		}
	}

	/// <summary>
	/// LEFT_ and DOWN_ check the same lower limits, 700 in x and 0 in z, on both maps, while RIGHT_
	/// and UP_ pick the upper limit by map; past a limit the step goes the other way.
	/// </summary>
	public void LEFT_(){ //-
		if(CAMERA.transform.position.x > 700)
			CAMERA.transform.position += Vector3.left * 200;
		else
			CAMERA.transform.position -= Vector3.left * 200;
	}

	public void RIGHT_(){//+
		if(CAMERA.transform.position.x < (MAP_CHANGER.CURRENT_MAP_SNOW ? 7200 : 2400))
			CAMERA.transform.position -= Vector3.left * 200;
		else
			CAMERA.transform.position += Vector3.left *200;
	}

	public void UP_(){ //+
		if(CAMERA.transform.position.z < (MAP_CHANGER.CURRENT_MAP_SNOW ? 3400 : 2500))
			CAMERA.transform.position += Vector3.forward * 200;
		else
			CAMERA.transform.position -= Vector3.forward * 200;
	}

	public void DOWN_(){//-
		if(CAMERA.transform.position.z > 0)
			CAMERA.transform.position -= Vector3.forward * 200;
		else
			CAMERA.transform.position += Vector3.forward * 200;
	}
	float H_;
	float V_;
	bool CANT;

	IEnumerator SHOW()
	{
		WAT_MAP.SetActive (true);
		// WaitForSecondsRealtime ignores timeScale, so this pause is 0.3 real seconds; time is
		// then slowed to 0.1 and later to 0.00001.
		yield return new WaitForSecondsRealtime (0.3f);
		Time.timeScale = 0.1f;
		//база вода и смена текстуры
		WATER_BACK.SetActive (true);
		WATER_MAIN.SetActive (false);
		WATER_BACK2.SetActive (false);
		//Дорога
		if (!MAP_CHANGER.CURRENT_MAP_SNOW) {
			// The collider goes off and the road drops to y -13, slightly above the -13.44688 that
			// CLOSE_MAP restores; snow roads go to y 3 and are later reset to 0.
			ROAD.GetComponent<MeshCollider> ().enabled = false;
			ROAD.transform.localPosition = new Vector3 (-1649.194f, -13, -1205.464f);
		} else {
			GameObject[] SNOW_ROAD = GameObject.FindGameObjectsWithTag ("SNOW_ROAD");
			foreach (GameObject item in SNOW_ROAD) {
				item.GetComponent<MeshCollider> ().enabled = false;
				item.transform.position = new Vector3 (0, 3, 0);
			}
		}
		OPEN_MAP_.SetActive (false);
		//дальность террейн
		Terrain.activeTerrain.basemapDistance = 0;
		Terrain.activeTerrain.heightmapPixelError = 8;
		Camera.main.farClipPlane = 2100;
		Camera.main.fieldOfView = 40;
		//остановим время
		Time.timeScale = 0.00001f;


		FOG.SetActive (true);
		MAPVIEW = true;

		//Игрок
		FOR_MAP_PLAYER.SetActive (true);
		FOR_MAP_PLAYER2.SetActive (true);
		OPEN_MAP_.SetActive (false);
		BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = false;
		PLAYER_UI.SetActive (false);
		EVENT_UI.SetActive (false);

		Camera.main.GetComponent<FlareLayer> ().enabled = false;
		CAMERA.GetComponent<RCC_Camera> ().enabled = false;
		Camera.main.transform.rotation = Quaternion.Euler (90, 0, 0);

		// Clamps the camera into the current map's bounds once, then lifts it to 1500 for the
		// top-down view.
		if (!MAP_CHANGER.CURRENT_MAP_SNOW) {
			if (CAMERA.transform.position.x < 700)
				CAMERA.transform.position = new Vector3 (700, CAMERA.transform.position.y, CAMERA.transform.position.z);
			if (CAMERA.transform.position.x > 2400)
				CAMERA.transform.position = new Vector3 (2400, CAMERA.transform.position.y, CAMERA.transform.position.z);
			if (CAMERA.transform.position.z > 2500)
				CAMERA.transform.position = new Vector3 (CAMERA.transform.position.x, CAMERA.transform.position.y, 2500);
			if (CAMERA.transform.position.z < 0)
				CAMERA.transform.position = new Vector3 (CAMERA.transform.position.x, CAMERA.transform.position.y, 0);
		} else {
			if (CAMERA.transform.position.x < 5600)
				CAMERA.transform.position = new Vector3 (5600, CAMERA.transform.position.y, CAMERA.transform.position.z);
			if (CAMERA.transform.position.x > 7200)
				CAMERA.transform.position = new Vector3 (7200, CAMERA.transform.position.y, CAMERA.transform.position.z);
			if (CAMERA.transform.position.z > 3400)
				CAMERA.transform.position = new Vector3 (CAMERA.transform.position.x, CAMERA.transform.position.y, 3400);
			if (CAMERA.transform.position.z < 1600)
				CAMERA.transform.position = new Vector3 (CAMERA.transform.position.x, CAMERA.transform.position.y, 1600);
		}
		CAMERA.transform.position = new Vector3 (CAMERA.transform.position.x, 1500, CAMERA.transform.position.z);

		CLOSE_MAP_.SetActive (true);
		MAP_NAV.SetActive (true);

		//МАПВЬЮ ВКЛЮЧИМ
		if (MAP_CHANGER.CURRENT_MAP_SNOW) {
			GLOBALMAP_OBJ.SetActive (false);
			GLOBALMAP_SNOW_OBJ.SetActive (true);
		} else {
			GLOBALMAP_OBJ.SetActive (true);
			GLOBALMAP_SNOW_OBJ.SetActive (false);
		}
		// Layer_MOD limits what the camera draws while the map is open; CLOSE_MAP restores
		// Layer_ORG.
		Camera.main.cullingMask = Layer_MOD;
		// Objects tagged MAP_OBJ are turned to face the camera, which looks straight down.
		GameObject[] MAF_PREFAB = GameObject.FindGameObjectsWithTag ("MAP_OBJ");
		foreach (GameObject dt in MAF_PREFAB) {
			dt.transform.rotation = Quaternion.Euler (90, 0, 0);
		}
	}

	public void FIND_ME()
	{
		CAMERA.transform.position = new Vector3 (PLAYER.transform.position.x, CAMERA.transform.position.y, PLAYER.transform.position.z);
	}

	public void SHOW_MAP()
	{
		NAVI_MAP.shader = MAP_SHADER;
		// The map shader gets a faint white tint with alpha 0.15 and a green emission.
		NAVI_MAP.SetColor ("_Color", new Color (1, 1, 1, 0.15f));
		NAVI_MAP.SetColor("_Emission", new Color(0,1,0,0));
		StartCoroutine (SHOW ());
	}

	public void CLOSE_MAP()
	{
		NAVI_MAP.shader = NOT_MAP_SHADER;
		WAT_MAP.SetActive (false);
		FOR_MAP_PLAYER.SetActive (false);
		FOR_MAP_PLAYER2.SetActive (false);
		// A waypoint still waiting for a tap is cancelled, but a placed one stays.
		if(POINT_MODE == 1)
			POINT_MODE = 0;
		WATER_BACK2.SetActive (true);
		WATER_BACK.SetActive (false);
		WATER_MAIN.SetActive (true);
		if (!MAP_CHANGER.CURRENT_MAP_SNOW) {
			ROAD.transform.localPosition = new Vector3 (-1649.194f, -13.44688f, -1205.464f);
			ROAD.GetComponent<MeshCollider> ().enabled = true;
		} else {
			GameObject[] SNOW_ROAD = GameObject.FindGameObjectsWithTag ("SNOW_ROAD");
			foreach (GameObject item in SNOW_ROAD) {
				item.GetComponent<MeshCollider> ().enabled = true;
				item.transform.position = new Vector3 (0, 0, 0);
			}
		}
		// Runs before the far clip plane is reset below, so it uses the map value: after SHOW that
		// is 2100, giving 2060.
		Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40;
		Terrain.activeTerrain.heightmapPixelError = 50;
		// Puts the camera 8 units above the truck, 8 back in z and 8 toward +x.
		CAMERA.transform.position = ZIL.transform.position;
		CAMERA.transform.position += Vector3.up * 8;
		CAMERA.transform.position -= Vector3.forward * 8;
		CAMERA.transform.position -= Vector3.left * 8;
		OPEN_MAP_.SetActive (true);
		CLOSE_MAP_.SetActive (false);
		FOG.SetActive (false);
		Camera.main.GetComponent<FlareLayer> ().enabled = true;
		// CAM_VIEW 0 to 3 gives a far clip of 180, 240, 300 or 400; any other value keeps the
		// current one.
		if (GAME.CAM_VIEW == 0)
			Camera.main.farClipPlane = 180;
		if (GAME.CAM_VIEW == 1)
			Camera.main.farClipPlane = 240;
		if (GAME.CAM_VIEW == 2)
			Camera.main.farClipPlane = 300;
		if (GAME.CAM_VIEW == 3)
			Camera.main.farClipPlane = 400;
        CLOSE_MAP_.SetActive(false);
		//МАПВЬЮ ВЫКЛЮЧИМ
		if (MAP_CHANGER.CURRENT_MAP_SNOW) {
			GLOBALMAP_OBJ.SetActive (false);
			GLOBALMAP_SNOW_OBJ.SetActive (false);
		} else {
			GLOBALMAP_OBJ.SetActive (false);
			GLOBALMAP_SNOW_OBJ.SetActive (false);
		}
		Camera.main.cullingMask = Layer_ORG;
		MAPVIEW = false;
		Time.timeScale = 1.1f;
		Camera.main.transform.localRotation = Quaternion.Euler (-2, 0, 0);
		// With the engine off, ENGINE_RUN is shown instead of the driving UI and brake button.
		if (PLAYER.GetComponent<RCC_CarControllerV3> ().engineRunning) {
			BRAKE_BUTTON.GetComponent<UnityEngine.UI.Image>().enabled = true;
			PLAYER_UI.SetActive (true);
		} else {
			ENGINE_RUN.SetActive (true);
		}
		EVENT_UI.SetActive (true);
		CAMERA.GetComponent<RCC_Camera> ().enabled = true;
		MAP_NAV.SetActive (false);
	}
}
