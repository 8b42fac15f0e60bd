/*
 * Pages between three season panels of hill levels. Start, NEXT and PREV zero the static season
 * scores before OPEN_SEASON activates one panel. Activating the panel runs OnEnable on its level
 * buttons, which add 10 per completed level before the score text is written, so three done levels
 * show " 30 scores". Seasons 2 and 3 are replaced by a closed panel unless nonzero values are
 * stored under HILL21 and HILL43.
 */
using UnityEngine;
using UnityEngine.UI;

public class HILL_MANAGER : MonoBehaviour {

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
/// The level buttons' OnEnable adds to these totals, so they must be zeroed before a panel is
/// activated again or the counts would pile up.
/// </summary>
public static int SCORES_SEASON_1;
public static int SCORES_SEASON_2;
public static int SCORES_SEASON_3;
public AudioClip CLICK;

	void Start () {
		SCORES_SEASON_1 = 0;
		SCORES_SEASON_2 = 0;
		SCORES_SEASON_3 = 0;
		// All panels are deactivated first, so the activation in OPEN_SEASON fires the buttons'
		// OnEnable.
		SEASON1.SetActive(false);
		SEASON2.SetActive(false);
		SEASON3.SetActive(false);
		CLOSED_SEASON.SetActive(false);
		CLOSED_SEASON_ADD_3.SetActive(false);
		CLOSED_SEASON_ADD_2.SetActive(false);
		CURRENT_SEASON = 1;
		OPEN_SEASON();
	}
	
	public void NEXT (){
	SCORES_SEASON_1 = 0;
	SCORES_SEASON_2 = 0;
	SCORES_SEASON_3 = 0;
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	CURRENT_SEASON += 1;
	// Wraps from 3 back to 1; PREV wraps the other way, from 1 to 3.
	if (CURRENT_SEASON > 3){
		CURRENT_SEASON = 1;
	}
	OPEN_SEASON();
	}
	
	public void PREV (){
	SCORES_SEASON_1 = 0;
	SCORES_SEASON_2 = 0;
	SCORES_SEASON_3 = 0;
	AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	CURRENT_SEASON -= 1;
	if (CURRENT_SEASON < 1){
		CURRENT_SEASON = 3;
	}
	OPEN_SEASON();
	}
	
	void OPEN_SEASON (){
	
	
	if (CURRENT_SEASON == 1){
		SEASON1.SetActive(true);
		SEASON2.SetActive(false);
		SEASON3.SetActive(false);
		CLOSED_SEASON.SetActive(false);
		CLOSED_SEASON_ADD_3.SetActive(false);
		CLOSED_SEASON_ADD_2.SetActive(false);
		CLOSED_SEASON.SetActive(false);
		
		if (GAME.LANGUAGE == "RUSSIAN"){
		SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " очков";
		}else{
		SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " scores";
		}
		
		
		}
	
		if (CURRENT_SEASON == 2){
		SEASON1.SetActive(false);
		SEASON2.SetActive(true);
		SEASON3.SetActive(false);
		CLOSED_SEASON.SetActive(false);
		CLOSED_SEASON_ADD_3.SetActive(false);
		CLOSED_SEASON_ADD_2.SetActive(false);
		
		if (GAME.LANGUAGE == "RUSSIAN"){
		SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " очков";
		}else{
		SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " scores";
		}
		
		}
		
		if (CURRENT_SEASON == 3){
		SEASON1.SetActive(false);
		SEASON2.SetActive(false);
		SEASON3.SetActive(true);
		CLOSED_SEASON.SetActive(false);
		CLOSED_SEASON_ADD_3.SetActive(false);
		CLOSED_SEASON_ADD_2.SetActive(false);
	
		if (GAME.LANGUAGE == "RUSSIAN"){
		SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " очков";
		}else{
		SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " scores";
		}
		
		}
		
		//SEASON CLOSE
		
		if (PlayerPrefs.GetInt("HILL21") == 0){
			// This check runs after the score text is set, so a locked season's buttons are still
			// counted; SEASON2 is active here only when season 2 is the page just opened.
			if (SEASON2.activeInHierarchy){
				SEASON2.SetActive(false);
				CLOSED_SEASON.SetActive(true);
				CLOSED_SEASON_ADD_2.SetActive(true);
				CLOSED_SEASON_ADD_3.SetActive(false);
			}
		}
		
		if (PlayerPrefs.GetInt("HILL43") == 0){
			if (SEASON3.activeInHierarchy){
				SEASON3.SetActive(false);
				CLOSED_SEASON.SetActive(true);
				CLOSED_SEASON_ADD_3.SetActive(true);
				CLOSED_SEASON_ADD_2.SetActive(false);
			}
		}
	
	}
	
	
}
