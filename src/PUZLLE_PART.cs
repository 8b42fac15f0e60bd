/*
 * Collectible piece saved per ID. A Player2 touch stores it, and an already-saved piece destroys
 * itself when enabled.
 */
using UnityEngine;

public class PUZLLE_PART : MonoBehaviour
{
public int ID;

 void OnTriggerEnter(Collider car)
{
	if(car.gameObject.tag == "Player2") 
	{
	PlayerPrefs.SetInt("PAZL_PART" + ID,1);
	PlayerPrefs.Save();
	MAP_CHANGER.PUZZLE_FOUND = true;
	Destroy(gameObject);
	}
}

private void OnEnable()
{
if(PlayerPrefs.GetInt("PAZL_PART" + ID) == 1)
{
Destroy(gameObject);
}
}
}
