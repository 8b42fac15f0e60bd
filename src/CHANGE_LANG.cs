/*
 * Switches the game between Russian and English and saves the choice to PlayerPrefs key LANGUAGE
 * and to GAME.LANGUAGE. OnEnable sets SWITCH, the flag sprite, the welcome panels and three labels
 * from the saved value. Each CHANGE call then flips SWITCH and applies the other language.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;


public class CHANGE_LANG : MonoBehaviour
{
	/// <summary>
	/// False means Russian and true means English; OnEnable sets it from the saved language so the
	/// first CHANGE flips the right way.
	/// </summary>
	private bool SWITCH;
	public Image IMG;
	public Text TEXT;
	public Text TEXT2;
	public Text TEXT3;
	public Sprite RUS;
	public Sprite ENG;
	public GameObject welcome_rus;
	public GameObject welcome_eng;

	public void CHANGE()
	{
		SWITCH = !SWITCH;
		// The two tests exclude each other because SWITCH is not changed between them.
		if (SWITCH == false) 
			
		{
			IMG.GetComponent<Image>().sprite = RUS;
			PlayerPrefs.SetString("LANGUAGE", "RUSSIAN");
			GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE"); 
			welcome_rus.SetActive(true);
			welcome_eng.SetActive(false);
			TEXT.text = "Русский";
			TEXT2.text = "Хорошо";
			TEXT3.text = "Добро Пожаловать!";
		}
		if (SWITCH == true) 
			
		{
			IMG.GetComponent<Image>().sprite = ENG;
			PlayerPrefs.SetString("LANGUAGE", "ENGLISH");
			GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");
			welcome_rus.SetActive(false);
			welcome_eng.SetActive(true);
			TEXT.text = "English";
			TEXT2.text = "Okay";
			TEXT3.text = "Welcome!";
		}
	}
	
	void OnEnable()
	
	{
		GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE"); 
		
		// Any other value, including a missing key, falls to English and is saved back as ENGLISH.
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			SWITCH = false;
			IMG.GetComponent<Image>().sprite = RUS;
			PlayerPrefs.SetString("LANGUAGE", "RUSSIAN");
			GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");
			welcome_rus.SetActive(true);
			welcome_eng.SetActive(false);
			TEXT.text = "Русский";
			TEXT2.text = "Хорошо";
			TEXT3.text = "Добро Пожаловать!";
		}
		else
		{
			SWITCH = true;
			IMG.GetComponent<Image>().sprite = ENG;
			PlayerPrefs.SetString("LANGUAGE", "ENGLISH");
			GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");
			welcome_rus.SetActive(false);
			welcome_eng.SetActive(true);
			TEXT.text = "English";
			TEXT2.text = "Okay";
			TEXT3.text = "Welcome!";
		}
			
	}
}
