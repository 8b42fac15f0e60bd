/*
 * Season picker for the traffic levels. NEXT and PREV cycle CURRENT_SEASON through 1 to 3, and
 * OPEN_SEASON shows that season's panel with its score text. Seasons 2 and 3 stay behind a closed
 * panel until the save key TRAFFIC20 or TRAFFIC41 is nonzero; these are the same keys
 * TRAFFIC_LEVELS reads. Scores are static totals that level buttons add to in OnEnable, so they
 * are zeroed before each switch.
 */
using UnityEngine;
using UnityEngine.UI;

public class TRAFFIC_MANAGER : MonoBehaviour {

	public AudioClip CLICK;
	
	public Text SCORES_SEASON1;

	public Text SCORES_SEASON2;
	
	public Text SCORES_SEASON3;

	int CURRENT_SEASON;

	public GameObject SEASON1;

	public GameObject SEASON2;

	public GameObject SEASON3;

	public GameObject CLOSED_SEASON;
    public GameObject CLOSED_SEASON_ADD_2;
    public GameObject CLOSED_SEASON_ADD_3;

	public static int SCORES_SEASON_1;
	
	public static int SCORES_SEASON_2;
	
	public static int SCORES_SEASON_3;
	
	
	/// <summary>
	/// Zeroing first keeps the totals from piling up across switches, and season 3 wraps to 1.
	/// </summary>
	public void NEXT(){
		
	        SCORES_SEASON_1 = 0;
		
		    SCORES_SEASON_2 = 0;
		
		    SCORES_SEASON_3 = 0;
		
		    AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		
		    CURRENT_SEASON += 1;
		    
		    if(CURRENT_SEASON > 3){ CURRENT_SEASON = 1;}
		
		    OPEN_SEASON();
		
	}
	
	public void PREV() {

	        SCORES_SEASON_1 = 0;
		
		    SCORES_SEASON_2 = 0;
		
		    SCORES_SEASON_3 = 0;
		
		    AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		
		    // Season 1 wraps back to 3.
		    CURRENT_SEASON -= 1;
		    
		    if(CURRENT_SEASON < 1){ CURRENT_SEASON = 3;}
		
		    OPEN_SEASON();
	}

	void OPEN_SEASON(){
		
		bool h = true;
		
		// Each panel is activated before its text is written, so OnEnable handlers that add to the
		// score while it activates are already counted.
		if(CURRENT_SEASON == 1){
		
		   SEASON1.SetActive(h);
		
		   SEASON2.SetActive(false);
		
		   SEASON3.SetActive(false);
		
		   CLOSED_SEASON.SetActive(false);
           CLOSED_SEASON_ADD_3.SetActive(false);
           CLOSED_SEASON_ADD_2.SetActive(false);
		   
		   if(GAME.LANGUAGE == "RUSSIAN"){ SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " очков";}else{SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " scores";}
		
	    }
		
		if(CURRENT_SEASON == 2){
		
		   SEASON1.SetActive(false);
		
		   SEASON2.SetActive(h);
		
		   SEASON3.SetActive(false);
		
		   CLOSED_SEASON.SetActive(false);
           CLOSED_SEASON_ADD_3.SetActive(false);
           CLOSED_SEASON_ADD_2.SetActive(false);
		   
		   if(GAME.LANGUAGE == "RUSSIAN"){ SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " очков";}else{SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " scores";}
		
	    }
		
		if(CURRENT_SEASON == 3){
		
		   SEASON1.SetActive(false);
		
		   SEASON2.SetActive(false);
		
		   SEASON3.SetActive(h);
		
		   CLOSED_SEASON.SetActive(false);
           CLOSED_SEASON_ADD_3.SetActive(false);
           CLOSED_SEASON_ADD_2.SetActive(false);
		   
		   if(GAME.LANGUAGE == "RUSSIAN"){ SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " очков";}else{SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " scores";}
		
	    }
		
		
		// activeInHierarchy also needs the parents to be active. A locked season is hidden after
		// its text was set, and ADD_2 or ADD_3 shows which season is closed.
		if(PlayerPrefs.GetInt("TRAFFIC20") == 0 & SEASON2.activeInHierarchy == h){
			
			   SEASON2.SetActive(false);
		       CLOSED_SEASON.SetActive(true);
               CLOSED_SEASON_ADD_2.SetActive(true);
               CLOSED_SEASON_ADD_3.SetActive(false);
			
		}
		
		if(PlayerPrefs.GetInt("TRAFFIC41") == 0 & SEASON3.activeInHierarchy == h){
			
			   SEASON3.SetActive(false);
		       CLOSED_SEASON.SetActive(true);
               
               CLOSED_SEASON_ADD_2.SetActive(false);
               CLOSED_SEASON_ADD_3.SetActive(true);
			
		}
		
		
	}

	 /// <summary>
	 /// CURRENT_SEASON defaults to 0, so Start sets it to 1 before the first OPEN_SEASON.
	 /// </summary>
	 void Start () {
		
		 SCORES_SEASON_1 = 0;
		
		 SCORES_SEASON_2 = 0;
		
		 SCORES_SEASON_3 = 0;
		
		 SEASON1.SetActive(false);
		
		 SEASON2.SetActive(false);
		
		 SEASON3.SetActive(false);
		
		 CLOSED_SEASON.SetActive(false);
         CLOSED_SEASON_ADD_3.SetActive(false);
         CLOSED_SEASON_ADD_2.SetActive(false);
		
		 CURRENT_SEASON = 1;
		
		 OPEN_SEASON();
	}
}
