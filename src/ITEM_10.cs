/*
 * Builds one randomly generated cargo offer in a list of contracts and hands it over when the
 * player picks it. Start rolls one of eight cargo kinds and calls GENERATE_DESTANATION, which
 * picks a destination and, through GENERATE_KM_TIME, reads distance and hours from a fixed table
 * keyed by MAFIA_SERVICE_.CURRENT_PLACE. Start then prices the job and fills the Russian or
 * English labels. Kinds 2 to 7 also pass through CLOSE_ITEM, which locks and reorders the item
 * when GAME.PLAYER_LEVEL is too low. SELECT_ dims every item tagged ITEM, highlights this one and
 * copies its values into static fields on CARGO_MODE.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using TMPro;
public class ITEM_10: MonoBehaviour {
	
	public AudioClip SELECT_SND;
	public Image CARGO_HEIGHT;
	public Image CARGO_DANGER;
	public Image CARGO_SPEED_TIME;
	public Image CARGO_XRUPK;
	
	public Sprite CARGO_TEX;

	public Image CARGO_IMAGE;

	public Text CARGO_NAME;
	public Text CARGO_MONEY;
	public Text CARGO_MASSA;
	public Text CARGO_XRUPKOST;
	public Text CARGO_DESTANATION;
	public Text CARGO_KM;
	public Text CARGO_TIME;
	int HEIGHT_BONUS_ACTIVE;
	int DANGER_BONUS_ACTIVE;
	GameObject[] GRUZ;
	public GameObject CLOSED;
	public Text CLOSED_text;
	int LEVEL_NEDEED;

	int CARGO_WEIGHT;
	/// <summary>
	/// Cargo kind from 0 to 7, rolled in Start. It picks the branch that fills the labels and is
	/// later sent as CARGO_MODE.CARGO_ID.
	/// </summary>
	int GENERATE_GRUZ;
	
	int CARGO_KRUPKOST;
	/// <summary>
	/// Destination index from 1 to 12, compared against MAFIA_SERVICE_.CURRENT_PLACE.
	/// </summary>
	int DESTANATION;
	/// <summary>
	/// Distance and hours are written only by GENERATE_KM_TIME. If no table row matches the current
	/// place, they keep their previous values, which start at 0.
	/// </summary>
	int KM;
	int TIME;
	
	public int MONEY_;
	public int CATEGORY;
	int KUZOV_TYPE;
	public int need_level;


	/// <summary>
	/// Locks the offer when the player's level is below LEVEL. It shows the CLOSED overlay with a
	/// localized message, disables the Button so SELECT_ cannot fire from a click, and moves the
	/// item down the list. An unlocked item is moved to the top instead.
	/// </summary>
	public void CLOSE_ITEM(int LEVEL)
	{
		
		if(GAME.PLAYER_LEVEL<LEVEL)
		{
			need_level=LEVEL;
			CLOSED.SetActive (true);
			if(GAME.LANGUAGE=="RUSSIAN")
			{
				CLOSED_text.text="Необходим "+LEVEL+" уровень вождения!";
			}
			else
			{
				CLOSED_text.text="Required "+LEVEL+" driving level!";
			}
			GetComponent<Button>().interactable=false;
			// Locked items are placed by their required level. For example, a level 5 requirement
			// puts the item at sibling index 6, so cargo needing higher levels tends to sit
			// further down.
			gameObject.transform.SetSiblingIndex(LEVEL+1);
			
		}
		else
		{
			gameObject.transform.SetAsFirstSibling();
		}
	}
	
	

	int SPEED_BONUS_ACTIVE;
	


	/// <summary>
	/// Both the setup and the roll happen once, when the object starts. Every branch below must run
	/// GENERATE_DESTANATION first, because KM and TIME feed the price and the time label.
	/// </summary>
	void Start () {
		
		// The four bonus icons start almost transparent, at alpha 0.1. The item background uses
		// the same dim grey that SELECT_ restores on unselected items.
		CARGO_HEIGHT.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.1f);
		
		CARGO_DANGER.GetComponent<Image> ().color =new Color (1f, 1f, 1f, 0.1f);
		
		CARGO_SPEED_TIME.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.1f);
		
		CARGO_XRUPK.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.1f);
		
		GetComponent<Image> ().color = new Color (0.9f, 0.9f, 0.9f, 0.25f);
		CLOSED.SetActive (false);
		LEVEL_NEDEED = UnityEngine.Random.Range (0, 3);
		
		// Unity's integer Random.Range excludes its upper bound, so this gives 0 to 7, one value
		// per branch below.
		GENERATE_GRUZ = UnityEngine.Random.Range (0, 8);
		
		SPEED_BONUS_ACTIVE = 0;
		
		
		
		if (GENERATE_GRUZ == 0) {
			GENERATE_DESTANATION (); 

			
			CARGO_IMAGE.GetComponent<Image>().sprite=CARGO_TEX;
			
			// With an exclusive upper bound, Range(1, 2) always returns 1.
			CARGO_WEIGHT = UnityEngine.Random.Range (1, 2);
			MONEY_ = 11000 + (UnityEngine.Random.Range (-2000, 2000));
			
			// Price is base plus or minus up to 2000, plus 200 per weight unit, plus 100 per km.
			// Example: roll 500, weight 1, KM 18 gives 11000 + 500 + 200 + 1800 = 13500.
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM * 100) ;
			CARGO_KRUPKOST = 35;
			CARGO_TIME.text=TIME+":00";
			KUZOV_TYPE = 4;
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_NAME.text = "Документы";
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "35 %";
				// The two ints are added before the string is joined. A weight of 1 and a roll of
				// 100 show as "101 kg", not "1100 kg".
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (50, 150)) + " кг";
				CARGO_KM.text = KM + " км";
			} else {
				CARGO_NAME.text = "Documentation";
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "35 %";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (50, 150)) + " kg";
				CARGO_KM.text = KM + " km";
				
			}
			
		}
		
		if (GENERATE_GRUZ == 1) {
			GENERATE_DESTANATION ();
			
			CARGO_WEIGHT = UnityEngine.Random.Range (1, 2);
			CARGO_IMAGE.GetComponent<Image>().sprite=CARGO_TEX;
			
			MONEY_ = 12000 + (UnityEngine.Random.Range (-2000, 2000));
			
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM  * 100);
			CARGO_KRUPKOST = 85;
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_NAME.text = "Алкоголь";
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_XRUPKOST.text = "85 %";
				CARGO_KM.text = KM + " км";
			} else {
				CARGO_NAME.text = "Alcohol";
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_XRUPKOST.text = "85 %";
				CARGO_KM.text = KM + " km";
			}
			CARGO_TIME.text=TIME+":00";
			KUZOV_TYPE = 4;
		}
		
		if (GENERATE_GRUZ == 2) {
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image>().sprite=CARGO_TEX;
			// Range(3, 4) always yields 3. Range(3, 5) in the next branch yields 3 or 4.
			CARGO_WEIGHT = UnityEngine.Random.Range (3, 4);
			
			MONEY_ = 13000 + (UnityEngine.Random.Range (-2000, 2000));
			
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM  * 100);
			CARGO_KRUPKOST = 65;
			CARGO_TIME.text=TIME+":00";
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "65 %";
				CARGO_NAME.text = "Драг Металл";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (350, 700)) + " кг";
				CARGO_KM.text = KM + " км";
				
			} else {
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "65 %";
				CARGO_NAME.text = "Drag Metal";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (350, 700)) + " kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			// Called after the labels are filled, so a locked item still shows its full offer
			// under the overlay. Kinds 0 and 1 never call CLOSE_ITEM and stay in their current
			// list position.
			CLOSE_ITEM (2);
		}
		
		if (GENERATE_GRUZ == 3) {
			GENERATE_DESTANATION ();
			
			CARGO_IMAGE.GetComponent<Image>().sprite=CARGO_TEX;
			CARGO_WEIGHT = UnityEngine.Random.Range (3, 5);
			MONEY_ = 14000 + (UnityEngine.Random.Range (-2000, 2000));
			
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM  * 100);
			CARGO_KRUPKOST = 65;
			CARGO_TIME.text=TIME+":00";
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "65 %";
				CARGO_NAME.text = "Деньги";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (650, 750)) + " кг";
				CARGO_KM.text = KM + " км";
				
			} else {
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "65 %";
				CARGO_NAME.text = "Money";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (650, 750)) + " kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM (4);
		}
		
		if (GENERATE_GRUZ == 4) {
			GENERATE_DESTANATION ();
			
			CARGO_IMAGE.GetComponent<Image>().sprite=CARGO_TEX;
			CARGO_WEIGHT = UnityEngine.Random.Range (4, 6);
			MONEY_ = 15000 + (UnityEngine.Random.Range (-2000, 2000));
			
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM  * 100);
			CARGO_TIME.text=TIME+":00";
			CARGO_KRUPKOST = 40;
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "40 %";
				CARGO_NAME.text = "Оружие";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (600, 800)) + " кг";
				CARGO_KM.text = KM + " км";
				
			} else {
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "40 %";
				CARGO_NAME.text = "Guns";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (600, 800)) + " kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			
			CLOSE_ITEM (5);
		}
		
		
		if (GENERATE_GRUZ == 5) {
			GENERATE_DESTANATION ();
			
			CARGO_IMAGE.GetComponent<Image>().sprite=CARGO_TEX;
			CARGO_WEIGHT = UnityEngine.Random.Range (3, 4);
			MONEY_ = 16000 + (UnityEngine.Random.Range (-2000, 2000));
			
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM  * 100);
			CARGO_KRUPKOST = 25;
			CARGO_TIME.text=TIME+":00";


			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_NAME.text = "Драгоценности";
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "25 %";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (250, 550)) + " кг";
				
				CARGO_KM.text = KM + " км";
			} else {
				CARGO_NAME.text = "Jewelry";
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "25 %";
				CARGO_MASSA.text = CARGO_WEIGHT + (UnityEngine.Random.Range (250, 550)) + " kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM (6);
		}
		
		if (GENERATE_GRUZ == 6) {
			GENERATE_DESTANATION ();
			CARGO_IMAGE.GetComponent<Image>().sprite=CARGO_TEX;
			
			// Fixed weight, so the label always reads 4 + 850 = 854 kg.
			CARGO_WEIGHT = 4;
			
			MONEY_ = 18000 + (UnityEngine.Random.Range (-2000, 2000));
			
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM  * 100);
			CARGO_KRUPKOST = 50;
			CARGO_TIME.text=TIME+":00";


			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_NAME.text = "Наркотики";
				CARGO_XRUPKOST.text = "50 %";
				CARGO_MASSA.text = CARGO_WEIGHT + 850  + " кг";
				CARGO_KM.text = KM + " км";
			} else {
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_NAME.text = "Drugs";
				CARGO_XRUPKOST.text = "50 %";
				CARGO_MASSA.text = CARGO_WEIGHT + 850 + " kg";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			CLOSE_ITEM (7);
		}
		
		if (GENERATE_GRUZ == 7) {
			GENERATE_DESTANATION ();
			
			CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX;
			
			// Weight 7 adds 1400 to the price and is shown directly in tons.
			CARGO_WEIGHT = 7;
			MONEY_ = 20000 + (UnityEngine.Random.Range (-2000, 2000));
			
			MONEY_ = MONEY_ + (CARGO_WEIGHT * 200) + (KM  * 100);
			CARGO_KRUPKOST = 50;
			CARGO_TIME.text=TIME+":00";


			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_MONEY.text = MONEY_ + " Руб";
				CARGO_XRUPKOST.text = "50 %";
				CARGO_NAME.text = "Рад. Отходы";
				CARGO_MASSA.text = CARGO_WEIGHT + " тонн";
				CARGO_KM.text = KM + " км";
			} else {
				CARGO_MONEY.text = MONEY_ + " Rub";
				CARGO_XRUPKOST.text = "50 %";
				CARGO_NAME.text = "Rad. Wastes";
				CARGO_MASSA.text = CARGO_WEIGHT + " tons";
				CARGO_KM.text = KM + " km";
			}
			KUZOV_TYPE = 4;
			
			CLOSE_ITEM (8);
		}
	}
	
	/// <summary>
	/// Applies one row of the distance table. Only the call whose CUR_PLACE equals
	/// MAFIA_SERVICE_.CURRENT_PLACE writes KM and TIME, so among a destination's calls at most one
	/// takes effect.
	/// </summary>
	public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
	{
		
		if (MAFIA_SERVICE_.CURRENT_PLACE == CUR_PLACE) {
			KM = KM_;
			// Hours are the distance plus a jitter from -2 to 2. Example: KM_ 9 gives TIME between
			// 7 and 11.
			TIME=KM_+UnityEngine.Random.Range(-2,3);
		}
	}
	
	public void GENERATE_DESTANATION()
	{
		
		// Range(1, 13) yields 1 to 12.
		DESTANATION = UnityEngine.Random.Range (1, 13);
		Debug.Log ("dist"+MAFIA_SERVICE_.CURRENT_PLACE);
		
		// A destination equal to the current place triggers a fresh roll through recursion. This
		// object is then passed to Destroy, which Unity carries out at the end of the frame, so
		// Start still finishes filling the labels first.
		if (DESTANATION == MAFIA_SERVICE_.CURRENT_PLACE) {
			GENERATE_DESTANATION ();
			Destroy(gameObject);
		}
		
		
		
		
		
		// The single & evaluates both sides. After the recursive roll above, DESTANATION can still
		// hold the rejected value here, and this check stops that value's branch from writing
		// labels over the new one.
		if (DESTANATION == 1&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "с.Нижнегорское";
			} else {
				CARGO_DESTANATION.text = "v. Nizhnegorskoye";
			}
			
			// Each destination has a row of (current place, km) pairs. Place 5 checks the rows in
			// order: for destination 1 it gets KM 16.
			GENERATE_KM_TIME(2,18);
			GENERATE_KM_TIME(3,9);
			GENERATE_KM_TIME(4,14);
			GENERATE_KM_TIME(5,16);
			GENERATE_KM_TIME(6,6);
			GENERATE_KM_TIME(9,21);
			GENERATE_KM_TIME(10,12);
		}
		
		if (DESTANATION == 2&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "г. Южный";
			} else {
				CARGO_DESTANATION.text = "South city";
			}
			GENERATE_KM_TIME(1,18);
			GENERATE_KM_TIME(3,9);
			GENERATE_KM_TIME(4,12);
			GENERATE_KM_TIME(5,25);
			GENERATE_KM_TIME(6,22);
			GENERATE_KM_TIME(9,8);
			GENERATE_KM_TIME(10,15);
			
		}
		if (DESTANATION == 3&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "г. Озерск";
			} else {
				CARGO_DESTANATION.text = "Ozersk city";
			}
			GENERATE_KM_TIME(1,8);
			GENERATE_KM_TIME(2,10);
			GENERATE_KM_TIME(4,10);
			GENERATE_KM_TIME(5,19);
			GENERATE_KM_TIME(6,13);
			GENERATE_KM_TIME(9,14);
			GENERATE_KM_TIME(10,10);
			
		}
		if (DESTANATION == 4&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "Месторождение \"Северное\"";
			} else  {
				CARGO_DESTANATION.text = "North oilfield";
			}
			GENERATE_KM_TIME(1,14);
			GENERATE_KM_TIME(2,13);
			GENERATE_KM_TIME(3,10);
			GENERATE_KM_TIME(5,28);
			GENERATE_KM_TIME(6,14);
			GENERATE_KM_TIME(9,20);
			GENERATE_KM_TIME(10,20);
			
		}
		
		if (DESTANATION == 5&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "Морской порт";
			} else {
				CARGO_DESTANATION.text = "Sea port";
			}
			GENERATE_KM_TIME(1,16);
			GENERATE_KM_TIME(2,25);
			GENERATE_KM_TIME(3,18);
			GENERATE_KM_TIME(4,28);
			GENERATE_KM_TIME(6,21);
			GENERATE_KM_TIME(9,24);
			GENERATE_KM_TIME(10,11);
			// This is the only row in the table that covers current place 12.
			GENERATE_KM_TIME(12,24);
			
		}
		
		if (DESTANATION == 6&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "Медвежья гора";
			} else {
				CARGO_DESTANATION.text = "Bear mountain";
			}
			GENERATE_KM_TIME(1,7);
			GENERATE_KM_TIME(2,22);
			GENERATE_KM_TIME(3,13);
			GENERATE_KM_TIME(4,14);
			GENERATE_KM_TIME(5,21);
			GENERATE_KM_TIME(9,27);
			GENERATE_KM_TIME(10,19);
		}
		
		if (DESTANATION == 7&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "Военная база \"Заря\"";
			} else {
				CARGO_DESTANATION.text = "Military base";
			}
			GENERATE_KM_TIME(1,20);
			GENERATE_KM_TIME(2,14);
			GENERATE_KM_TIME(3,15);
			GENERATE_KM_TIME(4,6);
			GENERATE_KM_TIME(5,34);
			GENERATE_KM_TIME(6,20);
			GENERATE_KM_TIME(9,22);
			GENERATE_KM_TIME(10,25);
			
		}
		
		if (DESTANATION == 8&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "д. Лесная роща";
			} else {
				CARGO_DESTANATION.text = "v. Forest grove";
			}
			GENERATE_KM_TIME(1,8);
			GENERATE_KM_TIME(2,16);
			GENERATE_KM_TIME(3,10);
			GENERATE_KM_TIME(4,7);
			GENERATE_KM_TIME(5,24);
			GENERATE_KM_TIME(6,7);
			GENERATE_KM_TIME(9,23);
			GENERATE_KM_TIME(10,18);
		}
		
		if (DESTANATION == 9&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "Карьер \"Дружба\"";
			} else {
				CARGO_DESTANATION.text = "Career";
			}
			GENERATE_KM_TIME(1,7);
			GENERATE_KM_TIME(2,9);
			GENERATE_KM_TIME(3,14);
			GENERATE_KM_TIME(4,20);
			GENERATE_KM_TIME(5,24);
			GENERATE_KM_TIME(6,27);
			GENERATE_KM_TIME(10,13);
		}
		
		if (DESTANATION == 10&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "с. Каменное";
			} else {
				CARGO_DESTANATION.text = "v. Stone";
			}
			GENERATE_KM_TIME(1,12);
			GENERATE_KM_TIME(2,14);
			GENERATE_KM_TIME(3,10);
			GENERATE_KM_TIME(4,20);
			GENERATE_KM_TIME(5,11);
			GENERATE_KM_TIME(6,19);
			GENERATE_KM_TIME(9,13);
		}
		
		if (DESTANATION == 11&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "Леспромхоз \"Южный\"";
			} else {
				CARGO_DESTANATION.text = "South Sawmill";
			}
			GENERATE_KM_TIME(1,12);
			GENERATE_KM_TIME(2,9);
			GENERATE_KM_TIME(3,6);
			GENERATE_KM_TIME(4,4);
			GENERATE_KM_TIME(5,14);
			GENERATE_KM_TIME(6,14);
			GENERATE_KM_TIME(9,16);
			GENERATE_KM_TIME(10,16);
		}
		
		if (DESTANATION == 12&MAFIA_SERVICE_.CURRENT_PLACE!=DESTANATION) {
			
			if (GAME.LANGUAGE == "RUSSIAN") {
				CARGO_DESTANATION.text = "Леспромхоз \"Восточный\"";
			} else {
				CARGO_DESTANATION.text = "East Sawmill";
			}
			GENERATE_KM_TIME(1,10);
			GENERATE_KM_TIME(2,11);
			GENERATE_KM_TIME(3,6);
			GENERATE_KM_TIME(4,16);
			GENERATE_KM_TIME(5,24);
			GENERATE_KM_TIME(6,16);
			GENERATE_KM_TIME(9,12);
			GENERATE_KM_TIME(10,4);
			
		}
	}
	
	/// <summary>
	/// Button handler that makes this offer the active contract. It plays SELECT_SND at the main
	/// camera and marks that a cargo is chosen through CARGO_MANAGER.SELECT_GRUZ. It then pushes
	/// the offer into CARGO_MODE's static fields, which hold a single selection at a time.
	/// </summary>
	public void SELECT_(){
		
		AudioSource.PlayClipAtPoint (SELECT_SND, Camera.main.transform.position);
		
		// Items are found by the ITEM tag. Any tagged object without an Image component would fail
		// on the line inside the loop.
		GRUZ = GameObject.FindGameObjectsWithTag ("ITEM");
		
		foreach (GameObject G in GRUZ) {
			// Resets every item to the unselected grey before this one turns green, so only one
			// item looks selected.
			G.GetComponent<Image> ().color = new Color (0.9f,0.9f,0.9f,0.25f);
		}
		CARGO_MANAGER.SELECT_GRUZ = 1;
		
		GetComponent<Image> ().color = new Color (0f, 1f, 0f, 1f);
		CARGO_MODE.CARGO_BONUS_XRUPK = 0;
		
		CARGO_XRUPK.GetComponent<Image>().color= new Color (1f, 1f, 1f, 0.1f);
		
		
		// The destination and cargo name are passed as their shown text, so they follow the active
		// language.
		CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
		CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;
		
		CARGO_MODE.TIME = TIME;
		// The countdown and its maximum both start from the offer's hours.
		CARGO_MODE.MAX_TIME = TIME;
		
		CARGO_MODE.MASSA = CARGO_WEIGHT;
		CARGO_MODE.XRUPKOST = 0;
		
		
		CARGO_MODE.MONEY = MONEY_;
		
		
		
		CARGO_MODE.CARGO_BONUS_XRUPK = 0;
		CARGO_MODE.KUZOV = KUZOV_TYPE;
		CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
		CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
		// The category sent is a fixed 11; the public CATEGORY field is not used here.
		CARGO_MODE.CARGO_CATERGORY = 11;
		
		
		
		CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
		CARGO_MODE.CARGO_BONUS_XRUPK = 0;
		CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
		// Marks the accepted job as this kind of cargo. Fragility and the fragility and height
		// bonuses are reset to 0 here, while speed and danger take this item's values.
		CARGO_MODE.MAFIA_CARGO_ = true;
		
		
	}
}
