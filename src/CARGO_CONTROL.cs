/*
 * Models cargo loss: when the static DAMAGED flag is raised, each cargo object spawns leak
 * effects, removes a random share of CARGO_MODE.CARGO_PERCENT and, for dry cargo, shrinks its
 * visible load to match.
 */
using System;
using UnityEngine;   
   
   
public class CARGO_CONTROL : MonoBehaviour { 

 
 
 public bool IS_DRY; //Сухой
 
 /// <summary>
 /// Raised elsewhere and cleared at the end of each Update, so a single raise costs cargo on one
 /// frame only.
 /// </summary>
 public static bool DAMAGED;
 
 public bool TANKER;
 private int pnevmo;
 
 public bool TRAL;
 
 public GameObject PARTICLE_;
 public GameObject PARTICLE_ST;
 public GameObject PARTICLE_TRAL;

void Start() {
 
 
 pnevmo = PlayerPrefs.GetInt("UPG_ITEM3");
 
 if(pnevmo == 1){
	// The upgrade halves the fragility value, which halves the largest possible loss per hit.
	CARGO_MODE.XRUPKOST /= 2;
 }

 DAMAGED = false;
 
 if(IS_DRY){
  // Visible height is percent/100 − 0.25, so a full load gives 0.75 and 25 % gives 0.
  transform.localScale = new Vector3(transform.localScale.x, CARGO_MODE.CARGO_PERCENT/100f - 0.25f, transform.localScale.z);
 }
}



 void Update() {
  
  
// When TURNTRUCK is 2, all cargo is lost.
if(DAMAGE_SYSTEM.TURNTRUCK == 2){
 CARGO_MODE.CARGO_PERCENT = 0; 
}
   
if(DAMAGED == true & GAME.CARGO_MODE == 1){
   
   
   
 if(TANKER){
  	
	 GameObject d = Instantiate(PARTICLE_, PARTICLE_ST.transform.position, transform.rotation ) as GameObject; 
 }
 
 
 if(TRAL){
 	GameObject d = Instantiate(PARTICLE_TRAL, PARTICLE_ST.transform.position, transform.rotation ) as GameObject; 
 }
 
 
 // Trawl cargo shows its effect but loses no percentage. A nonzero RAMA_ halves the largest
 // possible loss.
 if(CARGO_MODE.CARGO_PERCENT >0 & !TRAL){
  	
	if(GAME.RAMA_ == 0){
	 CARGO_MODE.CARGO_PERCENT -= UnityEngine.Random.Range(0,CARGO_MODE.XRUPKOST);
	}else{
	 CARGO_MODE.CARGO_PERCENT -= UnityEngine.Random.Range(0,CARGO_MODE.XRUPKOST/2);
	}
	
	if(CARGO_MODE.CARGO_PERCENT < 0){
		CARGO_MODE.CARGO_PERCENT = 0;
	}

  }
  

   
   if (IS_DRY){
   transform.localScale = new Vector3(transform.localScale.x, CARGO_MODE.CARGO_PERCENT/100f - 0.25f, transform.localScale.z);
   }
    
   
}
    DAMAGED = false;
} 
}
