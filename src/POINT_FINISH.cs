/*
 * When a Player-tagged collider enters, point mode returns to 0 and BASE is destroyed.
 */
using UnityEngine;

public class POINT_FINISH : MonoBehaviour
{
public GameObject BASE, SPR3;
private GameObject player;

private void Awake()
{
player = GAME.PLAYER;
}

 void OnTriggerEnter(Collider car)
{
	if(car.gameObject.tag == "Player") 
	{
	GLOBAL_MAP.POINT_MODE = 0;
	Destroy(BASE);
	}
	
}
}
