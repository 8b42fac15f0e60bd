/*
 * Works like ANIMAL_CONTROL4 but with a 3500-unit range and a check every 600 frames. It always
 * destroys itself when GAME.ANIMAL is 0, since it has no exception for parking.
 */
using UnityEngine;

public class ANIMAL_CONTROL5 : MonoBehaviour
{
	public GameObject OBJ;

	private float distances;

	private float y;

	private void OnEnable()
	{
		if (GAME.ANIMAL == 0)
		{
			Object.Destroy(base.gameObject);
		}
	}

	private void Update()
	{
		if (Time.frameCount % 600 == 0)
		{
			distances = Vector3.Distance(Camera.main.transform.position, OBJ.transform.position);
			if (distances > 3500f)
			{
				OBJ.SetActive(value: false);
			}
			else if (TOD_Sky.Instance.IsDay)
			{
				OBJ.SetActive(value: true);
			}
		}
	}
}
