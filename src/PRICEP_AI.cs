/*
 * Marks a zone where the player is blocked. The static flags are shared by every instance and are
 * cleared on each Start. While the player stays inside an instance with DESABLE set, its sprites
 * turn translucent red and DESABLE_ is raised, which PRICEP_TRIGGER checks before highlighting.
 * Leaving the zone restores white and clears DESABLE_.
 */
using UnityEngine;

public class PRICEP_AI : MonoBehaviour
{
public static bool DESABLE_, PRICEP_,PRICEP_INTRIGGER,PRICEP_TANKER_;
public bool DESABLE;
public GameObject BASE, SPR1, SPR2,SPR3;

 void Start()
{

DESABLE_ = false;
PRICEP_ = false;
PRICEP_INTRIGGER = false;
}

 void OnTriggerStay(Collider car)
{
	// The non-short-circuit & evaluates all three conditions. DESABLE is the per-instance switch.
	if(car.gameObject.tag == "Player" & PRICEP_ == false & DESABLE == true) 
	{
	DESABLE_ = true;
	SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,0f,0f,0.6f);
	SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,0f,0f,0.6f);
	BASE.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,0f,0f,0.6f);
	SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,0f,0f,0.6f);
	PRICEP_INTRIGGER = false;
	}
}


void OnTriggerExit(Collider car)
{
	if(car.gameObject.tag == "Player" & DESABLE == true) 
	{
	DESABLE_ = false;
	SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.6f);
	SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.6f);
	BASE.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.6f);
	SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,0.6f);
	PRICEP_INTRIGGER = false;
	}
}

void Update()
{
// Once PRICEP_ is set, every instance that still runs Update deactivates itself.
if(PRICEP_) 
{
gameObject.SetActive(false);
}    
}
}
