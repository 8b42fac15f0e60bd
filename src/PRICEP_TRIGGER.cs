/*
 * Highlights this zone green while a collider named PRICEP_TRIGGER stays inside, speed is below
 * 10, and PRICEP_AI reports neither PRICEP_ nor DESABLE_. It then publishes TANKER and raises
 * PRICEP_INTRIGGER. On exit the sprites turn white again and the flag clears.
 */
using UnityEngine;

public class PRICEP_TRIGGER : MonoBehaviour
{
public GameObject BASE, SPR1, SPR2,SPR3;
private GameObject player;
public bool TANKER;

private void Awake()
{
player = GameObject.Find("ZIL130_MAIN");

}


 void OnTriggerStay(Collider car)
{
	// This is checked on every stay step, so the highlight appears once speed drops below 10. It
	// matches by object name, not by tag.
	if(car.gameObject.name == "PRICEP_TRIGGER" & RCC_CarControllerV3.CAR_SPEED < 10 & PRICEP_AI.PRICEP_ == false & PRICEP_AI.DESABLE_ == false) 
	{
	SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
	SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
	gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
	SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,255,0,0.6f);
	PRICEP_AI.PRICEP_TANKER_ = TANKER;
	PRICEP_AI.PRICEP_INTRIGGER = true;
	}
}


void OnTriggerExit(Collider car)
{
	if(car.gameObject.name == "PRICEP_TRIGGER") 
	{
	SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
	SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
	gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
	SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255,255,255,0.9f);
	// The flag clears on exit even if the green conditions were never met.
	PRICEP_AI.PRICEP_INTRIGGER = false;
	}
}
}
