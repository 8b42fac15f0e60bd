/*
 * Pages through three season panels: NEXT and PREV move CURRENT_SEASON around 1..3, and
 * OPEN_SEASON shows that panel with its point total. The static totals are filled by
 * RALLY_LEVELS.OnEnable, so each page change zeroes them first. While the medal stored for level
 * 20 or 41 is 4, a closed panel replaces season 2 or 3 respectively.
 */
using UnityEngine;
using UnityEngine.UI;

public class RALLY_MANAGER : MonoBehaviour {

	public AudioClip CLICK;
	
	public static int SCORES_SEASON_1;
	public static int SCORES_SEASON_2;
	public static int SCORES_SEASON_3;
	
	public Text SCORES_SEASON1;
	public Text SCORES_SEASON2;
	public Text SCORES_SEASON3;
	
	private int CURRENT_SEASON;
	public GameObject SEASON1;
	public GameObject SEASON2;
	public GameObject SEASON3;
	public GameObject CLOSED_SEASON;
	public GameObject CLOSED_SEASON_ADD_2;
	public GameObject CLOSED_SEASON_ADD_3;
	
	/// <summary>
	/// Season 3 wraps to 1. The totals are cleared first, otherwise re-enabled stage buttons would
	/// add their points again.
	/// </summary>
	public void NEXT (){
	SCORES_SEASON_1 = 0;
	SCORES_SEASON_2 = 0;
	SCORES_SEASON_3 = 0;
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	CURRENT_SEASON = CURRENT_SEASON +1;
	if (CURRENT_SEASON > 3 ) {CURRENT_SEASON = 1;}
	OPEN_SEASON ();
	}
	
	/// <summary>
	/// Season 1 wraps to 3, with the same reset of the totals as NEXT.
	/// </summary>
	public void PREV (){
	SCORES_SEASON_1 = 0;
	SCORES_SEASON_2 = 0;
	SCORES_SEASON_3 = 0;
	
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	CURRENT_SEASON = CURRENT_SEASON -1;
	if (CURRENT_SEASON < 1 ) {CURRENT_SEASON = 3;}
	OPEN_SEASON ();
	}

	void OPEN_SEASON (){	
		// Pages 2 and 3 clear the closed panel too, or it stays over an open season after paging
		// away from a closed one.
		CLOSED_SEASON.SetActive(false);
		CLOSED_SEASON_ADD_3.SetActive(false);
		CLOSED_SEASON_ADD_2.SetActive(false);
		if (CURRENT_SEASON == 1) {
		SEASON1.SetActive(true);
		SEASON2.SetActive(false);
		SEASON3.SetActive(false);		
		CLOSED_SEASON.SetActive(false);	
		CLOSED_SEASON_ADD_3.SetActive(false);		
		CLOSED_SEASON_ADD_2.SetActive(false);		
			// Unity runs OnEnable of newly activated objects inside SetActive(true), so the total
			// written here already includes points added during that activation.
			if (GAME.LANGUAGE =="RUSSIAN") {
			SCORES_SEASON1.text =" "+SCORES_SEASON_1+ " очков";
			} else {
			SCORES_SEASON1.text =" "+SCORES_SEASON_1+ " scores";
			}
		}	
		if	(CURRENT_SEASON == 2) {
		SEASON1.SetActive(false);
		SEASON2.SetActive(true);
		SEASON3.SetActive(false);
			if (GAME.LANGUAGE =="RUSSIAN") {
			SCORES_SEASON2.text =" "+SCORES_SEASON_2+ " очков";
			} else {
			SCORES_SEASON2.text =" "+SCORES_SEASON_2+ " scores";
			}
		}	
		if	(CURRENT_SEASON == 3) {
		SEASON1.SetActive(false);
		SEASON2.SetActive(false);
		SEASON3.SetActive(true);
			if (GAME.LANGUAGE =="RUSSIAN") {
			SCORES_SEASON3.text =" "+SCORES_SEASON_3+ " очков";
			} else {
			SCORES_SEASON3.text =" "+SCORES_SEASON_3+ " scores";
			}
		}
		
		
		// Checked after the page is chosen. The closed panel replaces season 2 only when season 2
		// is showing and level 20's stored medal is 4; season 3 depends on level 41 in the same
		// way.
		if(PlayerPrefs.GetInt("RALLY_MEDAL20")==4&&SEASON2.activeInHierarchy){
		SEASON2.SetActive(false);
		CLOSED_SEASON.SetActive(true);	
		CLOSED_SEASON_ADD_2.SetActive(true);		
		CLOSED_SEASON_ADD_3.SetActive(false);		
		}
		if(PlayerPrefs.GetInt("RALLY_MEDAL41")==4&&SEASON3.activeInHierarchy){
		SEASON3.SetActive(false);
		CLOSED_SEASON.SetActive(true);	
		CLOSED_SEASON_ADD_3.SetActive(true);		
		CLOSED_SEASON_ADD_2.SetActive(false);	
		}
	}
	
	/// <summary>
	/// Hides every panel, sets the season to 1, then lets OPEN_SEASON show it.
	/// </summary>
	void Start(){
	SCORES_SEASON_1 = 0;
	SCORES_SEASON_2 = 0;
	SCORES_SEASON_3 = 0;
	SEASON1.SetActive(false);
	SEASON2.SetActive(false);
	SEASON3.SetActive(false);
	CLOSED_SEASON.SetActive(false);
	CLOSED_SEASON_ADD_3.SetActive(false);
	CLOSED_SEASON_ADD_2.SetActive(false);
	CURRENT_SEASON =1;

		OPEN_SEASON ();
	}
	
}
