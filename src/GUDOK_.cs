/*
 * Runs a horn shop where the player previews a horn and buys it for 5000. BUY_ opens the purchase
 * panel with the name for the static ID. PLAY_HORN loads HORNS[ID] into this object's AudioSource
 * and enables buying. ACCEPT charges the price, saves ID under "HORN" and gives the clip to
 * COLLIDERS_AUDIO. The static HORN_SELECT flag gates ACCEPT, so a purchase needs PLAY_HORN first,
 * and CANCEL_BUY and OnEnable clear it.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class GUDOK_ : MonoBehaviour {

	void Update () {
		// scrl starts at 0 and is not reset here, so the scrollbar fills from 0 to 1 once, in
		// about 1/7 of a second.
		if (scrl < 1f) {
			scrl += Time.deltaTime * 7;
			_SCROLL1.value = scrl;
		}
	}

	public AudioSource COLLIDERS_AUDIO;
	public Scrollbar _SCROLL1;
	public static int ID;
	public static bool HORN_SELECT;
	float scrl;
	public AudioClip[] HORNS;
	public GameObject BUY_UI;
	public GameObject UI_ACS;

	public Text BUY_NAME;
	public Text BUY_COST;
	public Button BUY;
	public AudioClip BUY_AUDIO;

	public void PLAY_HORN ()
	{
		HORN_SELECT = true;
		//ПОСТАВИМ ГУДОК В АУДИОСОРС
		GetComponent<AudioSource>().clip = HORNS[ID];
		// Turning the source off and on again is how the preview restarts; no Play call is made.
		GetComponent<AudioSource>().enabled = false;
		GetComponent<AudioSource>().enabled = true;

		BUY.interactable = true;
	}
	public void CANCEL_BUY ()
	{
		UI_ACS.SetActive (true);
		HORN_SELECT = false;
		BUY.interactable = false;
	}

	void OnEnable()
	{
		GetComponent<AudioSource>().enabled = false;
		HORN_SELECT = false;
		BUY.interactable = false;
	}


	public void ACCEPT ()
	{
		if (HORN_SELECT == true) {

			BUY_UI.SetActive (false);
			GAME.PLAYER_MONEY -= 5000;
			PlayerPrefs.SetInt ("HORN", ID);
			PlayerPrefs.Save ();
			//ДЕНЬГИ

			AudioSource.PlayClipAtPoint(BUY_AUDIO,Camera.main.transform.position);
			COLLIDERS_AUDIO.GetComponent<AudioSource>().clip = HORNS[ID];
			// Random.Range with ints excludes 3, so RND is 0, 1 or 2 and an ad is tried on one
			// purchase in three, never in the premium version; type 128 is used when it can be
			// shown, otherwise type 3.
			int RND = Random.Range (0, 3);
			if (RND == 1) {
				if (!MENU_MANAGER.PREMIUM_VERSION) {
					if (Appodeal.canShow (128))
						Appodeal.show (128);
					else
						Appodeal.show (3);
				}
			}

			UI_ACS.SetActive (true);
			HORN_SELECT = false;
			BUY.interactable = false;
			BUY_UI.SetActive (false);
		}
	}

	public void BUY_ ()
	{
		UI_ACS.SetActive (false);
		BUY_UI.SetActive (true);
		// An ID outside 0 to 20 leaves BUY_NAME with its earlier text; the price shown is always
		// 5000, matching what ACCEPT deducts.
		if(GAME.LANGUAGE == "RUSSIAN"){
			BUY_COST.text = "5000 Руб";
			if (ID == 0)
				BUY_NAME.text = "Стандартный гудок";
			if (ID == 1)
				BUY_NAME.text = "Гудок №1";
			if (ID == 2)
				BUY_NAME.text = "Гудок №2";
			if (ID == 3)
				BUY_NAME.text = "Гудок №3";
			if (ID == 4)
				BUY_NAME.text = "Гудок №4";
			if (ID == 5)
				BUY_NAME.text = "Гудок №5";
			if (ID == 6)
				BUY_NAME.text = "Гудок №6";
			if (ID == 7)
				BUY_NAME.text = "Гудок №7";
			if (ID == 8)
				BUY_NAME.text = "Гудок №8";
			if (ID == 9)
				BUY_NAME.text = "Гудок №9";
			if (ID == 10)
				BUY_NAME.text = "Гудок №10";
			if (ID == 11)
				BUY_NAME.text = "Гудок №11";
			if (ID == 12)
				BUY_NAME.text = "Гудок №12";
			if (ID == 13)
				BUY_NAME.text = "Гудок №13";
			if (ID == 14)
				BUY_NAME.text = "Гудок №14";
			if (ID == 15)
				BUY_NAME.text = "Гудок №15";
			if (ID == 16)
				BUY_NAME.text = "Гудок №16";
			if (ID == 17)
				BUY_NAME.text = "Гудок №17";
			if (ID == 18)
				BUY_NAME.text = "Гудок №18";
			if (ID == 19)
				BUY_NAME.text = "Гудок №19";
			if (ID == 20)
				BUY_NAME.text = "Гудок №20";
			
		}else{
			BUY_COST.text = "5000 Rub";
			if (ID == 0)
				BUY_NAME.text = "Standart Horn";
			if (ID == 1)
				BUY_NAME.text = "Horn №1";
			if (ID == 2)
				BUY_NAME.text = "Horn №2";
			if (ID == 3)
				BUY_NAME.text = "Horn №3";
			if (ID == 4)
				BUY_NAME.text = "Horn №4";
			if (ID == 5)
				BUY_NAME.text = "Horn №5";
			if (ID == 6)
				BUY_NAME.text = "Horn №6";
			if (ID == 7)
				BUY_NAME.text = "Horn №7";
			if (ID == 8)
				BUY_NAME.text = "Horn №8";
			if (ID == 9)
				BUY_NAME.text = "Horn №9";
			if (ID == 10)
				BUY_NAME.text = "Horn №10";
			if (ID == 11)
				BUY_NAME.text = "Horn №11";
			if (ID == 12)
				BUY_NAME.text = "Horn №12";
			if (ID == 13)
				BUY_NAME.text = "Horn №13";
			if (ID == 14)
				BUY_NAME.text = "Horn №14";
			if (ID == 15)
				BUY_NAME.text = "Horn №15";
			if (ID == 16)
				BUY_NAME.text = "Horn №16";
			if (ID == 17)
				BUY_NAME.text = "Horn №17";
			if (ID == 18)
				BUY_NAME.text = "Horn №18";
			if (ID == 19)
				BUY_NAME.text = "Horn №19";
			if (ID == 20)
				BUY_NAME.text = "Horn №20";
		}
	}
}
