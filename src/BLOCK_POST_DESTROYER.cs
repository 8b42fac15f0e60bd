/*
 * Every 300 frames, destroys this object once the camera is farther away than 220 units, or 800
 * units during a police chase.
 */
using UnityEngine;   
 
  
  public class BLOCK_POST_DESTROYER : MonoBehaviour {
 
 
 
 void  LateUpdate() {


if(Time.frameCount % 300 == 0){ 
 if(Vector3.Distance(this.gameObject.transform.position, Camera.main.transform.position) > 220  & !DPS_PATRUL.CHASE){
        Destroy(this.gameObject);
		return;
  }
 
   if(Vector3.Distance(this.gameObject.transform.position, Camera.main.transform.position) > 800  & DPS_PATRUL.CHASE == true){
        Destroy(this.gameObject);
		return;
  } 
 
}
 

}
}
