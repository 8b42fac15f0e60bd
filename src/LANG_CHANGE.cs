/*
 * Sets this object's text once at start to RUS or ENG by GAME.LANGUAGE, then removes only this
 * component.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class LANG_CHANGE : MonoBehaviour 
{
	private int GG;
	public string RUS;
	public string ENG;
    public bool PHONE_MESSAGE;
	
	// Use this for initialization
	void Start () 
	{
		if (gameObject.GetComponent<TextMeshPro> () != null) 
        {
			if (GAME.LANGUAGE == "RUSSIAN") 
            {
				gameObject.GetComponent<TextMeshPro> ().text = "" + RUS;
			}
            else  
            {
				gameObject.GetComponent<TextMeshPro> ().text = "" + ENG;
			}
		}
		
		else 
        {
			// A TextMeshPro object gets RUS only for RUSSIAN. UI Text checks for ENGLISH instead,
			// and any other language gives RUS, unless PHONE_MESSAGE leaves the text unchanged.
			if (GAME.LANGUAGE == "ENGLISH") 
            {
				gameObject.GetComponent<Text> ().text = "" + ENG;
			} 
			else 
            {
				if (PHONE_MESSAGE == false) 
                {
				gameObject.GetComponent<Text> ().text = "" + RUS;
				}
			}
		}
		
		Destroy (this);
	}
}
