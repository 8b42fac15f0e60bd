/*
 * A single player hit faster than 35 blows up the station: it spawns the explosion and fire,
 * pushes every nearby rigidbody, adds fines and sets BENZIN_SERVICE.BLOW_ to 10, which other
 * scripts read.
 */
using System;
using UnityEngine;   
  
  public class BLOW_GASSTATION : MonoBehaviour {

 public	GameObject FIRE;
 public	GameObject EXPLODE;
 private int h;
 
 
 void OnTriggerEnter (Collider car2){

// The h flag keeps a second trigger contact in the same frame from running the blast twice before
// the object is destroyed.
if(car2.gameObject.tag == "Player" & h == 0 & RCC_CarControllerV3.CAR_SPEED > 35){
	
	h = 1;
	
	
	
GameObject ex = Instantiate(EXPLODE,transform.position,transform.rotation) as GameObject;
GameObject fi = Instantiate(FIRE,transform.position,transform.rotation) as GameObject;

Collider[] car = Physics.OverlapSphere(transform.position, 2000 );

foreach(var hit in car){ 
Rigidbody rb = hit.GetComponent<Rigidbody>(); 
if(rb != null){
rb.AddExplosionForce (15000, transform.position, 2500);
}
}   
	
// The fine is added only if the police see the blast and no fine screen is already open. A chase
// adds its own fine.
if(DPS_PATRUL.IN_VIEW_ZONE == true & !DPS_PATRUL.SHOW_SHTRAF_UI){

	SHTRAF.OBJ_STRAF_ += UnityEngine.Random.Range(2500, 3500);
	DPS_PATRUL.SHOW_SHTRAF_UI = true;
	
}

if(DPS_PATRUL.CHASE){
	DPS_FALIED.OBJ_STRAF_ += UnityEngine.Random.Range(2500, 3500);
}

	
BENZIN_SERVICE.BLOW_ = 10;

 
 Destroy(this.gameObject);
	
}

 }
 
  }
