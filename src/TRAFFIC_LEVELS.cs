/*
 * Level-select button. On enable it unlocks and medals itself from the save key TRAFFIC plus ID.
 * LOAD_LEVEL passes its settings to TRAFFIC_MANAGMENT and loads the TRAFFIC scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TRAFFIC_LEVELS : MonoBehaviour {

	public int ID;

	public Image MEDAL;

	public Sprite DONE_IMG;

    int OPEN;

	public string WEATHER_;

	public float TIME;

	public string TARGET;

	public int AMOUNT;

	public GameObject LOGO;
    public GameObject LOADING;
	

	public void LOAD_LEVEL()
	{
	   TRAFFIC_MANAGMENT.ID = ID;
	   TRAFFIC_MANAGMENT.SKY_TIME = TIME;
	   TRAFFIC_MANAGMENT.SKY_WEATHER = WEATHER_;
	   // Integer halving, so 7 becomes 3.
	   TRAFFIC_MANAGMENT.AMOUNT = AMOUNT / 2;
	   TRAFFIC_MANAGMENT.TARGET = TARGET;
	   LOGO.SetActive(false);
        LOADING.SetActive(true);
        if(PlayerPrefs.GetInt("RATE_AFTER_GAME") == 0) {
		      PlayerPrefs.SetInt("RATE_AFTER_GAME",1);
		}
	   Application.LoadLevel ("TRAFFIC");
	}

	void OnEnable()
	{
		OPEN = PlayerPrefs.GetInt("TRAFFIC" + ID);
		
		
		if(OPEN == 0)
		{
			gameObject.GetComponent<Button>().interactable = false;
		}else{
			gameObject.GetComponent<Button>().interactable = true;
		}
		
		// 2 marks a finished level. Each finished level adds 10 to its season total in
		// TRAFFIC_MANAGER: IDs up to 20 go to season 1, 21 to 41 to season 2, and 42 and up to
		// season 3.
		if(OPEN == 2)
		{
		   MEDAL.sprite = DONE_IMG;
		   gameObject.GetComponent<Button>().interactable = true;
		   MEDAL.color = new Color(1f,1f,1f,1f);
		   
		   
		   //ACHIEVEMENTS SCORES;
		   
		   if(ID < 21)
		   {
			   TRAFFIC_MANAGER.SCORES_SEASON_1 += 10;
		   }
		   
		   if(ID < 42 & ID > 20)
		   {
			   TRAFFIC_MANAGER.SCORES_SEASON_2 += 10;
		   }
		   
		    if(ID > 41)
		   {
			   TRAFFIC_MANAGER.SCORES_SEASON_3 += 10;
		   }
		   
		   
		}
	}
}
