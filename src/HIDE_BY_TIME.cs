using UnityEngine;

/// <summary>
/// Fades a UI Text in over about two seconds, then out over about two, then turns its object off.
/// </summary>
public class HIDE_BY_TIME : MonoBehaviour {

	void OnEnable()
	{
		// Starts fully clear each time it is enabled. timer and stage are reset here.
		gameObject.GetComponent<UnityEngine.UI.Text> ().color = new Color (1, 1, 1, 0);
		timer = 0;
		stage = false;
	}

	bool stage;
	float timer;
	void Update()
	{
		if (timer < 1 && !stage) {
			timer += Time.deltaTime/2;
			gameObject.GetComponent<UnityEngine.UI.Text> ().color = new Color(1,1,1,timer);
			if (timer > 0.9f) {
				// Jumping to 2 puts alpha above 1 while fading out, so the text stays fully
				// visible for about the first two seconds before it starts to fade.
				timer = 2;
				stage = true;
			}
		}

		if (timer > 0 && stage) {
			timer -= Time.deltaTime/2;
			gameObject.GetComponent<UnityEngine.UI.Text> ().color = new Color(1,1,1,timer);
			if (timer < 0.1f) {
				gameObject.SetActive (false);
			}
		}
	}



}
