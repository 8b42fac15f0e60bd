/*
 * Runs the accessory shop: it previews, buys, applies and removes accessories, keeping each item's
 * state in PlayerPrefs under "ITEM_" plus its index. A missing key reads as 0, ACCEPT_BUY stores 1
 * (bought) and APPLY_ITEM stores 2 (applied), and DELETE_ITEM turns every 2 back into 1. Items
 * 0–10 drive the STATIC_ objects and items 11–21 drive DYNAMIC_ at index minus 11. CHECK_ITEMS
 * rebuilds the visible objects from the stored states, and UPD_BUY makes the category panels
 * refresh after each change. OnEnable and EXIT move the camera and switch the interior and driver
 * between the shop view and the driving view.
 */
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class ACCSESUAR : MonoBehaviour
{
	public Button CAT1_BUTT;

	public Button CAT2_BUTT;

	public GameObject HANDS;

	public GameObject DRIVER;

	public GameObject INTERIER;

	public GameObject INTERIER2;

	public GameObject INTERIER3;

	public GameObject CAMERA;

	public GameObject UI;

	public GameObject UI2;

	public GameObject GUDOK;

	public GameObject MAIN_UI;

	public GameObject GUDOK_UI;

	/// <summary>
	/// Copied from CTO_SERVICE in OnEnable and read again in EXIT, so the exit camera pose matches
	/// the entry pose even if CTO_SERVICE changes while the shop is open.
	/// </summary>
	private bool CTO_1;

	private bool CTO_2;

	private bool CTO_3;

	public Scrollbar _SCROLL;

	public Scrollbar _SCROLL1;

	public AudioClip BUY_AUDIO;

	public AudioClip APPLY_AUDIO;

	public GameObject CAT_1_;

	public GameObject CAT_2_;

	/// <summary>
	/// Scroll animation value: set to 0.98 when a category opens, then Update raises it until it
	/// reaches 1.
	/// </summary>
	private float scrl;

	/// <summary>
	/// Both arrays are indexed 0–10 and must have at least 11 elements; STATIC_[i] shows item i and
	/// DYNAMIC_[i] shows item i + 11.
	/// </summary>
	public GameObject[] STATIC_;

	public GameObject[] DYNAMIC_;

	/// <summary>
	/// A request flag: when it is 1, the next Update previews SKIN_.SHOW_ITEM once and then sets it
	/// back to 0.
	/// </summary>
	public static int chk;

	public GameObject BUY_UI;

	public Text BUY_NAME;

	public Text BUY_COST;

	/// <summary>
	/// Holds the cost of the open purchase dialog; CANCEL_BUY clears it, but ACCEPT_BUY charges
	/// SKIN_.COST directly.
	/// </summary>
	private int BUY_COST_;

	private int scn;

	/// <summary>
	/// Unequips everything but keeps ownership: each item at state 2 drops to 1, and items at 0 or
	/// 1 are left as they are.
	/// </summary>
	public void DELETE_ITEM()
	{
		for (int i = 0; i < 11; i++)
		{
			if (PlayerPrefs.GetInt("ITEM_" + i) == 2)
			{
				PlayerPrefs.SetInt("ITEM_" + i, 1);
			}
		}
		for (int j = 11; j < 22; j++)
		{
			if (PlayerPrefs.GetInt("ITEM_" + j) == 2)
			{
				PlayerPrefs.SetInt("ITEM_" + j, 1);
			}
		}
		// HIDE_ALL redraws the objects from the new states, and UPD_BUY then refreshes the open
		// panel's item buttons.
		HIDE_ALL();
		UPD_BUY();
	}

	/// <summary>
	/// Equips the current item and unequips the ones it conflicts with. Dynamic items (11–21)
	/// exclude each other. Among the static items only 4, 5, 6, 7 and 10 exclude each other, so
	/// items 0–3, 8 and 9 can be worn together with any other item.
	/// </summary>
	public void APPLY_ITEM()
	{
		AudioSource.PlayClipAtPoint(APPLY_AUDIO, Camera.main.transform.position);
		// The loop also clears the item being applied if it was already at 2, which is why the new
		// state is written after these blocks and not before.
		if (SKIN_.SHOW_ITEM > 10)
		{
			for (int i = 11; i < 22; i++)
			{
				if (PlayerPrefs.GetInt("ITEM_" + i) == 2)
				{
					DYNAMIC_[i - 11].SetActive(value: false);
					PlayerPrefs.SetInt("ITEM_" + i, 1);
				}
			}
		}
		// For example, SHOW_ITEM 4 changes items 5, 6, 7 and 10 from 2 to 1, and item 4 is then
		// set to 2 at the end of the method.
		if (SKIN_.SHOW_ITEM == 4)
		{
			if (PlayerPrefs.GetInt("ITEM_5") == 2)
			{
				PlayerPrefs.SetInt("ITEM_5", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_6") == 2)
			{
				PlayerPrefs.SetInt("ITEM_6", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_7") == 2)
			{
				PlayerPrefs.SetInt("ITEM_7", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_10") == 2)
			{
				PlayerPrefs.SetInt("ITEM_10", 1);
			}
		}
		if (SKIN_.SHOW_ITEM == 5)
		{
			if (PlayerPrefs.GetInt("ITEM_4") == 2)
			{
				PlayerPrefs.SetInt("ITEM_4", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_6") == 2)
			{
				PlayerPrefs.SetInt("ITEM_6", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_7") == 2)
			{
				PlayerPrefs.SetInt("ITEM_7", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_10") == 2)
			{
				PlayerPrefs.SetInt("ITEM_10", 1);
			}
		}
		if (SKIN_.SHOW_ITEM == 6)
		{
			if (PlayerPrefs.GetInt("ITEM_4") == 2)
			{
				PlayerPrefs.SetInt("ITEM_4", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_5") == 2)
			{
				PlayerPrefs.SetInt("ITEM_5", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_7") == 2)
			{
				PlayerPrefs.SetInt("ITEM_7", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_10") == 2)
			{
				PlayerPrefs.SetInt("ITEM_10", 1);
			}
		}
		if (SKIN_.SHOW_ITEM == 7)
		{
			if (PlayerPrefs.GetInt("ITEM_4") == 2)
			{
				PlayerPrefs.SetInt("ITEM_4", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_5") == 2)
			{
				PlayerPrefs.SetInt("ITEM_5", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_6") == 2)
			{
				PlayerPrefs.SetInt("ITEM_6", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_10") == 2)
			{
				PlayerPrefs.SetInt("ITEM_10", 1);
			}
		}
		if (SKIN_.SHOW_ITEM == 10)
		{
			if (PlayerPrefs.GetInt("ITEM_4") == 2)
			{
				PlayerPrefs.SetInt("ITEM_4", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_5") == 2)
			{
				PlayerPrefs.SetInt("ITEM_5", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_6") == 2)
			{
				PlayerPrefs.SetInt("ITEM_6", 1);
			}
			if (PlayerPrefs.GetInt("ITEM_7") == 2)
			{
				PlayerPrefs.SetInt("ITEM_7", 1);
			}
		}
		// The group is chosen from SKIN_.SHOW_ITEM, but the item marked as applied here is
		// SKIN_.ID.
		PlayerPrefs.SetInt("ITEM_" + SKIN_.ID, 2);
		// Saves at once so the applied state is kept even if the game closes before Unity saves on
		// its own.
		PlayerPrefs.Save();
		CHECK_ITEMS();
		UPD_BUY();
	}

	/// <summary>
	/// Turning an active panel off and on again makes OnDisable/OnEnable run on it and its
	/// children, so their scripts read the PlayerPrefs states again. A hidden panel is left alone
	/// and refreshes when it is next shown.
	/// </summary>
	public void UPD_BUY()
	{
		if (CAT_1_.activeInHierarchy)
		{
			CAT_1_.SetActive(value: false);
			CAT_1_.SetActive(value: true);
		}
		if (CAT_2_.activeInHierarchy)
		{
			CAT_2_.SetActive(value: false);
			CAT_2_.SetActive(value: true);
		}
	}

	/// <summary>
	/// Closes the confirmation dialog and brings back the horn UI without changing money or item
	/// state.
	/// </summary>
	public void CANCEL_BUY()
	{
		GUDOK_UI.SetActive(value: true);
		BUY_UI.SetActive(value: false);
		BUY_COST_ = 0;
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			BUY_COST.text = "0 Руб";
			BUY_NAME.text = string.Empty;
		}
	}

	/// <summary>
	/// Confirms the purchase. The balance is not checked here, so the caller must only show this
	/// dialog when the player can afford the item.
	/// </summary>
	public void ACCEPT_BUY()
	{
		GUDOK_UI.SetActive(value: true);
		BUY_UI.SetActive(value: false);
		GAME.PLAYER_MONEY -= SKIN_.COST;
		// State 1 means bought but not applied; the item becomes visible only after APPLY_ITEM
		// sets it to 2.
		PlayerPrefs.SetInt("ITEM_" + SKIN_.ID, 1);
		PlayerPrefs.Save();
		AudioSource.PlayClipAtPoint(BUY_AUDIO, Camera.main.transform.position);
		HIDE_ALL();
		UPD_BUY();
		// Random.Range(0, 3) returns 0, 1 or 2, so an ad is tried after about one purchase in
		// three, and only when the game is not premium. If the first ad cannot be shown, the other
		// argument is passed to Appodeal.show instead.
		int num = Random.Range(0, 3);
		if (num == 1 && !MENU_MANAGER.PREMIUM_VERSION)
		{
			if (Appodeal.canShow(128))
			{
				Appodeal.show(128);
			}
			else
			{
				Appodeal.show(3);
			}
		}
	}

	/// <summary>
	/// Opens the purchase dialog for the previewed item and fills in its localized name and cost.
	/// </summary>
	public void BUY_(int ID)
	{
		GUDOK_UI.SetActive(value: false);
		// The argument is replaced here, so the name shown always comes from SKIN_.SHOW_ITEM and
		// the value the caller passed has no effect. An ID outside 0–21 leaves the old name text
		// in place.
		ID = SKIN_.SHOW_ITEM;
		BUY_UI.SetActive(value: true);
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			BUY_COST.text = SKIN_.COST + " Руб";
		}
		else
		{
			BUY_COST.text = SKIN_.COST + " Rub";
		}
		// The cost is shown with a currency suffix that depends on the language, and the number is
		// also kept in BUY_COST_.
		BUY_COST_ = SKIN_.COST;
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			if (ID == 0)
			{
				BUY_NAME.text = "Аксесcуар (Книжка)";
			}
			if (ID == 1)
			{
				BUY_NAME.text = "Аксесcуар (Кофе)";
			}
			if (ID == 2)
			{
				BUY_NAME.text = "Аксесcуар (Газировка)";
			}
			if (ID == 3)
			{
				BUY_NAME.text = "Аксесcуар (Грузовик)";
			}
			if (ID == 4)
			{
				BUY_NAME.text = "Аксесcуар (Медведь)";
			}
			if (ID == 5)
			{
				BUY_NAME.text = "Аксесcуар (Собака)";
			}
			if (ID == 6)
			{
				BUY_NAME.text = "Аксесcуар (Волк)";
			}
			if (ID == 7)
			{
				BUY_NAME.text = "Аксесcуар (Динозавр)";
			}
			if (ID == 8)
			{
				BUY_NAME.text = "Аксесcуар (Вентилятор)";
			}
			if (ID == 9)
			{
				BUY_NAME.text = "Аксесcуар (Череп)";
			}
			if (ID == 10)
			{
				BUY_NAME.text = "Аксесcуар (Ноутбук)";
			}
			if (ID == 11)
			{
				BUY_NAME.text = "Аксесcуар (Мяч)";
			}
			if (ID == 12)
			{
				BUY_NAME.text = "Аксесcуар (Покрышка)";
			}
			if (ID == 13)
			{
				BUY_NAME.text = "Аксесcуар (Шар)";
			}
			if (ID == 14)
			{
				BUY_NAME.text = "Аксесcуар (Пуля)";
			}
			if (ID == 15)
			{
				BUY_NAME.text = "Аксесcуар (Гайка)";
			}
			if (ID == 16)
			{
				BUY_NAME.text = "Аксесcуар (Канистра)";
			}
			if (ID == 17)
			{
				BUY_NAME.text = "Аксесcуар (Грузовик)";
			}
			if (ID == 18)
			{
				BUY_NAME.text = "Аксесcуар (Скейтборд)";
			}
			if (ID == 19)
			{
				BUY_NAME.text = "Аксесcуар (Автомат)";
			}
			if (ID == 20)
			{
				BUY_NAME.text = "Акссесуар (Серф)";
			}
			if (ID == 21)
			{
				BUY_NAME.text = "Аксесcуар (Череп)";
			}
		}
		else
		{
			if (ID == 0)
			{
				BUY_NAME.text = "Accessory (Book)";
			}
			if (ID == 1)
			{
				BUY_NAME.text = "Accessory (Coffee)";
			}
			if (ID == 2)
			{
				BUY_NAME.text = "Accessory (Soda)";
			}
			if (ID == 3)
			{
				BUY_NAME.text = "Accessory (Truck)";
			}
			if (ID == 4)
			{
				BUY_NAME.text = "Accessory (Bear)";
			}
			if (ID == 5)
			{
				BUY_NAME.text = "Accessory (Dog)";
			}
			if (ID == 6)
			{
				BUY_NAME.text = "Accessory (Wolf)";
			}
			if (ID == 7)
			{
				BUY_NAME.text = "Accessory (Dino)";
			}
			if (ID == 8)
			{
				BUY_NAME.text = "Accessory (Fan)";
			}
			if (ID == 9)
			{
				BUY_NAME.text = "Accessory (Scull)";
			}
			if (ID == 10)
			{
				BUY_NAME.text = "Accessory (Notebook)";
			}
			if (ID == 11)
			{
				BUY_NAME.text = "Accessory (Ball)";
			}
			if (ID == 12)
			{
				BUY_NAME.text = "Accessory (Tire)";
			}
			if (ID == 13)
			{
				BUY_NAME.text = "Accessory (Ball)";
			}
			if (ID == 14)
			{
				BUY_NAME.text = "Accessory (Bullet)";
			}
			if (ID == 15)
			{
				BUY_NAME.text = "Accessory (Nut)";
			}
			if (ID == 16)
			{
				BUY_NAME.text = "Accessory (Canister)";
			}
			if (ID == 17)
			{
				BUY_NAME.text = "Accessory (Truck)";
			}
			if (ID == 18)
			{
				BUY_NAME.text = "Accessory (Skateboard)";
			}
			if (ID == 19)
			{
				BUY_NAME.text = "Accessory (Gun)";
			}
			if (ID == 20)
			{
				BUY_NAME.text = "Accessory (Surf)";
			}
			if (ID == 21)
			{
				BUY_NAME.text = "Accessory (Scull)";
			}
		}
	}

	/// <summary>
	/// Hides all accessory objects and then shows the applied ones again. This clears any preview
	/// object that CHECK_ITEMS alone would leave visible only if it is not applied.
	/// </summary>
	private void HIDE_ALL()
	{
		for (int i = 0; i < 11; i++)
		{
			STATIC_[i].SetActive(value: false);
			DYNAMIC_[i].SetActive(value: false);
		}
		CHECK_ITEMS();
	}

	/// <summary>
	/// Sets each object's visibility from its item state: only state 2 shows it, and states 0 and 1
	/// hide it.
	/// </summary>
	private void CHECK_ITEMS()
	{
		for (int i = 0; i < 11; i++)
		{
			if (PlayerPrefs.GetInt("ITEM_" + i) == 2)
			{
				STATIC_[i].SetActive(value: true);
			}
			else
			{
				STATIC_[i].SetActive(value: false);
			}
		}
		for (int j = 11; j < 22; j++)
		{
			if (PlayerPrefs.GetInt("ITEM_" + j) == 2)
			{
				DYNAMIC_[j - 11].SetActive(value: true);
			}
			else
			{
				DYNAMIC_[j - 11].SetActive(value: false);
			}
		}
	}

	/// <summary>
	/// Shows category 1, moves the horn and second UI blocks into place, and greys the active tab
	/// button to 0.7 while the other tab stays white.
	/// </summary>
	public void SEL_CAT_1()
	{
		GUDOK.transform.localPosition = new Vector3(-710f, 422f, -9.4f);
		UI2.transform.localPosition = new Vector3(713f, 145f, -9.4f);
		// Restarts the scroll animation so the newly shown list jumps to the scrollbar's end.
		scrl = 0.98f;
		CAT_1_.SetActive(value: true);
		CAT_2_.SetActive(value: false);
		CAT1_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
	}

	public void SEL_CAT_2()
	{
		GUDOK.transform.localPosition = new Vector3(713f, -37.3f, -9.4f);
		UI2.transform.localPosition = new Vector3(-711.8f, 145f, -9.4f);
		CAT2_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT1_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		scrl = 0.98f;
		CAT_2_.SetActive(value: true);
		CAT_1_.SetActive(value: false);
	}

	/// <summary>
	/// Enters the shop view: redraws the applied items, opens category 1, shows the interior and
	/// hides the driver and hands.
	/// </summary>
	private void OnEnable()
	{
		CHECK_ITEMS();
		CAT1_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		CAT_1_.SetActive(value: true);
		CAT_2_.SetActive(value: false);
		UI2.transform.localPosition = new Vector3(713f, 145f, -9.4f);
		GUDOK.transform.localPosition = new Vector3(-710f, 422f, -9.4f);
		scrl = 0.98f;
		INTERIER.SetActive(value: true);
		INTERIER2.SetActive(value: true);
		INTERIER3.SetActive(value: true);
		DRIVER.SetActive(value: false);
		HANDS.SetActive(value: false);
		// The checks below run in order, so if several are true the last one sets the camera. The
		// snow map check comes last and overrides every service pose.
		CTO_1 = CTO_SERVICE.CTO_1_;
		CTO_2 = CTO_SERVICE.CTO_2_;
		CTO_3 = CTO_SERVICE.CTO_3_;
		if (CTO_1)
		{
			CAMERA.transform.position = new Vector3(2122.14f, 10.4f, 1543f);
			CAMERA.transform.rotation = Quaternion.Euler(6f, 14f, 0f);
		}
		if (CTO_2)
		{
			CAMERA.transform.position = new Vector3(1638f, 44.5f, 2340.5f);
			CAMERA.transform.rotation = Quaternion.Euler(0f, -21.2f, 0f);
		}
		if (CTO_3)
		{
			CAMERA.transform.position = new Vector3(1183f, 9f, 210.4f);
			CAMERA.transform.rotation = Quaternion.Euler(6.8f, -336.8f, 0f);
		}
		if (MAP_CHANGER.CURRENT_MAP_SNOW)
		{
			CAMERA.transform.position = new Vector3(6410f, 21.7f, 2730f);
			CAMERA.transform.rotation = Quaternion.Euler(6.8f, -272.2f, 0f);
		}
	}

	/// <summary>
	/// Runs every frame: keeps the blur off, finishes the scroll animation and handles a pending
	/// preview request.
	/// </summary>
	private void Update()
	{
		// Blur is forced off every frame while the shop is open, and EXIT turns it back on.
		Camera.main.GetComponent<BlurOptimized>().enabled = false;
		// At 60 fps the value goes 0.98 → about 0.997 → about 1.013, so the scrollbars settle
		// within about two frames.
		if (scrl < 1f)
		{
			scrl += Time.deltaTime;
			_SCROLL.value = scrl;
			_SCROLL1.value = scrl;
		}
		// No preview is waiting, so nothing below runs until another script sets chk to 1.
		if (chk != 1)
		{
			return;
		}
		// First restores the applied items, then places the preview on top of them so the player
		// sees the item together with the current outfit.
		HIDE_ALL();
		// The preview hides the other applied items of its conflict group (4, 5, 6, 7, 10), just
		// as APPLY_ITEM would unequip them.
		if (SKIN_.SHOW_ITEM < 11)
		{
			if (SKIN_.SHOW_ITEM == 4)
			{
				STATIC_[10].SetActive(value: false);
				STATIC_[5].SetActive(value: false);
				STATIC_[6].SetActive(value: false);
				STATIC_[7].SetActive(value: false);
			}
			if (SKIN_.SHOW_ITEM == 5)
			{
				STATIC_[10].SetActive(value: false);
				STATIC_[4].SetActive(value: false);
				STATIC_[6].SetActive(value: false);
				STATIC_[7].SetActive(value: false);
			}
			if (SKIN_.SHOW_ITEM == 6)
			{
				STATIC_[10].SetActive(value: false);
				STATIC_[4].SetActive(value: false);
				STATIC_[5].SetActive(value: false);
				STATIC_[7].SetActive(value: false);
			}
			if (SKIN_.SHOW_ITEM == 7)
			{
				STATIC_[10].SetActive(value: false);
				STATIC_[4].SetActive(value: false);
				STATIC_[5].SetActive(value: false);
				STATIC_[6].SetActive(value: false);
			}
			if (SKIN_.SHOW_ITEM == 10)
			{
				STATIC_[7].SetActive(value: false);
				STATIC_[4].SetActive(value: false);
				STATIC_[5].SetActive(value: false);
				STATIC_[6].SetActive(value: false);
			}
			// SHOW_ITEM must be 0–10 here, or STATIC_ is indexed out of range.
			STATIC_[SKIN_.SHOW_ITEM].SetActive(value: true);
		}
		// Dynamic items exclude each other, so all of them are hidden and only SHOW_ITEM − 11 is
		// shown. For example, SHOW_ITEM 13 shows DYNAMIC_[2].
		if (SKIN_.SHOW_ITEM > 10)
		{
			for (int i = 0; i < 11; i++)
			{
				DYNAMIC_[i].SetActive(value: false);
			}
			DYNAMIC_[SKIN_.SHOW_ITEM - 11].SetActive(value: true);
		}
		// Clearing the flag makes each preview request run exactly once.
		chk = 0;
	}

	/// <summary>
	/// Leaves the shop: brings back the driver view and the main UI and moves the camera to the
	/// exit pose. As in OnEnable, the snow map pose is checked last and wins.
	/// </summary>
	public void EXIT()
	{
		INTERIER.SetActive(value: false);
		INTERIER2.SetActive(value: false);
		INTERIER3.SetActive(value: false);
		DRIVER.SetActive(value: true);
		HANDS.SetActive(value: true);
		if (CTO_1)
		{
			CAMERA.transform.position = new Vector3(2127f, 11f, 1551f);
			CAMERA.transform.rotation = Quaternion.Euler(6.53f, -147f, 0f);
		}
		if (CTO_2)
		{
			CAMERA.transform.position = new Vector3(1634.5f, 45.6f, 2348.1f);
			CAMERA.transform.rotation = Quaternion.Euler(7.159f, -211f, 0f);
		}
		if (CTO_3)
		{
			CAMERA.transform.position = new Vector3(1185.8f, 9.5f, 218f);
			CAMERA.transform.rotation = Quaternion.Euler(6.8f, -160.6f, 0f);
		}
		if (MAP_CHANGER.CURRENT_MAP_SNOW)
		{
			CAMERA.transform.position = new Vector3(6418.4f, 22.96f, 2724.23f);
			CAMERA.transform.rotation = Quaternion.Euler(12.2f, -52.12f, 0f);
		}
		Camera.main.GetComponent<BlurOptimized>().enabled = true;
		UI.SetActive(value: false);
		MAIN_UI.SetActive(value: true);
	}
}
