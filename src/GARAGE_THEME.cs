/*
 * Runs a garage paint shop with seven designs, numbered 0 to 6. NEXT and PREV move a preview index
 * that wraps around. CHECK_DESING then puts that design on the shared garage material and preview
 * sprite, looks up its price and sets the buy button. BUY charges the price and saves the index
 * under "GARAGE_DESIGN" along with the balance. CLOSE puts the saved design back on the material.
 */
using UnityEngine;
using UnityEngine.UI;

public class GARAGE_THEME : MonoBehaviour {

	public AudioClip BUY__;
	public AudioClip PAINT;
	public AudioClip CLICK;
	//GARAGE И УЛИЦА
	public Texture[] GARAGE_TEXTURE;
	public Material GARAGE_MATERIAL;
	//--
	public GameObject CURRENT;
	public Sprite[] SPR_GARAGE;
	public Image IMG_GARAGE;
	public Text PLAYER_MONEY;
	public Text COST;
	/// <summary>
	/// Price of the previewed design; CHECK_DESING sets it and BUY charges it.
	/// </summary>
	int COST_;
	/// <summary>
	/// Index of the previewed design, 0 to 6, while DESIGN holds the index saved as owned.
	/// </summary>
	int CURRENT_DESINGN;
	int DESIGN;
	public Button BUY_;
	public void BUY()
	{
		AudioSource.PlayClipAtPoint (BUY__, Camera.main.transform.position);
		AudioSource.PlayClipAtPoint (PAINT, Camera.main.transform.position);
		PlayerPrefs.SetInt("GARAGE_DESIGN", CURRENT_DESINGN);
		//--
		GAME.PLAYER_MONEY -= COST_;
		PlayerPrefs.SetInt ("PLAYER_MONEY", GAME.PLAYER_MONEY);
		PlayerPrefs.Save ();
		// Reading the balance back keeps GAME.PLAYER_MONEY equal to what was just saved.
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
		//деньги
		if(GAME.PLAYER_MONEY < 0)
			PLAYER_MONEY.color = new Color(1f,0f,0f,1);
		else
			PLAYER_MONEY.color = new Color(1f,1f,1f,1);
		
		if(GAME.LANGUAGE == "RUSSIAN"){
			PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";
		}else{
			PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";
		}
		//кнопка и ток актуал
		DESIGN = PlayerPrefs.GetInt("GARAGE_DESIGN");
		if(DESIGN == CURRENT_DESINGN){
			BUY_.interactable = false;
			CURRENT.SetActive(true);
		}else{
			BUY_.interactable = true;
			CURRENT.SetActive(false);
		}

	}

	public void CLOSE()
	{
		DESIGN = PlayerPrefs.GetInt ("GARAGE_DESIGN");
		// Previews write into the shared material, so without this the last previewed texture
		// would stay on the garage.
		GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE [DESIGN];
	}

	public void NEXT()
	{
		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		CURRENT_DESINGN += 1;
		// Wraps 6 back to 0, and PREV wraps 0 to 6, matching the seven prices below.
		if(CURRENT_DESINGN > 6)
			CURRENT_DESINGN = 0;
		CHECK_DESING ();
	}

	public void PREV()
	{
		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		CURRENT_DESINGN -= 1;
		if(CURRENT_DESINGN < 0)
			CURRENT_DESINGN = 6;
		CHECK_DESING ();
	}

	void CHECK_DESING()
	{
		GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE [CURRENT_DESINGN];
		IMG_GARAGE.sprite = SPR_GARAGE [CURRENT_DESINGN];
		//ДИЗАЙНЫ
		if (CURRENT_DESINGN == 0) {
			COST_ = 5000;
		}
		if (CURRENT_DESINGN == 1) {
			COST_ = 7000;
		}
		if (CURRENT_DESINGN == 2) {
			COST_ = 9000;
		}
		if (CURRENT_DESINGN == 3) {
			COST_ = 12000;
		}
		if (CURRENT_DESINGN == 4) {
			COST_ = 15000;
		}
		if (CURRENT_DESINGN == 5) {
			COST_ = 18000;
		}
		if (CURRENT_DESINGN == 6) {
			COST_ = 25000;
		}
		//--
		if(GAME.LANGUAGE == "RUSSIAN"){
			COST.text = COST_ + " Руб";
		}else{
			COST.text = COST_ + " Rub";
		}
		//кнопка и ток 
		if (DESIGN == CURRENT_DESINGN) {
			BUY_.interactable = false;
			CURRENT.SetActive(true);
		}else{
			BUY_.interactable = true;
			CURRENT.SetActive(false);
		}
		//----
		if (GAME.PLAYER_MONEY < COST_) {
			BUY_.interactable = false;
			BUY_.GetComponent<Image>().color = new Color(1f,0f,0f,0.7f);
		} else {
			if (DESIGN != CURRENT_DESINGN)
				BUY_.interactable = true;
			BUY_.GetComponent<Image>().color = new Color(0.8f,0.8f,0.8f,0.9f);
		}

	}

	void OnEnable()
	{
		// GetInt returns 0 when the key is missing, so before any purchase design 0 counts as
		// owned and its 5000 price cannot be paid.
		DESIGN = PlayerPrefs.GetInt("GARAGE_DESIGN");
		COST_ = 5000;
		//ТЕКУЩИЙ ДИЗАЙН
		CURRENT_DESINGN = 0;
		//--
		GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE [CURRENT_DESINGN];
		IMG_GARAGE.sprite = SPR_GARAGE [CURRENT_DESINGN];
		//БУТТОН
		if (DESIGN == CURRENT_DESINGN) {
			BUY_.interactable = false;
			CURRENT.SetActive(true);
		}else{
			BUY_.interactable = true;
			CURRENT.SetActive(false);
		}
		// This runs before the balance is reloaded below, so it compares against the value already
		// held in GAME.PLAYER_MONEY.
		if (GAME.PLAYER_MONEY < COST_) {
			BUY_.interactable = false;
			BUY_.GetComponent<Image>().color = new Color(1f,0f,0f,0.7f);
		} else {
			if (DESIGN != CURRENT_DESINGN)
				BUY_.interactable = true;
			BUY_.GetComponent<Image>().color = new Color(0.8f,0.8f,0.8f,0.9f);
		}
		//ДЕНГИ
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
		if(GAME.PLAYER_MONEY < 0)
			PLAYER_MONEY.color = new Color(1f,0f,0f,1);
		else
			PLAYER_MONEY.color = new Color(1f,1f,1f,1);
		
		if(GAME.LANGUAGE == "RUSSIAN"){
			PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";
		}else{
			PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";
		}
		//ТЕКСТ СТОИМ.ДИЗАЙНА
		if(GAME.LANGUAGE == "RUSSIAN"){
			COST.text = COST_ + " Руб";
		}else{
			COST.text = COST_ + " Rub";
		}
	}
}
