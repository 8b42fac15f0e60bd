/*
 * Drives one shop tile tagged SKIN: a skin read from PlayerPrefs key SKIN plus ID_, or with
 * IS_ITEM an item read from ITEM_ plus ID_, whose stored value 0 shows the price, 1 Purchased and
 * 2 Applied. OnEnable resets every tile's tint and fills the label; SELECT and SELECT_ITEM tint
 * the clicked tile grey, publish its ID and, when unbought, its COST through statics, and set BUY_
 * and APPLY. UPD and UPD2 rerun OnEnable.
 */
using UnityEngine;
using UnityEngine.UI;

//----------------------------------------------------------------//

public class SKIN_ : MonoBehaviour {

	public Button BUY_;
	public Button APPLY;

	public Sprite IMAGE_;
	public Text TEXT_;

	public int ID_;
	/// <summary>
	/// ID, COST and SHOW_ITEM are static, so the last tile selected sets them for all tiles.
	/// </summary>
	public static int ID;
	public int COST_;
	public static int COST;

	public static int SHOW_ITEM;
	public bool IS_ITEM;

	//................................................................//

	public void UPD ()
	{
		OnEnable ();
	}

	public void UPD2()
	{
		SHOW_ITEM = 0;
		OnEnable ();
	}

	//................................................................//

	public void SELECT_ITEM ()
	{
		GUDOK_.HORN_SELECT = false;

		GameObject[] g = GameObject.FindGameObjectsWithTag ("SKIN");

		foreach (GameObject item in g) {
			item.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		}

		ID = ID_;

		gameObject.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);

		// Apply is allowed only for state 1; state 0 and state 2, already applied, leave it off.
		if (PlayerPrefs.GetInt ("ITEM_" + ID_) == 1) {
			APPLY.interactable = true;
		} else {
			APPLY.interactable = false;
		}

		ACCSESUAR.chk = 1;
		SHOW_ITEM = ID_;

		// COST changes only for an unbought item, so selecting an owned one keeps the previous
		// tile's price in COST.
		if (PlayerPrefs.GetInt ("ITEM_" + ID_) == 0) {
			COST = COST_;
			BUY_.interactable = true;
		} else {
			BUY_.interactable = false;
		}
	}

	//................................................................//

	public void SELECT ()
	{
		GameObject[] g = GameObject.FindGameObjectsWithTag ("SKIN");

		foreach (GameObject item in g) {
			item.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		}

		ID = ID_;

		gameObject.GetComponent<Image> ().color = new Color (0.5f, 0.5f, 0.5f, 1);

		// State 0 disables Apply, 1 enables it, 2 disables both; any other stored value turns Buy
		// off and leaves Apply as it was.
		if (PlayerPrefs.GetInt ("SKIN" + ID_) == 0) {
			COST = COST_;
			BUY_.interactable = true;
			APPLY.interactable = false;
		} else {
			BUY_.interactable = false;
		}

		if (PlayerPrefs.GetInt ("SKIN" + ID_) == 1) {
			APPLY.interactable = true;
			BUY_.interactable = false;
		}

		if (PlayerPrefs.GetInt ("SKIN" + ID_) == 2) {
			BUY_.interactable = false;
			APPLY.interactable = false;
		}

	}

	//................................................................//

	private void OnEnable ()
	{
		// Resetting all SKIN tiles to white also removes the grey selection tint set by SELECT or
		// SELECT_ITEM.
		GameObject[] g = GameObject.FindGameObjectsWithTag ("SKIN");
		
		foreach (GameObject item in g) {
			item.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
		}

		if (!IS_ITEM) {
			BUY_.interactable = false;
			APPLY.interactable = false;
			
			gameObject.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			
			if (PlayerPrefs.GetInt ("SKIN" + ID_) == 0) {
				if(GAME.LANGUAGE == "RUSSIAN"){
					TEXT_.text = COST_ + " Руб";
				}else{
					TEXT_.text = COST_ + " Rub";
				}

				// Every unbought tile writes its price here as it enables, so after a refresh
				// CTO_COLORS.COST_ holds whichever tile ran last.
				CTO_COLORS.COST_ = COST_;
			} else {
				TEXT_.text = string.Empty;
				
				if (PlayerPrefs.GetInt ("SKIN" + ID_) == 1) {
					if(GAME.LANGUAGE == "RUSSIAN"){
						TEXT_.text = "Куплено";
					}else{
						TEXT_.text = "Purchased";
					}

					APPLY.interactable = true;
				}
				
				if (PlayerPrefs.GetInt ("SKIN" + ID_) == 2) {
					if(GAME.LANGUAGE == "RUSSIAN"){
						TEXT_.text = "Применено";
					}else{
						TEXT_.text = "Applied";
					}
				}
			}
			
			gameObject.GetComponent<Image> ().sprite = IMAGE_;
		}
		
		
		
		
		if (IS_ITEM) {
			
			BUY_.interactable = false;
			APPLY.interactable = false;
			
			gameObject.GetComponent<Image> ().color = new Color (1, 1, 1, 1);
			

			if (PlayerPrefs.GetInt ("ITEM_" + ID_) == 0) {
				if (GAME.LANGUAGE == "RUSSIAN") {
					TEXT_.text = COST_ + " Руб";
				} else {
					TEXT_.text = COST_ + " Rub";
				}

				CTO_COLORS.COST_ = COST_;
			} else {
				TEXT_.text = string.Empty;
				
				if (PlayerPrefs.GetInt ("ITEM_" + ID_) == 1) {
					if (GAME.LANGUAGE == "RUSSIAN") {
						TEXT_.text = "Куплено";
					} else {
						TEXT_.text = "Purchased";
					}

					APPLY.interactable = true;
				}
				
				if (PlayerPrefs.GetInt ("ITEM_" + ID_) == 2) {
					if (GAME.LANGUAGE == "RUSSIAN") {
						TEXT_.text = "Применено";
					} else {
						TEXT_.text = "Applied";
					}
				}
			}
			
			gameObject.GetComponent<Image>().sprite = IMAGE_;
		}
	}
}
