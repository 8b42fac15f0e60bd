/*
 * Activates the Russian tutorial object when the game language is Russian, otherwise the English
 * one.
 */
using UnityEngine;

public class TUT_CAHNGE : MonoBehaviour {
public GameObject RUS;
 public GameObject ENG;

	void OnEnable()
	{
		if (GAME.LANGUAGE == "RUSSIAN"){
			RUS.SetActive(true);}
		else 
			ENG.SetActive(true);
	}
	}
