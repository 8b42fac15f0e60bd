/*
 * Shows the owned licenses out of 5 and sells one more for 50000 money, saving the new count under
 * the LICENSE preference. Update enables BUY only below 5 licenses and with at least 50000 money.
 */
using UnityEngine;
using UnityEngine.UI;

public class LICENSE_MAFIA : MonoBehaviour 
{
	
	public GameObject NEW_LICENSE;
	public Button BUY;
	private int lic;
	public Text LICENSE;
	
	void OnEnable () 
	{
		lic = PlayerPrefs.GetInt("LICENSE");
		LICENSE.text = PlayerPrefs.GetInt("LICENSE") + " / 5";
	}
	
	public void BUY_ () 
	{
		NEW_LICENSE.SetActive (true);
		// The += raises GAME.PLAYER_LICENSE first, and that new value is the one saved.
		PlayerPrefs.SetInt("LICENSE", GAME.PLAYER_LICENSE += 1);
		PlayerPrefs.Save ();
		GAME.PLAYER_LICENSE = PlayerPrefs.GetInt("LICENSE");
		GAME.PLAYER_MONEY -= 50000;
		GAME.SAVE_GAME = true;
		
		LICENSE.text = PlayerPrefs.GetInt("LICENSE") + " / 5";
		
		if(MENU_MANAGER.PREMIUM_VERSION == false) 
		{
			// Non-premium builds show an ad after each purchase, calling show(3) when show(128)
			// cannot be shown.
			if (AppodealAds.Unity.Api.Appodeal.canShow (128)) 
			{
				AppodealAds.Unity.Api.Appodeal.show (128);
			} 
			else 
			{
				AppodealAds.Unity.Api.Appodeal.show (3);
			}
		}
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
		
		if (GAME.PLAYER_LICENSE > 4 || GAME.PLAYER_MONEY < 50000) 
		{
			BUY.interactable = false;
		} 
		else 
		{
			BUY.interactable = true;
		}
		
	}
}
