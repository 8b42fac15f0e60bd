/*
 * Controls a single AI car. Traffic cars move along world X and are removed once they are 250
 * units behind the camera. Other cars can honk back at the player and are removed beyond 360
 * units, which frees a slot in the shared traffic counter. Every 80 frames it also switches the
 * night light on when it is raining or the game hour is outside 6–18.
 */
using UnityEngine;

public class AI_CAR_OFFON : MonoBehaviour
{
	private GameObject PLAYER;

	private float distance;

	public GameObject NIGHT_LIGHT;

	public GameObject CAR_OBJ;

	private int rnd;

	private bool mimo;

	public AudioClip BIP_SND;

	public bool TRAFFIC;

	public bool TRAFFIC_SIDE;

	public int SPEED;

	private void Start()
	{
		if (!TRAFFIC)
		{
			PLAYER = GAME.PLAYER;
		}
	}

	private void Update()
	{
		if (TRAFFIC)
		{
			if (!TRAFFIC_SIDE)
			{
				// TRAFFIC_SIDE picks the direction of travel: −X when false and +X when true, at
				// SPEED units per second.
				base.transform.position += Vector3.left * Time.deltaTime * (float)SPEED;
			}
			else
			{
				base.transform.position -= Vector3.left * Time.deltaTime * (float)SPEED;
			}
		}
		// Movement runs every frame, but the checks below run only every 80th frame to save work.
		if (Time.frameCount % 80 != 0)
		{
			return;
		}
		if (!TRAFFIC)
		{
			distance = Vector3.Distance(PLAYER.transform.position, CAR_OBJ.gameObject.transform.position);
			if (distance < 80f && RCC_MobileButtons.GUDOK_PLAY == 1 && rnd == 0)
			{
				AudioSource.PlayClipAtPoint(BIP_SND, CAR_OBJ.gameObject.transform.position);
			}
		}
		// Rain turns the light on first. The hour check below only turns it off when it is not
		// raining, so rain keeps the light on during the day.
		if (WEATHER_CONTROL.WEATHER_STATUS == "RAIN")
		{
			if (!NIGHT_LIGHT.activeInHierarchy)
			{
				NIGHT_LIGHT.SetActive(value: true);
			}
		}
		else if (NIGHT_LIGHT.activeInHierarchy && WEATHER_CONTROL.WEATHER_STATUS != "RAIN")
		{
			NIGHT_LIGHT.SetActive(value: false);
		}
		if (TOD_Time.GAME_HOUR > 5 && TOD_Time.GAME_HOUR < 19)
		{
			if (NIGHT_LIGHT.activeInHierarchy && WEATHER_CONTROL.WEATHER_STATUS != "RAIN")
			{
				NIGHT_LIGHT.SetActive(value: false);
			}
		}
		else if (!NIGHT_LIGHT.activeInHierarchy)
		{
			NIGHT_LIGHT.SetActive(value: true);
		}
		// distance is only updated on check frames, so removal happens up to 80 frames after the
		// car passes 360 units.
		if (!TRAFFIC)
		{
			if (distance > 360f)
			{
				// Keeps the spawn counter in line with the number of live cars, and never lets it
				// go below 0.
				DAMAGE_SYSTEM.CARS_TRAFFIC--;
				if (DAMAGE_SYSTEM.CARS_TRAFFIC < 0)
				{
					DAMAGE_SYSTEM.CARS_TRAFFIC = 0;
				}
				Object.Destroy(base.gameObject);
			}
		}
		else if (base.gameObject.transform.position.x < Camera.main.transform.position.x - 250f)
		{
			Object.Destroy(base.gameObject);
		}
	}
}
