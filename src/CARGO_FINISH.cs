/*
 * Trigger zone that ends a cargo delivery. While the player's car is inside, the zone and its
 * three sprites are tinted green; once the car's speed drops below 1, it stops the engine, sets
 * the handbrake, switches the camera, clears the cargo state and destroys BASE. Leaving the zone
 * sets the tint back to white.
 */
using UnityEngine ;
using UnityEngine.UI ;

public class CARGO_FINISH : MonoBehaviour
{
	public GameObject BASE;
	public GameObject SPR1;
	public GameObject SPR2;
	public GameObject SPR3;
	GameObject player;
	/// <summary>
	/// Set to 0 in Awake and to 1 on the first stop inside the zone, so the finish steps run only
	/// once.
	/// </summary>
	public static int V_FINISH;
	
	void Awake ()
	{
		V_FINISH = 0;
		player = GAME.PLAYER;
	}
	
	
	
	 void OnTriggerStay(Collider car)
    {
		 if(car.gameObject.tag == "Player")
		{
			SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
			SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
			gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
			SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
			if(player.GetComponent<RCC_CarControllerV3>().speed < 1 & V_FINISH == 0)
			{
				V_FINISH = 1;
				player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
				player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
				RCC_Camera.CHANGE_CAM = 1;
				CARGO_MODE.PICKUP_GRUZ = -1;
				GAME.CARGO_MODE = 0;
				Destroy(BASE);
			}
		}
	}
	
	void OnTriggerExit(Collider car)
	{
		if(car.gameObject.tag == "Player")
		{
			SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
			SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
			gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
			SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
		}
	}
}
