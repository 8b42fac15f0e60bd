/*
 * Shows the handbrake's wear as an image fill and locks the brake button once it is worn out.
 * Outside career mode, the fill is full and the script turns itself off.
 */
using UnityEngine;
using UnityEngine.UI;

public class BRAKE_ : MonoBehaviour {

/// <summary>
/// Wear level from 0 to 1. It is loaded here from prefs and read every 100 frames. Below 0.01, it
/// counts as fully worn.
/// </summary>
public static float DAMAGED;
public GameObject BRAKE;

 void Start() {
	if(PlayerPrefs.GetInt("CARRER_MODE") == 0){
     
	 DAMAGED = PlayerPrefs.GetFloat("HAND_BRAKE_");
	
     this.gameObject.GetComponent<Image>().fillAmount = DAMAGED;
    }else{
		 this.gameObject.GetComponent<Image>().fillAmount = 1;
         this.enabled = false;
	}
  
 } 

 
 void  Update() {
  
  
  
  
    // Checked every 100 frames, so a change to DAMAGED shows up with a short delay.
    if(Time.frameCount % 100 == 0){
  
  if(DAMAGED < 0.01f){
      DAMAGED = 0; 
      BRAKE.GetComponent<RCC_UIController>().enabled = false;
	  BRAKE.GetComponent<Button>().interactable = false; 
      this.gameObject.GetComponent<Image>().fillAmount = 0; 
  }else{
   BRAKE.GetComponent<RCC_UIController>().enabled = true;
   BRAKE.GetComponent<Button>().interactable = true; 
   this.gameObject.GetComponent<Image>().fillAmount = DAMAGED;  
  }
    } 
} 
}
