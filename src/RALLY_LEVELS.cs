/*
 * Drives one rally stage button. On enable it reads the stored unlock flag and medal for its ID,
 * sets the button's interactability and medal image, and adds the medal's points to a static
 * season total in RALLY_MANAGER. Loading copies snow, time, weather and medal thresholds into
 * static fields of RALLY_MANAGMENT and PARING_MANAGER, then loads the RALLY scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class RALLY_LEVELS : MonoBehaviour {

	public int ID;
	public int REAL_ID;
	public bool SNOW;
	
	private int OPEN;
	private int MEDAL_;
	public int GOLD_TIME_;
	public int SILVER_TIME_;
	public int BRONZE_TIME_;
	public Image MEDAL;
	public Sprite GOLD;
	public Sprite SILVER;
	public Sprite BRONZE;
	public string WEATHER_;
	public float TIME;
	
	public GameObject LOGO;
	public GameObject LOADING;
	
	public void LOAD_LEVEL () {
	
		if (SNOW) {RALLY_MANAGMENT.SNOW_ACTIVE = 1;} else {RALLY_MANAGMENT.SNOW_ACTIVE = 0;}
		PARING_MANAGER.SKY_TIME = TIME;
		RALLY_MANAGMENT.SKY_WEATHER = WEATHER_;		
		RALLY_MANAGMENT.GOLD_TIME = GOLD_TIME_;
		RALLY_MANAGMENT.SILVER_TIME = SILVER_TIME_;
		RALLY_MANAGMENT.BRONZE_TIME = BRONZE_TIME_;
		// IDs of 42 and above use a separate REAL_ID: for ID 45 with REAL_ID 3, RALLY_MANAGMENT.ID
		// becomes 3 and ID2 becomes 45.
		if (ID <42) { 
		RALLY_MANAGMENT.ID = ID;
		// A season-3 stage played before would otherwise leave its ID2 to replace this ID.
		RALLY_MANAGMENT.ID2 = 0;
		} else {
		RALLY_MANAGMENT.ID = REAL_ID;
		RALLY_MANAGMENT.ID2 = ID;
		}
		LOGO.SetActive (false);
		LOADING.SetActive (true);
		Application.LoadLevel ("RALLY");
	}
	
	void OnEnable (){
		OPEN = PlayerPrefs.GetInt ("RALLY"+ID);
		MEDAL_ = PlayerPrefs.GetInt ("RALLY_MEDAL"+ID);
		// Gold scores 10, silver 8 and bronze 5. ID below 21 counts toward season 1, 21 to 41
		// toward season 2, above 41 toward season 3. Totals grow on every enable, so RALLY_MANAGER
		// zeroes them before each page change.
		if(MEDAL_ ==1) { 
			MEDAL.sprite = GOLD;
			if(ID<21){RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1+10;}
			if(ID<42 && ID>20){RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2+10;}
			if(ID>41){RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3+10;}
		}			
		if(MEDAL_ ==2) {
			MEDAL.sprite = SILVER;
			if(ID<21){RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1+8;}
			if(ID<42 && ID>20){RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2+8;}
			if(ID>41){RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3+8;}
		}
		if(MEDAL_ ==3) {
			MEDAL.sprite = BRONZE;
			if(ID<21){RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1+5;}
			if(ID<42 && ID>20){RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2+5;}
			if(ID>41){RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3+5;}
		}
		
		// PlayerPrefs.GetInt returns 0 for a key never saved, so a stage with no stored unlock
		// value stays locked.
		if (OPEN ==0) {
			gameObject.GetComponent<Button>().interactable =false;
		} else {
			gameObject.GetComponent<Button>().interactable =true;
		}
		
		// Values below 4, including 0, keep the image near-white; a value of 4 or more tints it
		// dark and translucent.
		if (MEDAL_<4) {
			MEDAL.color = new Color (1, 1, 1, 0.9f);
		} else {
			MEDAL.color = new Color (0, 0, 0, 0.6f);
		}
	}
}
