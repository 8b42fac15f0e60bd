using UnityEngine;

public class COMPANY_ACTIVE : MonoBehaviour {
	
	public GameObject NAME1;
	// Use this for initialization
	void Start () {

		if (GAME.MY_COMPANY == 1) 
		{
			NAME1.SetActive(true);
			this.enabled = false;
		}

	}
	
	// Update is called once per frame
	void Update () {
		// Checks for a company only every 5000 frames and stops once one is found.
		if (Time.frameCount%5000==0) 
		{
		if (GAME.MY_COMPANY == 1) 
			{
				NAME1.SetActive(true);
				this.enabled = false;
			}
		}
	}
}
