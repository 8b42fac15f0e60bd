using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Menu button for one race: it shows the saved medal, adds its points to the season totals and
/// loads the race.
/// </summary>
public class RACING_LEVELS : MonoBehaviour {

	public int			ID;				//ID миссии
	public int			REAL_ID;		//ID миссии на самом деле (если больше 41 проверять)
	public bool			SNOW;			//Если true то будет снег
	public Image		MEDAL;			//Для контроля медалей
	public Sprite		GOLD;			//Спрайт для золотой медали
	public Sprite		SILVER;			//Спрайт для серебряной медали
	public Sprite		BRONZE;			//Спрайт для бронзовой медали
	int 				OPEN;			//Открыта или закрыта миссия
	int 				MEDAL_;			//Какая медаль. По типу ID 1=золото 2=серебро 3=бронза 4=нет медали
	public string 		WEATHER_;		//Погода на IOS версии moderate или cloudy
	public float 		TIME; 			//Время суток (чемболее 18 будет ночь)
	public GameObject 	LOGO;			//Лого что бы отключить
	public GameObject 	LOADING;		//Лоаджинг стороны

	public void LOAD_LEVEL()
	{
		if (SNOW){
			RACING_MANAGMENT.SNOW_ACTIVE=1;
		}
		else
		{
			RACING_MANAGMENT.SNOW_ACTIVE=0;
		}
		PARING_MANAGER.SKY_TIME=TIME;			
		RACING_MANAGMENT.SKY_WEATHER=WEATHER_;		
		RACING_MANAGMENT.ID=ID;
		// IDs from 42 up pass REAL_ID as the race ID and keep the menu ID in ID2.
		if (ID<42){
			RACING_MANAGMENT.ID=ID;	
			// A season-3 race played before would otherwise leave its ID2 to replace this ID.
			RACING_MANAGMENT.ID2=0;
		}else{
			RACING_MANAGMENT.ID=REAL_ID;	
			RACING_MANAGMENT.ID2=ID;
		}
		LOGO.SetActive(false);
		LOADING.SetActive(true);
		// The static RACING_MANAGMENT and PARING_MANAGER fields are set before loading so the
		// RACING scene can read them.
		Application.LoadLevel("RACING");	
	}

	void OnEnable()
	{
		//Здесь идет проверка миссии открыта она или закрыта медаль и прочее
		OPEN=PlayerPrefs.GetInt("RACING"+ID);
		MEDAL_=PlayerPrefs.GetInt("RACING_MEDAL"+ID);
		// Points per medal: gold 10, silver 8, bronze 5. The season is picked by ID: below 21 is
		// season 1, 21 to 41 is season 2, and 42 up is season 3.
		if (MEDAL_==1)
		{
			MEDAL.sprite=GOLD;	
			if (ID<21){
				RACING_MANAGER.SCORES_SEASON_1=RACING_MANAGER.SCORES_SEASON_1+10;
			}
			if (ID<42 & ID>20){
				RACING_MANAGER.SCORES_SEASON_2=RACING_MANAGER.SCORES_SEASON_2+10;
			}
			if (ID>41){
				RACING_MANAGER.SCORES_SEASON_3=RACING_MANAGER.SCORES_SEASON_3+10;
			}
		}
		if (MEDAL_==2)
		{
			MEDAL.sprite=SILVER;
			if (ID<21){
				RACING_MANAGER.SCORES_SEASON_1=RACING_MANAGER.SCORES_SEASON_1+8;
			}
			if (ID<42 & ID>20){
				RACING_MANAGER.SCORES_SEASON_2=RACING_MANAGER.SCORES_SEASON_2+8;
			}
			if (ID>41){
				RACING_MANAGER.SCORES_SEASON_3=RACING_MANAGER.SCORES_SEASON_3+8;
			}
		}
		if (MEDAL_==3)
		{
			MEDAL.sprite=BRONZE;	
			if (ID<21){
				RACING_MANAGER.SCORES_SEASON_1=RACING_MANAGER.SCORES_SEASON_1+5;
			}
			if (ID<42 & ID>20){
				RACING_MANAGER.SCORES_SEASON_2=RACING_MANAGER.SCORES_SEASON_2+5;
			}
			if (ID>41){
				RACING_MANAGER.SCORES_SEASON_3=RACING_MANAGER.SCORES_SEASON_3+5;
			}
		}
		if (OPEN==0){
			gameObject.GetComponent<Button>().interactable=false;
		}else{
			gameObject.GetComponent<Button>().interactable=true;
		}
		// Values below 4, including 0 for no saved key, draw the medal in full colour.
		if (MEDAL_<4){
			MEDAL.color=new Color(1,1,1,0.9f);
		}else{
			MEDAL.color=new Color(0,0,0,0.6f);
		}
	
	}
}
