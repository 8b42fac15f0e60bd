using System.Collections;
using UnityEngine;

public class AI_COLLISION : MonoBehaviour
{
	public GameObject COLLISION_FIRE;

	public GameObject RED_FIRE;

	private bool dtp2;

	private int dtp;

	private IEnumerator NORMAL_MODE_CAR()
	{
		yield return new WaitForSeconds(16f);
		COLLISION_FIRE.SetActive(value: false);
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
		ContactPoint[] contacts = collision.contacts;
		bool chaseFined = false;
		// The crash counter is saved only on the first player contact, because dtp2 is never
		// reset.
		foreach (ContactPoint contactPoint in contacts)
		{
			if (!(contactPoint.otherCollider.tag == "Player"))
			{
				continue;
			}
			if (!dtp2)
			{
				GAME.DTP_ALL++;
				PlayerPrefs.SetInt("DTP_ALL", GAME.DTP_ALL);
				dtp2 = true;
			}
			// dtp is never set in this class, so it stays 0 and this block runs on every
			// contact; the chase fine is added once per collision.
			if (dtp == 0)
			{
				if (DPS_PATRUL.IN_VIEW_ZONE && !DPS_PATRUL.SHOW_SHTRAF_UI)
				{
					SHTRAF.DTP_ += Random.Range(200, 500);
					DPS_PATRUL.SHOW_SHTRAF_UI = true;
				}
				if (DPS_PATRUL.CHASE && !chaseFined)
				{
					DPS_FALIED.DTP_ += Random.Range(200, 500);
					chaseFined = true;
				}
			}
			COLLISION_FIRE.SetActive(value: true);
			// Each contact starts its own timer, and the fire is hidden 16 s after the earliest
			// one.
			StartCoroutine(NORMAL_MODE_CAR());
		}
	}
}
