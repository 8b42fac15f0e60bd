/*
 * Shows one cargo category panel at a time and removes generated items. When GENERATE is 1,
 * OnEnable clears every item and resets each generator, so the next enable builds fresh lists.
 */
using UnityEngine ;
using UnityEngine.UI ;

public class CARGO_MANAGER : MonoBehaviour
{
	public static int GENERATE;
	public static int SELECT_GRUZ;
	public Button GRUZ_PICKUP;
	public GameObject CARGO_SELECT;
	public GameObject CARGO_SELECT_ENG;
	public GameObject CARGO_SELECT_RUS;
	public GameObject[] CATEGORY;
	private int HH;
	
	void OnEnable ()
	{
		// The language-based dropdown is chosen only when V_MAFIA is 0; otherwise the dropdown
		// already assigned is kept.
		if(MAFIA_SERVICE_.V_MAFIA == 0)
		{
			if(GAME.LANGUAGE == "RUSSIAN")
			{
				CARGO_SELECT = CARGO_SELECT_RUS;
			}
			else
			{
				CARGO_SELECT = CARGO_SELECT_ENG;
			}
		}
		if(GENERATE == 1)
		{
			// Categories are activated first because FindGameObjectsWithTag only returns active
			// objects, so items under hidden panels would be missed.
			for (int n = 0; n < CATEGORY.Length; n++) 
			{
				CATEGORY[n].SetActive(true);
			}
			GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("ITEM");			
			foreach (var go in gameObjects)
			{
				Destroy(go);
			}
			for (int n = 0; n < CATEGORY.Length; n++) 
			{
				// Resetting the flag lets that generator build a new list the next time it is
				// enabled.
				CATEGORY[n].GetComponent<CARGO_GENERATOR>().CREATE_ITEMS = 0;
				CATEGORY[n].SetActive(false);
			}
			GENERATE = 0;
		}
		for (int n = 0; n < CATEGORY.Length; n++) 
		{
				CATEGORY[n].SetActive(false);
		}
		if(gameObject.name != "CARGO_LIST_MAFIA")
		{
			CATEGORY[CARGO_SELECT.GetComponent<Dropdown>().value].SetActive(true);
		}
		else
		{
			// The mafia list always opens its first category and ignores the dropdown.
			CATEGORY[0].SetActive(true);
		}
	}
	
	public void DELETE_ITEMS()
	{
		for (int n = 0; n < CATEGORY.Length; n++) 
		{
			CATEGORY[n].SetActive(true);
		}
		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("ITEM");			
		foreach (var go in gameObjects)
		{
			Destroy(go);
		}
	}
	
	void Update ()
	{
		if(SELECT_GRUZ == 1)
		{
			// The pickup button is enabled only while SELECT_GRUZ equals 1, and this is checked on
			// every frame.
			GRUZ_PICKUP.GetComponent<Button>().interactable = true;
		}
		else
		{
			GRUZ_PICKUP.GetComponent<Button>().interactable = false;
		}
	}
	public void SELET_CATEGORY()
	{
		for (int n = 0; n < CATEGORY.Length; n++) 
		{
				CATEGORY[n].SetActive(false);
		}
		CATEGORY[CARGO_SELECT.GetComponent<Dropdown>().value].SetActive(true);
	}
}
