/*
 * Plays an animal's death the first time a "Player" collider enters at a car speed above 20. It
 * removes the AudioSource and the trigger collider, plays the sound at the camera, cross-fades to
 * the death clip and adds a random fine of 1300–1999.
 */
using UnityEngine;

public class ANIMAL_DEATH_TRIGGER : MonoBehaviour
{
	public AnimationClip DEATH_ANIM;

	public AudioClip SND;

	private int h;

	public BoxCollider cld;

	private void OnTriggerEnter(Collider car2)
	{
		if (car2.gameObject.tag == "Player" && (double)RCC_CarControllerV3.CAR_SPEED > 20.0 && h == 0)
		{
			if ((bool)base.gameObject.GetComponent<AudioSource>())
			{
				Object.Destroy(base.gameObject.GetComponent<AudioSource>());
			}
			Object.Destroy(cld);
			AudioSource.PlayClipAtPoint(SND, Camera.main.transform.position);
			base.gameObject.GetComponent<Animation>().CrossFade(DEATH_ANIM.name, 0.2f);
			// The patrol fine is added only when no fine dialog is showing yet, and this sets that
			// flag. The chase fine is added on its own, whether or not a patrol fine was added.
			if (DPS_PATRUL.IN_VIEW_ZONE && !DPS_PATRUL.SHOW_SHTRAF_UI)
			{
				SHTRAF.ANIMAL_ += Random.Range(1300, 2000);
				DPS_PATRUL.SHOW_SHTRAF_UI = true;
			}
			if (DPS_PATRUL.CHASE)
			{
				DPS_FALIED.ANIMAL_ += Random.Range(1300, 2000);
			}
			// h and disabling the script together make sure the death and its fines happen only
			// once.
			h = 1;
			base.enabled = false;
		}
	}
}
