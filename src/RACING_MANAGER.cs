using UnityEngine;

using UnityEngine.UI;
/// <summary>
/// Pages through three season panels, wrapping around at both ends, and locks seasons 2 and 3 until
/// race 20 or race 41 has a medal.
/// </summary>
public class RACING_MANAGER : MonoBehaviour {

	public  AudioClip CLICK;
	public Text 		SCORES_SEASON1;
	public Text 		SCORES_SEASON2;
	public Text 		SCORES_SEASON3;
	int 		CURRENT_SEASON;					//Сезон, мы листаем сезоны
	public GameObject 	SEASON1;				//Панелька 1 сезона
	public GameObject 	SEASON2;				//Панелька 2 сезона
	public GameObject 	SEASON3;				//Панелька 3 сезона
	public GameObject	CLOSED_SEASON;			//Показываем что сезон закрыт			
	public GameObject 	CLOSED_SEASON_ADD_2;	//Показываем что сезон закрыт, потому что 20 миссия не пройдена
	public GameObject 	CLOSED_SEASON_ADD_3;	//Показываем что сезон закрыт, потому что 41 миссия не пройдена
	public static int SCORES_SEASON_1;			//Очки в 1 сезоне
	public static int SCORES_SEASON_2;			//Очки во 2 сезоне
	public static int SCORES_SEASON_3;			//Очки во 3 сезоне

	public void NEXT()
	{				
		// Totals are zeroed before the panel switch so that the newly enabled race buttons can add
		// their points again in OnEnable.
		SCORES_SEASON_1=0;
		SCORES_SEASON_2=0;
		SCORES_SEASON_3=0;
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);		
		CURRENT_SEASON=CURRENT_SEASON+1;
		if (CURRENT_SEASON>3){
			CURRENT_SEASON=1;
		}
		OPEN_SEASON();
	}										
	public void PREV()
	{
		SCORES_SEASON_1=0;
		SCORES_SEASON_2=0;
		SCORES_SEASON_3=0;
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		CURRENT_SEASON=CURRENT_SEASON-1;
		if (CURRENT_SEASON<1){
			CURRENT_SEASON=3;
		}
		OPEN_SEASON();
	}
	/// <summary>
	/// The score text is filled in right after SetActive, so it shows the totals the race buttons
	/// added during activation.
	/// </summary>
	void OPEN_SEASON(){
		// Pages 2 and 3 clear the closed panel too, or it stays over an open season after paging
		// away from a closed one.
		CLOSED_SEASON.SetActive(false);
		CLOSED_SEASON_ADD_3.SetActive(false);
		CLOSED_SEASON_ADD_2.SetActive(false);
		if (CURRENT_SEASON==1){
			SEASON1.SetActive(true);
			SEASON2.SetActive(false);
			SEASON3.SetActive(false);
			CLOSED_SEASON.SetActive(false);
			CLOSED_SEASON_ADD_3.SetActive(false);
			CLOSED_SEASON_ADD_2.SetActive(false);
			if (GAME.LANGUAGE=="RUSSIAN"){
				SCORES_SEASON1.text=" "+SCORES_SEASON_1+" очков";
			}else{
				SCORES_SEASON1.text=" "+SCORES_SEASON_1+" scores";	
			}
		}
		if (CURRENT_SEASON==2){
			SEASON1.SetActive(false);
			SEASON2.SetActive(true);
			SEASON3.SetActive(false);
			if (GAME.LANGUAGE=="RUSSIAN"){
				SCORES_SEASON2.text=" "+SCORES_SEASON_2+" очков";
			}else{
				SCORES_SEASON2.text=" "+SCORES_SEASON_2+" scores";	
			}
		}
		if (CURRENT_SEASON==3){
			SEASON1.SetActive(false);
			SEASON2.SetActive(false);
			SEASON3.SetActive(true);
			if (GAME.LANGUAGE=="RUSSIAN"){
				SCORES_SEASON3.text=" "+SCORES_SEASON_3+" очков";
			}else{
				SCORES_SEASON3.text=" "+SCORES_SEASON_3+" scores";	
			}
		}
		// The lock happens only when the saved medal is exactly 4; a key that was never saved
		// reads as 0 and does not lock the season.
		if (PlayerPrefs.GetInt("RACING_MEDAL20")==4 & SEASON2.activeInHierarchy){
			SEASON2.SetActive(false);
			CLOSED_SEASON.SetActive(true);
			CLOSED_SEASON_ADD_2.SetActive(true);
			CLOSED_SEASON_ADD_3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("RACING_MEDAL41")==4 & SEASON3.activeInHierarchy){
			SEASON3.SetActive(false);
			CLOSED_SEASON.SetActive(true);
			CLOSED_SEASON_ADD_3.SetActive(true);
			CLOSED_SEASON_ADD_2.SetActive(false);
		}
	}
	// Use this for initialization
	void Start () {
		SCORES_SEASON_1=0;
		SCORES_SEASON_2=0;
		SCORES_SEASON_3=0;
		// All panels start hidden so that season 1's buttons are enabled, and their points added,
		// only once.
		SEASON1.SetActive(false);
		SEASON2.SetActive(false);
		SEASON3.SetActive(false);
		CLOSED_SEASON.SetActive(false);
		CLOSED_SEASON_ADD_3.SetActive(false);
		CLOSED_SEASON_ADD_2.SetActive(false);
		CURRENT_SEASON=1;
		OPEN_SEASON();
	}
}
