/*
 * On enable, hides the brake button's image and the whole UI canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class HIDE_UI : MonoBehaviour {
public GameObject UI_CANVAS;
public Image BRAKE_BUTTON;

	void OnEnable () {
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);
	}
}
