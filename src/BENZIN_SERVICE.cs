/*
 * Runs a roadside fuel station: the player stops inside its trigger, confirms an engine stop, then
 * buys fuel one litre at a time until the money runs out, the tank is full or the player cancels.
 * OnTriggerStay offers the stop prompt, and STOP_ENGINE opens either the fuelling screen or, on a
 * random roll, a repair screen. ZAPRAVKA starts fuelling, Update charges per litre and ends the
 * fill, and OTMENA cancels a fill or leaves the station. The static BLOW_ is set by the explosion
 * script elsewhere and read here and by BLOW_MAN, and it switches the station to its blown-up look
 * while it decays.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class BENZIN_SERVICE : MonoBehaviour {
	
	public Material GAS_STATION_MAT; 
	public	Texture GAS_STATION_TEX;
	public	Texture GAS_STATION_TEX_BLOW;
	public	Text WELCOME_TEXT;
	public Image ICON;
	public Text OTMENA_TEXT;
	public AudioClip ZAPR_END_AUDIO;
	public	Text BENZ_CUR_ALL;
	public	Text STATUS;
	public	GameObject ZAPR_BUTTON;
	public GameObject ZAPRAVKA_REMONT_UI;
	
	public Image BENZ_POLOSA;
	public	Text MY_MONEY;
	public	Text LITR_COST;
	
	/// <summary>
	/// Set to 1 by STOP_ENGINE and reset only in OnTriggerExit, so the stop prompt cannot come back
	/// until the car has left the trigger.
	/// </summary>
	public static int V_ZAPRAVKE;
	
	public	GameObject ENGINE_RUN;
	public	GameObject ZAPRKAVKA_UI;
	public	GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;
	
	public	GameObject UI_STOP_ENGINE;
	public	GameObject SPR1;
	public	GameObject SPR2;
	public	GameObject SPR3;
	
	/// <summary>
	/// Explosion timer. While above zero, the blown texture is shown and the station refuses
	/// service.
	/// </summary>
	public static float BLOW_;
	/// <summary>
	/// Price of one litre, drawn from 20 to 39 because the int Range excludes its maximum.
	/// </summary>
	private int LITR_COST_;
	/// <summary>
	/// Fractional progress toward the next litre. It starts at -1 on arrival, so the first litre
	/// takes twice as long as later ones.
	/// </summary>
	private float ZAPR;
	/// <summary>
	/// 1 while a fill is in progress and 0 otherwise. It gates ZAPRAVKA, the per-litre loop in
	/// Update and what OTMENA does.
	/// </summary>
	private int ZAPRAVKA_NOW;
	public	GameObject player;
	
	private int cost_rnd;
	
	
	/// <summary>
	/// Seconds left on the current repair. The repair roll is redrawn only once this has counted
	/// down to exactly 0.
	/// </summary>
	private float REMONT_TIME;
	/// <summary>
	/// Result of the 0..11 repair roll. Only the value 1 opens the repair screen, a 1 in 12 chance.
	/// </summary>
	private int REMONT;
	
	public	GameObject OTMENA_BUT;
	public	GameObject OTMENA_BUT2;
	
	/// <summary>
	/// Puts the station into its idle, intact state and draws the first litre price.
	/// </summary>
	void Awake(){
		

		GAS_STATION_MAT.mainTexture =  GAS_STATION_TEX;
		
		BLOW_ = 0;
		
		if(GAME.LANGUAGE == "RUSSIAN"){
			STATUS.text = "Ожидание";
		}else{
			STATUS.text = "Waiting";
		}
		
		OTMENA_BUT2.SetActive(false);
		ZAPR = -1;
		ZAPRAVKA_NOW = 0;
		ZAPRKAVKA_UI.SetActive(false);
		UI_STOP_ENGINE.SetActive(false);
		V_ZAPRAVKE = 0;
		
		LITR_COST_ = UnityEngine.Random.Range(20, 40);
		
	}
	
	
	/// <summary>
	/// Freezes the car at the pump and opens the matching screen, filling in money, price and tank
	/// level.
	/// </summary>
	public void STOP_ENGINE(){ 
	
	GAME.BLUR_UI = true;
	
	
	UI_STOP_ENGINE.SetActive(false);
	BRAKE_BUTTON.GetComponent<Image>().enabled = false;
	UI_CANVAS.SetActive(false);
	
	player.GetComponent<RCC_CarControllerV3>().engineRunning = false;  
	player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
	
	
	// While a repair timer is still running, the previous roll is reused, so a repair stop shows
	// the repair screen again and draws a new timer.
	if(REMONT_TIME == 0){
	  REMONT = UnityEngine.Random.Range(0, 12);
	}
	
	  if(REMONT == 1){
		  
		  REMONT_TIME = UnityEngine.Random.Range(40, 70);
		  ZAPRKAVKA_UI.SetActive(false); 
		  ZAPRAVKA_REMONT_UI.SetActive(true);
	  }else{
		  ZAPRKAVKA_UI.SetActive(true); 
	  }
	
	
	// Marks the car as served so OnTriggerStay stops offering the engine-stop prompt.
	V_ZAPRAVKE = 1;
	
	RCC_Camera.CHANGE_CAM = 1;

	if(GAME.LANGUAGE == "RUSSIAN"){
		MY_MONEY.text = ""+GAME.PLAYER_MONEY + " Руб";
		LITR_COST.text = ""+LITR_COST_ + " Руб"; 
	  BENZ_CUR_ALL.text = ""+GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " л";			  
	}else{
		MY_MONEY.text =  ""+GAME.PLAYER_MONEY + " Rub";
		LITR_COST.text = ""+LITR_COST_ + " Rub";
		BENZ_CUR_ALL.text =  ""+GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " L";
	}
	
	// Bars are scaled to a 350 L double tank or a 175 L single tank. For example, 70 L in a single
	// tank gives a fill of 0.4.
	if(GAME.BENZIN_DOUBLEBAK == 1){
		BENZ_POLOSA.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f; 
		
	}else{
		BENZ_POLOSA.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f; 
	}
	
   if(GAME.BENZIN_DOUBLEBAK == 1){
		ICON.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;
	}else{
		ICON.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;
	}
	
	
	// Hours 7–11 give the morning greeting, 12–18 the day greeting, 19–23 the evening greeting and
	// 0–6 the night greeting.
	if(GAME.LANGUAGE == "RUSSIAN"){
			if(TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12){
				WELCOME_TEXT.text = "Доброе утро! Сеть заправок АЗС 24 приветствует вас!";
			}
			if(TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19){
				WELCOME_TEXT.text = "Добрый день! Сеть заправок АЗС 24 приветствует вас!";
			}
			if(TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24){
				WELCOME_TEXT.text = "Добрый вечер! Сеть заправок АЗС 24 приветствует вас!";
			}
			if(TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7){
				WELCOME_TEXT.text = "Доброй ночи! Сеть заправок АЗС 24 приветствует вас!";
			}
	}else{
			if(TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12){
				WELCOME_TEXT.text = "Good morning! The network of gas stations 24 welcomes you!";
			}
			if(TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19){
				WELCOME_TEXT.text = "Good day! The network of gas stations 24 welcomes you!";
			}
			if(TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24){
				WELCOME_TEXT.text = "Good evening! The network of gas stations 24 welcomes you!";
			}
			if(TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7){
				WELCOME_TEXT.text = "Good night! The network of gas stations 24 welcomes you!";
			}
	}
	
	
	
	ZAPR_BUTTON.SetActive(true);
	OTMENA_BUT.SetActive(true);
	OTMENA_BUT2.SetActive(false);
	
	// A negative balance is shown in red.
	if(GAME.PLAYER_MONEY < 0){
		MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
	}else{
		MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
	}
	
	}
	
	
	 /// <summary>
	 /// During a fill, this stops the fill and keeps the station screen open. Otherwise it leaves
	 /// the station, asks for a save and brings back the driving controls.
	 /// </summary>
	 public void OTMENA(){
		 
		 player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
		 ZAPRAVKA_REMONT_UI.SetActive(false);
		 // Both language branches reset the same state, and only their texts differ.
		 if(ZAPRAVKA_NOW == 1){
		 
		 if(GAME.LANGUAGE == "RUSSIAN"){
			OTMENA_TEXT.text = "Выход"; 
			ZAPRAVKA_NOW = 0;
			ZAPR = 0;
			STATUS.text = "Ожидание";
		}else{
			OTMENA_TEXT.text = "Quit";
			ZAPRAVKA_NOW = 0;
			ZAPR = 0;
			STATUS.text = "Waiting";
		}
		
		
		ZAPR_BUTTON.SetActive(true);
		OTMENA_BUT.SetActive(true);
		OTMENA_BUT2.SetActive(false);
		
		
		this.gameObject.GetComponent<AudioSource>().enabled = false;
		AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
		 
		 }else{
			 // Leaving the station. V_ZAPRAVKE stays 1, so the prompt stays hidden until the car
			 // exits the trigger.
			 GAME.SAVE_GAME = true;
			 GAME.BLUR_UI = false;
			 this.gameObject.GetComponent<AudioSource>().enabled = false;
			 ENGINE_RUN.gameObject.SetActive(true);
			 ZAPRKAVKA_UI.gameObject.SetActive(false);
		 }
	 }
		
 
	
	
	/// <summary>
	/// Starts a fill only when the tank has room, no fill is running and the money covers at least
	/// one litre. Otherwise the press does nothing.
	/// </summary>
	public void ZAPRAVKA(){
		 
		 
		// The station's AudioSource is switched on here and off again when the fill ends or is
		// cancelled.
		if(GAME.BENZIN_CURRENT < GAME.BENZIN_ALL & ZAPRAVKA_NOW == 0 & GAME.PLAYER_MONEY >= LITR_COST_ ){
		
	if(GAME.LANGUAGE == "RUSSIAN"){
	  OTMENA_TEXT.text = "Отмена";
	  STATUS.text = "Заправка";
		}else{
	  OTMENA_TEXT.text = "Cancel";
	  STATUS.text = "Fill";
		}
	  this.gameObject.GetComponent<AudioSource>().enabled = true;
	
	
	   ZAPRAVKA_NOW = 1;
	  ZAPR_BUTTON.SetActive(false);
	  OTMENA_BUT.SetActive(false);
	  OTMENA_BUT2.SetActive(true);
	  
	  }
	}
	
	
	/// <summary>
	/// Runs the explosion decay, the per-litre fuelling loop with its end conditions, and the
	/// repair countdown.
	/// </summary>
	void Update(){

		if(BLOW_  > 0){
		GAS_STATION_MAT.mainTexture = GAS_STATION_TEX_BLOW;
		
		// BLOW_ drops by 1/50 per second. Starting from the 10 set by the explosion, it reaches
		// the 0.1 cutoff after (10 − 0.1) × 50 = 495 seconds.
		BLOW_ -= Time.deltaTime/50;
		
		if(BLOW_ < 0.1f){
				GAS_STATION_MAT.mainTexture = GAS_STATION_TEX;
				BLOW_ = 0;
		}
		
		}

	
	// The colour check runs every frame because the balance can fall below zero during a fill.
	if(ZAPRAVKA_NOW == 1){
		
		if(GAME.PLAYER_MONEY < 0){
			MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
		}else{
			MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
		}
		
		
	// Progress rises by 10 per second, so one litre is added about every 0.1 s. At a price of 30,
	// a fill costs about 300 per second.
	ZAPR += Time.deltaTime*10;
	
	
	
	// The remainder is dropped at reset, so at most one litre is charged per frame.
	if(ZAPR > 1){
		
		ZAPR = 0;
		
		GAME.PLAYER_MONEY -= LITR_COST_;
		GAME.BENZIN_CURRENT++;
		
		if(GAME.LANGUAGE == "RUSSIAN"){
		MY_MONEY.text = ""+GAME.PLAYER_MONEY + " Руб";
		LITR_COST.text = ""+LITR_COST_ + " Руб"; 
	  BENZ_CUR_ALL.text = ""+GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " л";			  
		}else{
		MY_MONEY.text =  ""+GAME.PLAYER_MONEY + " Rub";
		LITR_COST.text = ""+LITR_COST_ + " Rub";
		BENZ_CUR_ALL.text =  ""+GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " L";
		}
		
		
		if(GAME.BENZIN_DOUBLEBAK == 1){
		ICON.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;
		}else{
		ICON.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;
		}
		
		if(GAME.BENZIN_DOUBLEBAK == 1){
		BENZ_POLOSA.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;  
		}else{
		BENZ_POLOSA.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;  
		} 
		
	}
	
		// The fill ends when the next litre can't be paid for or the tank is full. ZAPRAVKA_NOW
		// drops to 0, so this block runs only once per fill.
		if(GAME.PLAYER_MONEY < LITR_COST_ | GAME.BENZIN_CURRENT >= GAME.BENZIN_ALL){
			
			
			if(GAME.BENZIN_CURRENT >= GAME.BENZIN_ALL){
			if (Social.localUser.authenticated) {
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FULL_TANK", 100.0d, (bool success) => {
			});
			}
			}
			// Without the premium version, an ad is shown with a 1 in 3 chance, since only the
			// value 1 out of 0..2 triggers it.
			if(!MENU_MANAGER.PREMIUM_VERSION){  
			int ads_rnd = UnityEngine.Random.Range(0, 3);

				if(ads_rnd == 1){

				if (AppodealAds.Unity.Api.Appodeal.canShow (128)) {
				AppodealAds.Unity.Api.Appodeal.show (128);
				} else {
				AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
				}
				
				}
			}
			
			
			
			if(GAME.LANGUAGE == "RUSSIAN"){
			OTMENA_TEXT.text = "Готово"; 
			WELCOME_TEXT.text = "Спасибо за выбор нашей АЗС! Удачного пути!";
			STATUS.text = "Ожидание";
		}else{
			OTMENA_TEXT.text = "Complete";
			WELCOME_TEXT.text = "Thank you for choosing our gas station! Have a good day!";
			STATUS.text = "Waiting";
		}
		
			ZAPRAVKA_NOW = 0;
			ZAPR = 0;
			this.gameObject.GetComponent<AudioSource>().enabled = false;
			AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);

		}
		
		
		}
	
		// The repair countdown runs in real seconds whether or not a fill is running.
		if(REMONT_TIME > 0){
			
			REMONT_TIME -= Time.deltaTime;
			
			// Values below 0.1 snap to exactly 0, which is what STOP_ENGINE checks before rolling
			// again.
			if(REMONT_TIME < 0.1f){
				REMONT_TIME = 0;
			}
			
		}
	
	

	}


	
	
	/// <summary>
	/// While the player is inside, this tints the zone red or green and shows the engine-stop
	/// prompt only when every condition holds.
	/// </summary>
	void OnTriggerStay(Collider car) {
 if(car.gameObject.tag == "Player"){
	
  // Red means service is refused because of an explosion or a police chase, and green means the
  // station is available.
  if(BLOW_ > 0 | DPS_PATRUL.CHASE){  
	SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
	SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
	this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
	SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
  }else if(BLOW_ == 0  & !DPS_PATRUL.CHASE){
	SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
	SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
	this.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
	SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
  }  
	 
	 
	// The prompt needs a near-stopped car, no station or repair screen already open, no chase, no
	// explosion and no blurred UI.
	if(player.GetComponent<RCC_CarControllerV3>().speed < 1 & !ZAPRKAVKA_UI.activeInHierarchy & V_ZAPRAVKE == 0 & !ZAPRAVKA_REMONT_UI.activeInHierarchy & !DPS_PATRUL.CHASE & BLOW_ == 0  & !GAME.BLUR_UI){
			UI_STOP_ENGINE.SetActive(true);  
			
			if(GAME.LANGUAGE == "RUSSIAN"){
				OTMENA_TEXT.text = "Выход"; 
			}else{
				OTMENA_TEXT.text = "Quit";
			}
		
		
		
		}else{
			UI_STOP_ENGINE.SetActive(false);
		} 

		 
     
     }

	}
	
	
	
	/// <summary>
	/// These two resets run for any collider that leaves, not only the player.
	/// </summary>
	void OnTriggerExit(Collider car) {
	V_ZAPRAVKE = 0;
ZAPR = -1;

 if(car.gameObject.tag == "Player"){
	 
    // When the player leaves, there is a 1 in 6 chance of a new price for the next visit.
    cost_rnd = UnityEngine.Random.Range(0, 6);
	
	if(cost_rnd == 1){
		LITR_COST_ = UnityEngine.Random.Range(20, 40);
	}
	 
	// The sprites return to their neutral tint and the prompt is hidden on exit.
	SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
	SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
	this.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
	SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
     
	 UI_STOP_ENGINE.SetActive(false);

  }
}
	
}
