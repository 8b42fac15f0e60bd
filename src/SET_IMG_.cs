/*
 * On each enable, sets this object's Image sprite to RUS when GAME.LANGUAGE is RUSSIAN and to ENG
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

//#################################################################//

public class SET_IMG_  : MonoBehaviour {

	public Sprite RUS;
	public Sprite ENG;

	private void OnEnable ()
	{
		if(GAME.LANGUAGE == "RUSSIAN"){
			gameObject.GetComponent<Image>().sprite = RUS;
		}else{
			gameObject.GetComponent<Image>().sprite = ENG;
		}
	}
}
