/*
 * Every 10 frames, plays the "death" animation once the station has exploded, then disables itself
 * so the clip starts only once.
 */
using UnityEngine;   
   
  public class BLOW_MAN : MonoBehaviour {

 
 void  Update() {
if(Time.frameCount % 10 == 0){


if(BENZIN_SERVICE.BLOW_ > 0){
		
	this.gameObject.GetComponent<Animation>().clip = this.gameObject.GetComponent<Animation>().GetClip( "death" );
	this.gameObject.GetComponent<Animation>().Play(); 
	this.enabled = false; 
} 

 
}
} 
}
