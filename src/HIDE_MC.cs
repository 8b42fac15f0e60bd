/*
 * Shows a mission-bonus popup. Each time the object is enabled it hides UI, plays a sound,
 * restarts its Animator, writes the money and XP bonus from MISSION_MANAGER into the texts, and
 * credits both to GAME with a PlayerPrefs save. Update then counts five seconds down, shows an ad
 * once for non-premium players, brings UI back and deactivates this object, so the next enable
 * starts the cycle again.
 */
using UnityEngine;
using UnityEngine.UI;

public class HIDE_MC : MonoBehaviour {
	
	public GameObject UI;
	private float SHOW_TIME;
	public AudioClip POPUP_SND;
	public Text MONEY;
	public Text XP;
	int g;
	int ga;
	
	void OnEnable (){
		
		ga = 0;
		
		g = 0;
		UI.SetActive(false);
		SHOW_TIME = 5;
		if (POPUP_SND != null){
				AudioSource.PlayClipAtPoint(POPUP_SND, Camera.main.transform.position);
			}
		
		if (this.gameObject.GetComponent<Animator>()){
			// Turning the Animator off and on again makes the popup animation play from its start
			// on each enable.
			this.gameObject.GetComponent<Animator>().enabled = false;
			this.gameObject.GetComponent<Animator>().enabled = true;
		}
		
		if (GAME.LANGUAGE == "RUSSIAN"){
			MONEY.text = "+ " +  MISSION_MANAGER.BONUS_MONEY + " Руб";
			// BONUS_XP * 10000 / 100 scales the bonus by 100, so a bonus of 0.05 would show as "+
			// 5% XP".
			XP.text = "+ " + Mathf.Round(MISSION_MANAGER.BONUS_XP * 10000 / 100) + "% Опыта";
		}else{
			MONEY.text = "+ " +  MISSION_MANAGER.BONUS_MONEY + " Rub";
			XP.text = "+ " + Mathf.Round(MISSION_MANAGER.BONUS_XP * 10000 / 100) + "% XP";
		}

		// ga is zeroed at the top of OnEnable, so this block credits the bonus on every enable.
		if (ga == 0){
			GAME.PLAYER_MONEY +=  MISSION_MANAGER.BONUS_MONEY;
			GAME.PLAYER_XP +=  MISSION_MANAGER.BONUS_XP;
			PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
			PlayerPrefs.SetFloat("PLAYER_XP", GAME.PLAYER_XP);
			PlayerPrefs.Save();
			ga = 1;
		}
	
		
	}

	void Update (){
		if (SHOW_TIME > 0){
		SHOW_TIME -= Time.deltaTime;

		if(SHOW_TIME < 0.1f){

				if (MENU_MANAGER.PREMIUM_VERSION == false){
					if (g == 0){
						if (AppodealAds.Unity.Api.Appodeal.canShow(128)){
							AppodealAds.Unity.Api.Appodeal.show(128);
						}else{
							AppodealAds.Unity.Api.Appodeal.show(3);
						}
						
						g = 1;
					}
				}

				if (this.gameObject.GetComponent<Animator>()){
					this.gameObject.GetComponent<Animator>().enabled = false;
				}

			SHOW_TIME = 5;
			UI.SetActive(true);
			this.gameObject.SetActive(false);
		}
		}

	}
		
	}
