/*
 * Drives one hill-level button. On enable it reads the value saved under "HILL" + ID_: 0 leaves
 * the button non-interactable and any other value makes it interactable. A value of 2 also swaps
 * in DONE_IMG and adds 10 to the HILL_MANAGER score for its season. LOAD_LEVEL passes this
 * button's settings to CLIMB_MANAGMENT and TRAFFIC_MANAGMENT through static fields, shows LOADING
 * and loads the CLIMB scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class HILL_LEVELS : MonoBehaviour {

public GameObject text;
public static int ID; 
public int ID_;
public bool SEASON_2;
public bool SEASON_3;
public string WEATHER_;
public float TIME;
public float TIME_;
public float BENZ;
public float FROST_LEVEL;
public bool SNOW;
public bool SNOW_TIME;
public bool NEW_SKIN;
public Sprite DONE_IMG;
private int OPEN;
public GameObject LOGO;
public GameObject LOADING;

public static float BENZ__;
public static float TIME__;
	
	void OnEnable (){
	
	// Every button shares the static ID, which grows by 22 or 44 on each enable of a season 2 or 3
	// button; the key below reads ID_ instead.
	if (SEASON_2){
		ID += 22;
	}
	
	if (SEASON_3){
		ID += 44;
	}
	
	
	OPEN = PlayerPrefs.GetInt("HILL" + ID_);
	
	
	if (OPEN == 0){
	this.gameObject.GetComponent<Button>().interactable = false;
	}else{
	this.gameObject.GetComponent<Button>().interactable = true;
	}
	
	//DONE
	if (OPEN == 2){
	text.SetActive(false);
	this.gameObject.GetComponent<Image>().sprite = DONE_IMG;
	this.gameObject.GetComponent<Button>().interactable = true;
	this.gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
	
	// A button with neither season flag counts toward season 1.
	if ((!SEASON_2) & (!SEASON_3)){
	HILL_MANAGER.SCORES_SEASON_1 += 10;
	}
	
	if (SEASON_2){
	HILL_MANAGER.SCORES_SEASON_2 += 10;
	}
	
	if (SEASON_3){
	HILL_MANAGER.SCORES_SEASON_3 += 10;
	}
	
	}

	}
	

	public void LOAD_LEVEL (){
	TIME__ = TIME_;
	BENZ__ = BENZ;
	CLIMB_MANAGMENT.TIME_PO = TIME;
	CLIMB_MANAGMENT.ID = ID_;
	TRAFFIC_MANAGMENT.SKY_TIME = TIME;
	CLIMB_MANAGMENT.SKY_WEATHER = WEATHER_;
	CLIMB_MANAGMENT.SNOW_ = SNOW;
	CLIMB_MANAGMENT.SNOW_TIME = SNOW_TIME;
	CLIMB_MANAGMENT.BENZ_ = BENZ__;
	CLIMB_MANAGMENT.TIME_ = TIME;
	CLIMB_MANAGMENT.TIME = TIME__;
	CLIMB_MANAGMENT.NEW_SKIN = NEW_SKIN;
	CLIMB_MANAGMENT.FROST_LEVEL = FROST_LEVEL;
	CLIMB_MANAGMENT.SEASON_2 = SEASON_2;
	CLIMB_MANAGMENT.SEASON_3 = SEASON_3;

	LOGO.SetActive(false);
	LOADING.SetActive(true);
	
	if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 0){
		PlayerPrefs.SetInt("RATE_AFTER_GAME", 1);
	}
	
		
	Application.LoadLevel("CLIMB");
	}
	
}
