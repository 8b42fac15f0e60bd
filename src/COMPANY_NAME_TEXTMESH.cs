/*
 * When enabled, sets this TextMeshPro text once, to an English title if ENG or to the saved
 * company name if NAME is false, the name winning over the title, then removes itself.
 */
using UnityEngine;
using TMPro;

public class COMPANY_NAME_TEXTMESH : MonoBehaviour {

	public bool NAME, ENG;
	void OnEnable () 
	{
		GAME.MY_COMPANY_NAME = PlayerPrefs.GetString("MY_COMPANY_NAME");
		if(ENG){gameObject.GetComponent<TextMeshPro>().text = "Transport Company";}
		if(!NAME){gameObject.GetComponent<TextMeshPro>().text = "" + GAME.MY_COMPANY_NAME;}
		Destroy(this);
	}
}
