/*
 * Runs one spawned roadside patrol. On enable it resets the shared static flags and fine counters,
 * then picks from GAME.RESPECT whether this patrol will stop the player. While no chase runs,
 * every 60th frame it measures the distance to the player. It can despawn, start a chase, cancel
 * the check once the player has already passed, or whistle the player to the stop point. During a
 * chase it sounds warnings and then gunfire, switches the parked car to AI driving, and fills a
 * capture meter while close. The chase ends either in the DPS_FALIED screen or in an escape that
 * raises respect. The statics CHASE, SHOW_CHECK_ZONE, AFTER_CHECK and DPS_IN_ZONE are shared with
 * DPS_SERVICE and DPS_PREFAB.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Random;

public class DPS_PATRUL : MonoBehaviour
{
	/// <summary>
	/// These are copied from the spawning DPS_PREFAB. They pick which axis decides whether the
	/// player has already driven past, and the Revert flags flip that comparison.
	/// </summary>
	public bool x_check;
	public bool z_check;
	public bool x_check_Revert;
	public bool z_check_Revert;

	private GameObject FALIED_CHASE_UI;
	private GameObject CHASE_UI;
	private GameObject CHASE_UI_PERCENT;
	/// <summary>
	/// Capture progress from 0 to 1, shown as the meter's fill. Above 0.99 the player is caught.
	/// </summary>
	private float CHASE_PERCENT;
	private GameObject SHTARF_UI;

	public GameObject CAR;
	public GameObject CAR_LIGHT;
	public GameObject MAN;
	public GameObject POINT;
	public static bool SECTOR_CHANGED;
	public static bool CHASE;
	public static bool AFTER_CHECK;
	public GameObject NIGHT_LIGHT;
	public AudioClip svistok_snd;
	public AudioClip AK47_snd;
	public AudioClip AK47_hit1;
	public AudioClip AK47_hit2;
	public AudioClip AK47_hit3;
	public GameObject SOURCE1;
	public GameObject SOURCE2;
	private GameObject player;
	
	/// <summary>
	/// Advances at twice the scaled deltaTime once the player is caught. The sound plays after 0.3
	/// and the fine screen opens after 1.
	/// </summary>
	private float falied_timer;
	private bool falied_sound;
	public AudioClip FALIED_SND;

	public static bool IN_VIEW_ZONE;
	public static bool SHOW_CHECK_ZONE;
	public static bool SHOW_SHTRAF_UI;

	/// <summary>
	/// Starts at -3, so the first chase fine and warning wait until it climbs past 0 and then 5.
	/// </summary>
	private float police_snd;
	/// <summary>
	/// Warnings 1–3 use SOURCE1 and 4–6 use SOURCE2. After six warnings, gunfire replaces them.
	/// </summary>
	private int police_warnings;
	/// <summary>
	/// A value of 1 means this patrol will stop the player; 0 cancels the check.
	/// </summary>
	private int check_player;

	private float distance;
	/// <summary>
	/// Set to 1 by the whistle and not reset in this instance. This allows one whistle per patrol
	/// and also blocks the pass-by cancellation afterwards.
	/// </summary>
	private int svist;
	private int FIRE;
	private int FIRE_hit;
	public static bool DPS_IN_ZONE;

	private static System.Action<bool> vv;

	private void OnEnable()
	{
		SECTOR_CHANGED = false;
		CHASE = false;
		IN_VIEW_ZONE = false;
		SHOW_SHTRAF_UI = false;
		AFTER_CHECK = false;
		SHOW_CHECK_ZONE = false;
		SHTARF_UI = GameObject.Find("Canvas/EVENTS/PATRUL_SHTRAF");
		FALIED_CHASE_UI = GameObject.Find("Canvas/EVENTS/DPS_FALIED");
		CHASE_UI = GameObject.Find("Canvas/EVENTS/DPS_CHASE");
		CHASE_UI_PERCENT = GameObject.Find("Canvas/EVENTS/DPS_CHASE/cont/cont");
		CHASE_PERCENT = 0;
		CHASE_UI_PERCENT.GetComponent<Image>().fillAmount = CHASE_PERCENT;
		AFTER_CHECK = false;
		player = GAME.PLAYER;
		POINT.SetActive(false);
		police_warnings = 0;
		CHASE = false;
		NIGHT_LIGHT.SetActive(false);
		// CARGO_ is not reset here, unlike the other counters.
		DPS_FALIED.ANIMAL_ = 0;
		DPS_FALIED.SPEED_UP_ = 0;
		DPS_FALIED.OBJ_STRAF_ = 0;
		DPS_FALIED.DPS_CHASE_ = 0;
		DPS_FALIED.RED_LIGHT_ = 0;
		DPS_FALIED.DTP_ = 0;
		AFTER_CHECK = false;
		police_snd = -3;
		// Worked example: respect 6 or more gives 1. Respect 3–5 gives Range(0,2), so 0 or 1.
		// Respect 2 or less is overwritten by Range(0,3), so 0, 1 or 2, and only 1 stops the
		// player.
		if (GAME.CARGO_MODE == 1)
        {
			check_player = 1;
		}

		else
        {
			if (GAME.RESPECT > 5)
			{
				check_player = 1;
			}

			if (GAME.RESPECT < 6)
			{
				check_player = UnityEngine.Random.Range(0, 2);
			}

			if (GAME.RESPECT < 3)
			{
				check_player = UnityEngine.Random.Range(0, 3);
			}
		}

		
	}
	
	private void OnTriggerEnter (Collider car2) 
	{
		if (car2.gameObject.tag == "Player")
		{
			DPS_IN_ZONE = true;
		}

	}
	private void OnTriggerExit (Collider car2)
	{
		if (car2.gameObject.tag == "Player")
		{
			DPS_IN_ZONE = false;
			// Leaving the trigger mid-chase counts as an escape worth one respect point, against
			// three for outdistancing at 250.
			if (CHASE == true)
			{
				if (UnityEngine.Social.localUser.authenticated == true)
                {
					Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {});
				}

				DPS_SERVICE_.DPS_SEARCH_TIME = 1f;
				GAME.RESPECT = GAME.RESPECT + 1;
				GAME.SHOW_RESPECT = true;
			}


			DPS_IN_ZONE = false;
			Destroy(this.gameObject);
		}

	}
	void Update () 
	{
		if (AFTER_CHECK == true)
        {
			POINT.SetActive(false);
        }
		// The single & evaluates every operand. The marker reappears while a check is pending and
		// none has finished.
		if (SHOW_CHECK_ZONE & check_player == 1 & CHASE == false & AFTER_CHECK == false)
        {
			POINT.SetActive(true);
        }

		// Audio objects are switched off once playback ends, so later warnings can activate them
		// again.
		if (SOURCE1.activeInHierarchy && SOURCE1.GetComponent<AudioSource>().isPlaying == false) {SOURCE1.SetActive(false);}
		if (SOURCE2.activeInHierarchy && SOURCE2.GetComponent<AudioSource>().isPlaying == false) {SOURCE2.SetActive(false);}

		// The interval is counted in frames, so it lasts longer in real time at low frame rates.
		if (Time.frameCount % 60 == 0 & CHASE == false)
		{
			// The fine UI opens only when V_DPS is 0 and the UI is not already open, and the flag
			// is consumed here.
			if (SHOW_SHTRAF_UI & DPS_SERVICE_.V_DPS == 0  & !SHTARF_UI.activeInHierarchy)
			{
				SHTARF_UI.SetActive(true);
				SHOW_SHTRAF_UI = false;
			}
			distance = Vector3.Distance(this.gameObject.transform.position, player.transform.position);  
			// Destroy takes effect at the end of the frame, so the checks below still run in this
			// pass.
			if (distance > 400)
			{
				Destroy(this.gameObject);
				DPS_IN_ZONE = false;
			}

			if (distance < 140)
			{
				IN_VIEW_ZONE = true;
			}

			else
            {
				IN_VIEW_ZONE = false;
            }

			// Returning skips the rest of this frame, so the chase branch first runs on the next
			// frame.
			if (distance < 80 & DPS_SERVICE_.DPS_SEARCH_TIME > 0) // факт погони за игроком
            {
				CHASE = true;
				CHASE_PERCENT = 0;
				return;

			}


            // Worked example: with x_check set and no Revert, a player within 100 units whose x is
            // already greater than the patrol's has passed. The stop point's DPS_SERVICE is then
            // disabled and the check dropped.
            if (x_check_Revert == false)
            {
				if (x_check == true)
				{
					if (distance < 100 & this.gameObject.transform.position.x < player.transform.position.x & svist == 0)
					{
						POINT.GetComponent<DPS_SERVICE>().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;
					}
				}

			}

			else
            {
				if (x_check == true)
				{
					if (distance < 100 & this.gameObject.transform.position.x > player.transform.position.x & svist == 0)
					{
						POINT.GetComponent<DPS_SERVICE>().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;
					}

				}

			}

			if (z_check_Revert == false)
            {
				if (z_check == true)
				{
					if (distance < 100 & this.gameObject.transform.position.z < player.transform.position.z & svist == 0)
					{
						POINT.GetComponent<DPS_SERVICE>().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;
					}

				}

			}

			else
            {
				if (z_check == true)
				{
					if (distance < 100 & this.gameObject.transform.position.z > player.transform.position.z & svist == 0)
					{
						POINT.GetComponent<DPS_SERVICE>().enabled = false;
						check_player = 0;
						SHOW_CHECK_ZONE = false;
					}

				}

			}






			// The whistle needs the player within 40 units, a pending check, no car wash in use
			// and a speed above 5.
			if (distance < 40 & svist == 0 & check_player == 1 & WASH_SERVICE.V_WASH == 0 & RCC_CarControllerV3.CAR_SPEED > 5)
			{
				svist = 1;
				AudioSource.PlayClipAtPoint(svistok_snd, Camera.main.transform.position);
				SHOW_CHECK_ZONE = true;
				MAN.GetComponent<Animator>().enabled = true;
			}

		}


		// The search time is held at 0 for as long as the chase lasts.
		if (CHASE == true)
		{
			DPS_SERVICE_.DPS_SEARCH_TIME = 0;
			// During a chase, distance is measured from CAR rather than from this object, every
			// 50th frame. police_snd grows only when the player's speed is above 10. At 60 fps
			// each sample adds about 0.23.
			if (Time.frameCount % 50 == 0)
			{
				distance = Vector3.Distance(CAR.gameObject.transform.position, player.transform.position);
				if (RCC_CarControllerV3.CAR_SPEED > 10) { 
				police_snd = police_snd + (Time.deltaTime * 14) + UnityEngine.Random.Range(0, 1); }

			}

			// The chase fine is drawn once, from 1000 to 1999, since the integer Range excludes
			// its maximum.
			if (police_snd > 0 & DPS_FALIED.DPS_CHASE_ == 0)
            {
				DPS_FALIED.DPS_CHASE_ = UnityEngine.Random.Range(1000, 2000);
			}
			if (police_snd > 5 & police_warnings < 6)
            {
				police_snd = 0;
				police_warnings++;
				if (police_warnings < 4) { SOURCE1.SetActive(true); } else { SOURCE2.SetActive(true); }

			}

			// Gunfire needs more than six warnings and the car within 90 units. It picks one of
			// three hit sounds and flags crash damage, and also cargo damage in cargo mode 1.
			if (police_snd > 5 & police_warnings > 5 & distance < 90)
			{
				police_snd = 0;
				AudioSource.PlayClipAtPoint(AK47_snd, Camera.main.transform.position);
				FIRE_hit = UnityEngine.Random.Range(0, 3);
				if (FIRE_hit == 0) { AudioSource.PlayClipAtPoint(AK47_hit1, Camera.main.transform.position); }
				if (FIRE_hit == 1) { AudioSource.PlayClipAtPoint(AK47_hit2, Camera.main.transform.position); }
				if (FIRE_hit == 2) { AudioSource.PlayClipAtPoint(AK47_hit3, Camera.main.transform.position); }
				DAMAGE_SYSTEM.CRASH_ = true;
				if (GAME.CARGO_MODE == 1) { CARGO_CONTROL.DAMAGED = true; }
			}

			// On the first chase frame the parked car becomes an AI driver. The trigger is
			// disabled, and the officer and stop point are hidden.
			if (CAR.GetComponent<RCC_CarControllerV3>().enabled == false)
			{
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				CAR_LIGHT.SetActive(true);
				CAR.GetComponent<RCC_AICarController>().enabled = true;
				CAR.GetComponent<RCC_CarControllerV3>().enabled = true;
				MAN.SetActive(false);
				POINT.SetActive(false);
				CAR.GetComponent<AudioSource>().enabled = true;
			}
			CHASE_UI_PERCENT.GetComponent<Image>().fillAmount = CHASE_PERCENT;
			if (CHASE_PERCENT > 0.99f)
			{

				CHASE_UI.SetActive(false);
				Time.timeScale = 0.2f;

				if (falied_sound == false & falied_timer > 0.3f)
				{
					falied_sound = true;
					AudioSource.PlayClipAtPoint(FALIED_SND, Camera.main.transform.position);
				}
				Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;

				falied_timer = falied_timer + (Time.deltaTime * 2f);
				
				// Time is nearly frozen and the fine screen is shown. DPS_FALIED.CLOSE_ later
				// restores the time scale.
				if (falied_timer > 1)
				{
					Time.timeScale = 0.0001f;
					FALIED_CHASE_UI.SetActive(true);
					CHASE_UI.SetActive(false);
					CHASE = false;
					DPS_IN_ZONE = false;
					Destroy(this.gameObject);
					falied_timer = 0;
					falied_sound = false;
					return;
				}
				

			}
			// Above speed 15 the fill rate is 1.4·dt/speed, so driving faster fills the meter more
			// slowly. At speed 28 with dt 0.02 that adds 0.001 per frame, against 0.0029 at speed
			// 15 or below.
			if (distance < 18) 
            {
				if (RCC_CarControllerV3.CAR_SPEED > 15)
                {
					CHASE_PERCENT = CHASE_PERCENT + Time.deltaTime / RCC_CarControllerV3.CAR_SPEED * 1.4f; }
				else
                {
					CHASE_PERCENT = CHASE_PERCENT + Time.deltaTime / 7;
				}

				if (CHASE_PERCENT < 0.99f)
                {
					CHASE_UI.SetActive(true);
				}
				}
			
			else
            {
				// Outside 18 units the meter drains at dt/8 and is hidden once it falls under
				// 0.01.
				if (CHASE_PERCENT > 0)
                {
					CHASE_PERCENT = CHASE_PERCENT - Time.deltaTime / 8;
					if (CHASE_PERCENT < 0.01f)
                    {
						CHASE_UI.SetActive(false);
					}
				}
				
			}

			// Outdistancing the car counts as an escape: the search time is set to 1 and respect
			// rises by 3.
			if (distance > 250f)
			{
				DPS_SERVICE_.DPS_SEARCH_TIME = 1;
				GAME.RESPECT = GAME.RESPECT + 3;
				GAME.SHOW_RESPECT = true;
				DPS_IN_ZONE = false;
				Destroy(this.gameObject);
			}

		}

		// Rain turns the lights on, and clear weather turns them off. The hour check runs
		// afterwards, so at night (outside hours 6–18) they end up on regardless.
		if (Time.frameCount % 300 == 0)
           {
				if (WEATHER_CONTROL.WEATHER_STATUS == "RAIN")
				{
				if (NIGHT_LIGHT.activeInHierarchy == false)
					{
						NIGHT_LIGHT.SetActive(true);
					}
				}
				else
				{
				if (NIGHT_LIGHT.activeInHierarchy & WEATHER_CONTROL.WEATHER_STATUS == "CLEAR")
					{
						NIGHT_LIGHT.SetActive(false);
					}
				}

				if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
				{
				if (NIGHT_LIGHT.activeInHierarchy & WEATHER_CONTROL.WEATHER_STATUS == "CLEAR")
					{
						NIGHT_LIGHT.SetActive(false);
					}
				}
				else
				{
					if (NIGHT_LIGHT.activeInHierarchy == false)
					{
						NIGHT_LIGHT.SetActive(true);
					}

				}
		}

	}
	
}
