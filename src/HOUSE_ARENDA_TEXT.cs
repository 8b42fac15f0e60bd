/*
 * On enable, hides itself if house ID_ has 0 under its HOUSE_ key, then shows the value stored
 * under HOUSE_ARENDA + ID_ with a currency suffix.
 */
using UnityEngine;
using TMPro;

public class HOUSE_ARENDA_TEXT : MonoBehaviour {

public int ID_;

	void OnEnable (){
		if (PlayerPrefs.GetInt("HOUSE_" + ID_) == 0){
			this.gameObject.SetActive(false);
		}
		
		if (GAME.LANGUAGE == "RUSSIAN"){
			this.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetInt("HOUSE_ARENDA" + ID_, 0) + " Руб";
		}else{
			this.gameObject.GetComponent<TextMeshPro>().text = PlayerPrefs.GetInt("HOUSE_ARENDA" + ID_, 0) + " Rub";
		}
		
	}
}
