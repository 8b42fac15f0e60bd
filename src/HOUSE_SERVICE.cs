/*
 * Acts as the trigger zone for one house. While the Player car stays inside, it copies its house
 * number and price into the shared statics CURRENT_HOUSE_NEW and CURRENT_HOUSE_COST and tints its
 * markers. Once the car is nearly stopped and not chased, it fills the info texts once per visit
 * and shows the stop-engine button. STOP_ENGINE halts the car and opens the buy or owned panel.
 * BUY_, GET_MONEY and QUIT_ then act on the statics, so they affect the house last stood at;
 * leaving the trigger resets the visit.
 */
using UnityEngine;
using UnityEngine.UI;

public class HOUSE_SERVICE : MonoBehaviour {
public GameObject HOUSE_UI;
private bool read_info;
public GameObject SPR1;
public GameObject SPR2;
public GameObject SPR3;
public GameObject player;
public int CURRENT_HOUSE;
public int CURRENT_PRICE;
public int CURRENT_ARENDA;
public string CURRENT_TYPE;
/// <summary>
/// STOP_ENGINE sets this to 1 and OnTriggerExit sets it back to 0; while it is 1, OnTriggerStay
/// keeps the stop-engine button hidden.
/// </summary>
public static int V_HOUSE;
public static bool NEW_DAY;
public GameObject UI_STOP_ENGINE;
public GameObject UI_CANVAS;
public Image BRAKE_BUTTON;
public Text TYPE_TEXT;
public Text TYPE_TEXT2;
public Text AVIABLE_;
public Text PRICE_TEXT;
public Text ARENDA_TEXT;
public Text ARENDA_TEXT2;
public GameObject ENGINE_RUN;
public GameObject FORMAP_ICO;
public GameObject BUY_UI;
public Button BUY_BUTTON;
public Button GET_BUTTON;
/// <summary>
/// Static and shared by every house; it holds whichever trigger the player last stayed in, and the
/// panel buttons read it.
/// </summary>
public static int CURRENT_HOUSE_NEW;
public static int CURRENT_HOUSE_COST;
int buy_;


	/// <summary>
	/// Colours this house's map icon red when its HOUSE_ key is 0 and green otherwise; BUY_ calls
	/// it again to recolour after a purchase.
	/// </summary>
	void OnEnable () {
		if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE) == 0){
			FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
		}else{
			FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
		}
	}

	public void STOP_ENGINE() {
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive(false);
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);
		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
		V_HOUSE = 1;
		RCC_Camera.CHANGE_CAM = 1;
		
		// A key of 0 opens the buy panel and 1 opens the owned panel; any other value opens
		// neither.
		if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE_NEW) == 0){
			BUY_UI.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE_NEW) == 1){
			HOUSE_UI.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Moves the stored HOUSE_ARENDA amount into the player's money and zeroes it, so the text then
	/// reads back "0 Rub"; it sets GAME.SAVE_GAME rather than saving here.
	/// </summary>
	public void GET_MONEY (){
		GAME.PLAYER_MONEY += PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW);
		PlayerPrefs.SetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW, 0);
		
		if (GAME.LANGUAGE == "RUSSIAN"){
			AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Руб";
		}else{
			AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Rub";
		}
		
		GAME.SAVE_GAME = true;
		GET_BUTTON.interactable = false;
		
	}
	
	public void BUY_ (){
		// The purchase goes through only when money covers the cost; for example, 50000 against a
		// cost of 30000 leaves 20000 and sets the HOUSE_ key to 1.
		if (GAME.PLAYER_MONEY >= CURRENT_HOUSE_COST){
			GAME.PLAYER_MONEY -= CURRENT_HOUSE_COST;
			PlayerPrefs.SetInt("HOUSE_" + CURRENT_HOUSE_NEW, 1);
			GAME.SAVE_GAME = true;
			BUY_UI.SetActive(false);
			HOUSE_UI.SetActive(true);
			OnEnable();
		}
		
				// This block runs on every call for non-premium players, whether or not the
				// purchase went through.
				if (MENU_MANAGER.PREMIUM_VERSION == false){
				if (AppodealAds.Unity.Api.Appodeal.canShow(128)){
							AppodealAds.Unity.Api.Appodeal.show(128);
						}else{
							AppodealAds.Unity.Api.Appodeal.show(3);
						}
					}
		}
		
		/// <summary>
		/// Releases the handbrake, turns ENGINE_RUN back on and closes both house panels.
		/// </summary>
		public void QUIT_ (){	
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive(true);
		BUY_UI.SetActive(false);
		HOUSE_UI.SetActive(false);
		}
	
	void OnTriggerStay (Collider car){
			if (car.gameObject.tag == "Player"){
			CURRENT_HOUSE_NEW = CURRENT_HOUSE;
			CURRENT_HOUSE_COST = CURRENT_PRICE;
					// Either branch tints the three markers and this sprite green at 0.6 alpha.
					if (DPS_PATRUL.CHASE){
						SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
						SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
						this.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
						SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
					}else{
						SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
						SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
						this.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
						SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
					}
				// The button appears only when speed is under 1, no panel has been opened this
				// visit and no chase is on.
				if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & V_HOUSE == 0 & !DPS_PATRUL.CHASE){
					
					// read_info limits the text setup to once per visit; OnTriggerExit clears it.
					if (read_info == false){
						if (GAME.PLAYER_MONEY >= CURRENT_HOUSE_COST){
							BUY_BUTTON.interactable = true;
							BUY_BUTTON.GetComponent<Image>().color = new Color(0.75f, 0.75f, 0.75f, 1);
						}else{
							BUY_BUTTON.GetComponent<Image>().color = new Color(1, 0, 0, 1);
							BUY_BUTTON.interactable = false;
						}
						
						// The English branch also translates CURRENT_TYPE in place, so the English
						// name stays in the field for later visits.
						if (GAME.LANGUAGE == "RUSSIAN"){
							AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Руб";
						}else{
							AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Rub";
							
							
							if (CURRENT_TYPE == "Квартира"){
								CURRENT_TYPE = "Apartment";
							}
							if (CURRENT_TYPE == "Частный дом"){
								CURRENT_TYPE = "Private house";
							}
							if (CURRENT_TYPE == "Коттедж"){
								CURRENT_TYPE = "Cottage";
							}
							if (CURRENT_TYPE == "Гараж"){
								CURRENT_TYPE = "Garage";
							}
							if (CURRENT_TYPE == "Склад"){
								CURRENT_TYPE = "Stock";
							}
						}
						
						// Collecting is possible only when a positive amount is stored for this
						// house.
						if (PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) > 0){
							GET_BUTTON.interactable = true;
						}else{
							GET_BUTTON.interactable = false;
						}

						if (GAME.LANGUAGE == "RUSSIAN"){
							PRICE_TEXT.text = CURRENT_HOUSE_COST + " Руб";
							TYPE_TEXT.text = CURRENT_TYPE;
							TYPE_TEXT2.text = CURRENT_TYPE;
							ARENDA_TEXT.text = "+ " + CURRENT_ARENDA + " Руб / День";
							ARENDA_TEXT2.text = "+ " + CURRENT_ARENDA + " Руб / День";
						}else{
							PRICE_TEXT.text = CURRENT_HOUSE_COST + " Rub";
							TYPE_TEXT.text = CURRENT_TYPE;
							TYPE_TEXT2.text = CURRENT_TYPE;
							ARENDA_TEXT.text = "+ " + CURRENT_ARENDA + " Rub / Day";
							ARENDA_TEXT2.text = "+ " + CURRENT_ARENDA + " Rub / Day";
						}
						
						read_info = true;
					}
				
					UI_STOP_ENGINE.SetActive(true);
				}else{
				UI_STOP_ENGINE.SetActive(false);
				}
			}
	}
	
		/// <summary>
		/// V_HOUSE is reset for any collider that leaves, before the tag check; the Player branch
		/// restores the markers to 0.9 alpha and hides the stop-engine button.
		/// </summary>
		void OnTriggerExit (Collider car){
		V_HOUSE = 0;
			if (car.gameObject.tag == "Player"){
			read_info = false;
			SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			this.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
			UI_STOP_ENGINE.SetActive(false);
			}
		}
	
}
