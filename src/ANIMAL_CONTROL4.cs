/*
 * Every 400 frames, hides OBJ when the camera is more than 250 units away, and shows it again
 * within that range only during the day. At night a nearby object keeps whatever state it had.
 * When GAME.ANIMAL is 0 the object destroys itself on enable, unless PARKING is set.
 */
using UnityEngine;

public class ANIMAL_CONTROL4 : MonoBehaviour
{
	public GameObject OBJ;

	private float distances;

	private float y;

	public bool ITS__BIRD;

	public bool PARKING;

	private void OnEnable()
	{
		if (GAME.ANIMAL == 0 && !PARKING)
		{
			Object.Destroy(base.gameObject);
		}
	}

	private void Update()
	{
		if (Time.frameCount % 400 != 0)
		{
			return;
		}
		distances = Vector3.Distance(Camera.main.transform.position, OBJ.transform.position);
		if (distances > 250f)
		{
			OBJ.SetActive(value: false);
		}
		else if (TOD_Sky.Instance.IsDay)
		{
			OBJ.SetActive(value: true);
		}
	}
}
