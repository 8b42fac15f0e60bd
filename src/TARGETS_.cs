/*
 * Builds a career-goals screen each time the object is enabled. Twelve goals are read from
 * PlayerPrefs, and each one colours its TARGETS label green with a done text or red with a
 * not-done text, in Russian or English. Each met goal adds one to PROGRESS. PROGRESS then picks a
 * fill amount for PROGRESS_IMG and an x target for TRUCK_POS, which OnEnable snaps back to x 425
 * and Update slides right toward that target. Reaching all twelve hides FINISH and writes a
 * one-time completion flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class TARGETS_ : MonoBehaviour {

	/// <summary>
	/// Needs at least twelve labels, because goal n writes to index n for n from 0 through 11.
	/// </summary>
	public Text[] TARGETS;

	/// <summary>
	/// Set true here only on the enable that flips the COMPLETE_CARRER save key from 0 to 1.
	/// </summary>
	public static bool COKMPLETE;

	/// <summary>
	/// Count of met goals, from 0 to 12. It is reset on every enable because each check only adds
	/// to it.
	/// </summary>
	int PROGRESS;

	int houses;

	int driver_int;
	int driver_1;
	int driver_2;
	int driver_3;
	int driver_4;
	int driver_5;

	public Image PROGRESS_IMG;

	public GameObject TRUCK_POS;

	public GameObject FINISH;

	/// <summary>
	/// Target local x for the truck, chosen from PROGRESS at the end of OnEnable. 425 is also the
	/// reset x, so zero goals means the truck does not move.
	/// </summary>
	int NEED_X_POS;

	int prt;

	// Update is called once per frame
	void Update () {
		// Moves right at 200 units per second and stops once x reaches the target. For example,
		// PROGRESS 3 gives target 654, a 229 unit trip of about 1.15 s. It never moves left, so
		// only OnEnable's reset brings the truck back.
		if(TRUCK_POS.transform.localPosition.x < NEED_X_POS)
		{
		  TRUCK_POS.transform.localPosition += Vector3.right * Time.deltaTime * 200f;
		}
	}

	void OnEnable()
	{
		PROGRESS = 0;
		houses = 0;
		prt = 0;
		// Snapping back to the start makes the slide replay on every enable.
		TRUCK_POS.transform.localPosition = new Vector2(425f,394.4f);

		// GetInt returns 0 for a key never saved, so a fresh profile shows every goal as not done.
		if(PlayerPrefs.GetInt("COMPLETE_STORY") == 1)
		{
		   PROGRESS = PROGRESS + 1;
		   TARGETS[0].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[0].text = "Выполнено";} else{  TARGETS[0].text = "Done";}
		}else{
		   TARGETS[0].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[0].text = "Не выполнено";} else{  TARGETS[0].text = "Not done";}
		}

		if(PlayerPrefs.GetInt("COMPANY") == 1)
		{
		   PROGRESS = PROGRESS + 1;
		   TARGETS[1].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[1].text = "Выполнено";} else{  TARGETS[1].text = "Done";}
		}else{
		   TARGETS[1].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[1].text = "Не выполнено";} else{  TARGETS[1].text = "Not done";}
		}

		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");

		// The five values must sum to exactly 5. For example, four keys at 1 and one at 0 give 4,
		// and the goal fails.
		driver_int = driver_1 +  driver_2 + driver_3 + driver_4 + driver_5;

		if(driver_int == 5) {

		   PROGRESS = PROGRESS + 1;
		   TARGETS[2].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[2].text = "Выполнено";} else{  TARGETS[2].text = "Done";}
		}else{
		   TARGETS[2].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[2].text = "Не выполнено";} else{  TARGETS[2].text = "Not done";}
		}

		// These thresholds are strict, so level 15, 1000, 100, 17 and 1000000 are the smallest
		// values that pass this check and the four after it.
		if(PlayerPrefs.GetInt("PLAYER_LEVEL") > 14)
		{
		   PROGRESS = PROGRESS + 1;
		   
		   TARGETS[3].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[3].text = "Выполнено";} else{  TARGETS[3].text = "Done";}
		}else{
		   TARGETS[3].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[3].text = "Не выполнено";} else{  TARGETS[3].text = "Not done";}
		}

		if(PlayerPrefs.GetInt("PLAYER_KILOMETER_ALL") > 999)
		{
		   PROGRESS = PROGRESS + 1;
		   
		   TARGETS[4].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[4].text = "Выполнено";} else{  TARGETS[4].text = "Done";}
		}else{
		   TARGETS[4].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[4].text = "Не выполнено";} else{  TARGETS[4].text = "Not done";}
		}

		if(PlayerPrefs.GetInt("CARGO_ALL") > 99)
		{
		   PROGRESS = PROGRESS + 1;
		   TARGETS[5].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[5].text = "Выполнено";} else{  TARGETS[5].text = "Done";}
		}else{
		   TARGETS[5].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[5].text = "Не выполнено";} else{  TARGETS[5].text = "Not done";}
		}

		if(PlayerPrefs.GetInt("ALL_BOOK") > 16)
		{
		   PROGRESS = PROGRESS + 1;
		   TARGETS[6].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[6].text = "Выполнено";} else{  TARGETS[6].text = "Done";}
		}else{
		   TARGETS[6].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[6].text = "Не выполнено";} else{  TARGETS[6].text = "Not done";}
		}

		if(PlayerPrefs.GetInt("MAXIMUM_UPGRADE") == 1)
		{
		   PROGRESS = PROGRESS + 1;
		   TARGETS[7].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[7].text = "Выполнено";} else{  TARGETS[7].text = "Done";}
		}else{
		   TARGETS[7].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[7].text = "Не выполнено";} else{  TARGETS[7].text = "Not done";}
		}

		if(PlayerPrefs.GetInt("COMPANY_MONEY_ALL") > 999999)
		{
		   PROGRESS = PROGRESS + 1;
		   TARGETS[8].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[8].text = "Выполнено";} else{  TARGETS[8].text = "Done";}
		}else{
		   TARGETS[8].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[8].text = "Не выполнено";} else{  TARGETS[8].text = "Not done";}
		}

		 // Counts the keys HOUSE_1 to HOUSE_9 that equal 1. houses was zeroed above, so the goal
		 // needs all nine.
		 for(int e = 1; e < 10; e++)

	         {

	           int home =  PlayerPrefs.GetInt("HOUSE_" + e);

	            if(home == 1)

	            {

	               houses = houses + 1;


	            }


        }

        if(houses >= 9)

	    {

	      PROGRESS = PROGRESS + 1;

		   TARGETS[9].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[9].text = "Выполнено";} else{  TARGETS[9].text = "Done";}
		}else{
		   TARGETS[9].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[9].text = "Не выполнено";} else{  TARGETS[9].text = "Not done";}
		}

		int F1 = PlayerPrefs.GetInt("REGION_0");
		int F2 = PlayerPrefs.GetInt("REGION_1");
		int F3 = PlayerPrefs.GetInt("REGION_2");
		int F4 = PlayerPrefs.GetInt("REGION_3");
		int F5 = PlayerPrefs.GetInt("REGION_4");
		int F6 = PlayerPrefs.GetInt("REGION_5");

		// The non-short-circuit & evaluates every test, and all six REGION keys must be 1.
		if(F1 == 1 & F2 == 1 & F3 == 1 & F4 == 1 & F5 == 1 & F6 == 1)
		{
		   PROGRESS = PROGRESS + 1;
		   TARGETS[10].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[10].text = "Выполнено";} else{  TARGETS[10].text = "Done";}
		}else{
		   TARGETS[10].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[10].text = "Не выполнено";} else{  TARGETS[10].text = "Not done";}
		}


		// Counts PAZL_PART0 to PAZL_PART24 that equal 1. prt was zeroed above.
		for(int v = 0; v < 25; v++){
			
			int pr = PlayerPrefs.GetInt("PAZL_PART" + v);

			if(pr == 1){
				
				prt = prt + 1;
			}
			
		}
		
		// The goal counts as met only when the count is exactly 24.
		if(prt == 24){
			
			
			PROGRESS = PROGRESS + 1;
		   TARGETS[11].color = new Color(0f,1f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){  TARGETS[11].text = "Выполнено";} else{  TARGETS[11].text = "Done";}
			
		}else{
		   TARGETS[11].color = new Color(1f,0f,0f,1f);
		   if(GAME.LANGUAGE == "RUSSIAN"){ TARGETS[11].text = "Не выполнено";} else{  TARGETS[11].text = "Not done";}
		}



		// Maps PROGRESS to a truck x and a fill amount. For example, 6 goals give x 920 and fill
		// 0.47. Twelve checks keep PROGRESS within 0 to 12.
		if(PROGRESS == 0){ NEED_X_POS = 425; PROGRESS_IMG.fillAmount = 0f;}
		if(PROGRESS == 1){ NEED_X_POS = 470; PROGRESS_IMG.fillAmount = 0.085f;}
		if(PROGRESS == 2){ NEED_X_POS = 565; PROGRESS_IMG.fillAmount = 0.16f;}
		if(PROGRESS == 3){ NEED_X_POS = 654;  PROGRESS_IMG.fillAmount = 0.24f;}
		if(PROGRESS == 4){ NEED_X_POS = 745;  PROGRESS_IMG.fillAmount = 0.32f;}
		if(PROGRESS == 5){ NEED_X_POS = 840;  PROGRESS_IMG.fillAmount = 0.4f;}
		if(PROGRESS == 6){ NEED_X_POS = 920;  PROGRESS_IMG.fillAmount = 0.47f;}
		if(PROGRESS == 7){ NEED_X_POS = 1022;  PROGRESS_IMG.fillAmount = 0.56f;}
		if(PROGRESS == 8){ NEED_X_POS = 1128;  PROGRESS_IMG.fillAmount = 0.65f;}
		if(PROGRESS == 9){ NEED_X_POS = 1218;  PROGRESS_IMG.fillAmount = 0.73f;}
		if(PROGRESS == 10){ NEED_X_POS = 1320;  PROGRESS_IMG.fillAmount = 0.82f;}
		if(PROGRESS == 11){ NEED_X_POS = 1417;  PROGRESS_IMG.fillAmount = 0.9f;}
		if(PROGRESS == 12){ NEED_X_POS = 1488;  PROGRESS_IMG.fillAmount = 1f; FINISH.SetActive(false);

		  // The saved flag makes COKMPLETE fire only on the first enable that sees all twelve
		  // goals. PlayerPrefs.Save writes the flag out right away.
		  if(PlayerPrefs.GetInt("COMPLETE_CARRER") == 0)
			{
			  COKMPLETE = true;
              PlayerPrefs.SetInt("COMPLETE_CARRER",1);
			  PlayerPrefs.Save();
		   	}
		   }

	}


}
