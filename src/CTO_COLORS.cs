/*
 * Lets the player preview and buy changes to the ZIL_COLOR material, the number and region text,
 * and skins, with all committed choices kept in PlayerPrefs and static GAME fields. The color
 * comes from cPicker, and a finish from 0 to 3 picks the "_Cube" texture. Every purchase takes two
 * steps: a UI button calls BUY_ with an ID, which stores ID_ and shows the price in BUY_UI. Then
 * ACCEPT_BUY charges GAME.PLAYER_MONEY and commits whatever that ID_ stands for, or CANCEL_BUY
 * closes the dialog. OnEnable and EXIT reload the saved values, so previews that were not bought
 * are dropped. When GARAGE_MENU is true, camera moves, screen fades, blur and the TextMeshPro
 * labels are all skipped.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using TMPro;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Skin ownership lives in PlayerPrefs keys "SKIN" plus an ID: 0 (or a missing key) for none, 1 for
/// bought, and 2 for the one applied, whose ID is also kept in "CURRENT_SKIN".
/// </summary>
public class CTO_COLORS : MonoBehaviour{

	public Material ZIL_ALPHA;
	public Texture ZIL_ALPHA_NORM;
	public Texture ZIL_ALPHA_SKIN3D_1;
	public Texture ZIL_ALPHA_SKIN3D_2;
	public Texture ZIL_ALPHA_SKIN3D_3;
	public Texture ZIL_ALPHA_SKIN3D_4;
	public Texture ZIL_ALPHA_SKIN3D_5;

	public GameObject SKIN_3D_OBJ1;
	public GameObject SKIN_3D_OBJ2;
	public GameObject SKIN_3D_OBJ3;
	public GameObject SKIN_3D_OBJ4;
	public GameObject SKIN_3D_OBJ5;

	/// <summary>
	/// Flag used by ACCEPT_BUY around the money subtraction; it ends every call at 0.
	/// </summary>
	int buy_;

	/// <summary>
	/// Set in the inspector; when true the screen runs without the service-scene camera positions,
	/// ScreenFader, BlurOptimized or the NOMER_/REGION_ TextMeshPro labels.
	/// </summary>
	public bool GARAGE_MENU;

	public GameObject BUY_SKIN1;
	public GameObject BUY_SKIN2;
	public GameObject BUY_SKIN3;

	public GameObject SKIN_CAT1;
	public GameObject SKIN_CAT2;
	public GameObject SKIN_CAT3;

	public Button CAT1_BUTT;
	public Button CAT2_BUTT;
	public Button CAT3_BUTT;

	/// <summary>
	/// Copies of the CTO_SERVICE flags taken in OnEnable; they choose which camera position the
	/// number-change views use.
	/// </summary>
	bool CTO_1;
	bool CTO_2;
	bool CTO_3;

	public GameObject CAMERA;
	public GameObject NOMER_1;
	public GameObject REGION_1;
	public GameObject NOMER_2;
	public GameObject REGION_2;

	/// <summary>
	/// COST_ receives the price of the latest BUY_ call.
	/// </summary>
	public static int ITEM_ID;
	public static int COST_;
	/// <summary>
	/// Price shown by the latest BUY_ call and charged by ACCEPT_BUY; ID_ records which kind of
	/// purchase is pending, from 0 to 5.
	/// </summary>
	int BUY_COST_;
	int ID_;

	public AudioClip PAINT_AUDIO;

	public GameObject NOMER_UI;

	public GameObject BUY_UI;
	public Text BUY_NAME;
	public Text BUY_COST;

	public GameObject UI;
	public GameObject MAIN_UI;

	public Material ZIL_COLOR;
	// Reference to ColorPicker
	public ColorPicker cPicker;
	// To save the picked color
	public Color pickedColor = Color.white;
	public Image cPicker2;

	// COlOR PICKER IMG
	public Image COLOR_PICKER;
	// COLOR PICKER SCROLLBAR
	public Scrollbar SKIN_SCROLL;
	public Scrollbar SKIN_SCROLL1;
	public Scrollbar SKIN_SCROLL2;
	public Scrollbar SKIN_SCROLL3;

	public Texture STANDART_TEXTURE;
	public Texture GLOSS;
	public Texture METTALIC;
	public Texture CHROME;

	public Button GLOSS_BUT;
	public Button PAINT_BUT;
	public Button NOMER_;
	public Button ACCEPT_NOMER;
	public Button APPLY_BUTTON;

	public AudioClip TUK_TUK;

	public Text NAME_FIELD__;
	public Text REGION_FIELD__;
	public InputField NAME_FIELD;
	public InputField REGION_FIELD;

	/// <summary>
	/// Last non-empty texts from the name and region fields, cached by END_NOMER and END_REGION for
	/// ACCEPT_BUY to save.
	/// </summary>
	string NAME_FIELD_;
	string REGION_FIELD_;

	public Text GLOSS_TEXT;

	/// <summary>
	/// Scroll animation progress; the CAT_ methods set it to 0.98 and Update raises it until it
	/// reaches 1.
	/// </summary>
	float scrl;

	// save Color to PlayerPrefs
	float R;
	float G;
	float B;
	float A;
	int alphaTolerancy;
	/// <summary>
	/// Finish being previewed, 0 to 3, as opposed to the committed GAME.POLIROVKA_TYPE; Update
	/// enables GLOSS_BUT only while the two differ.
	/// </summary>
	int temp_gloss;


	int current_skin;

	/// <summary>
	/// Resets the screen to category 1, reloads the committed finish and color from PlayerPrefs,
	/// and moves the camera to the service view. A missing color key reads as 0f, so a first run
	/// starts from Color(0,0,0,0). Because the finish is copied into temp_gloss, any unbought
	/// finish preview is dropped here.
	/// </summary>
	void OnEnable () {
	
		CAT1_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

		SKIN_CAT1.SetActive (true);
		SKIN_CAT2.SetActive (false);
		SKIN_CAT3.SetActive (false);

		BUY_SKIN1.SetActive (true);
		BUY_SKIN2.SetActive (false);
		BUY_SKIN3.SetActive (false);

		CTO_1 = CTO_SERVICE.CTO_1_;
		CTO_2 = CTO_SERVICE.CTO_2_;
		CTO_3 = CTO_SERVICE.CTO_3_;

		GAME.POLIROVKA_TYPE = PlayerPrefs.GetInt ("POLIROVKA_TYPE");
		temp_gloss = GAME.POLIROVKA_TYPE;

		scrl = 0.98f;

		R = PlayerPrefs.GetFloat ("R_COLOR");
		G = PlayerPrefs.GetFloat ("G_COLOR");
		B = PlayerPrefs.GetFloat ("B_COLOR");
		A = PlayerPrefs.GetFloat ("A_COLOR");

		cPicker.pickedColor.r = R;
		cPicker.pickedColor.g = G;
		cPicker.pickedColor.b = B;
		cPicker.pickedColor.a = A;


		// Finish 0 tints the reflection with the paint color and uses the plain cube texture;
		// finishes 1 to 3 use a white reflection, and UPDATE_GLOSS picks their texture and label.
		if (GAME.POLIROVKA_TYPE == 0) {
			ZIL_COLOR.SetColor ("_ReflectColor", new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a));
			ZIL_COLOR.color = new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a);
			ZIL_COLOR.SetTexture ("_Cube", STANDART_TEXTURE);
			if (GAME.LANGUAGE == "RUSSIAN") {
				GLOSS_TEXT.text = "Отсутствует [ 0 Руб ]";
			} else {
				GLOSS_TEXT.text = "Not available [0 Rub]";
			}
		} else {
			ZIL_COLOR.SetColor ("_ReflectColor", new Color (1, 1, 1, 1));
			ZIL_COLOR.color = new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a);
			UPDATE_GLOSS ();
		}



		// The checks run in order, so if several flags are true the last match sets the camera,
		// and the snow map overrides all three.
		if (!GARAGE_MENU) {
			if (CTO_1) {
				CAMERA.transform.position = new Vector3 (2127f, 11f, 1551f);
				CAMERA.transform.rotation = Quaternion.Euler (6.53f, -147f, 0f);
			}


			if (CTO_2) {
				CAMERA.transform.position = new Vector3 (1634.5f, 45.6f, 2348.1f);
				CAMERA.transform.rotation = Quaternion.Euler (7.159f, -211f, 0f);

			}


			if (CTO_3) {
				CAMERA.transform.position = new Vector3 (1185.8f, 9.5f, 218f);
				CAMERA.transform.rotation = Quaternion.Euler (6.8f, -160.6f, 0f);

			}

			if (MAP_CHANGER.CURRENT_MAP_SNOW) {
				CAMERA.transform.position = new Vector3 (6418.4f, 22.96f, 2724.23f);
				CAMERA.transform.rotation = Quaternion.Euler (12.2f, -52.12f, 0f);

			}



		}

		NAME_FIELD__.text = PlayerPrefs.GetString ("NOMER");
		REGION_FIELD__.text = PlayerPrefs.GetString ("REGION");

	}

	/// <summary>
	/// Makes the skin in SKIN_.ID the applied one. For example, with CURRENT_SKIN 5 and SKIN_.ID 7,
	/// SKIN5 becomes 1, SKIN7 becomes 2 and CURRENT_SKIN becomes 7. Applying the skin that is
	/// already current sets its key to 1 and then straight back to 2.
	/// </summary>
	public void APPLY_SKIN(){

		if (!GARAGE_MENU) {
			// Setting enabled to false and then to true makes Unity run ScreenFader's OnDisable
			// and OnEnable, so the fade restarts even if the component was already enabled.
			Camera.main.GetComponent<ScreenFader> ().enabled = true;
			Camera.main.GetComponent<ScreenFader> ().enabled = false;
			Camera.main.GetComponent<ScreenFader> ().enabled = true;
		}

		AudioSource.PlayClipAtPoint (PAINT_AUDIO, Camera.main.transform.position);

		current_skin = PlayerPrefs.GetInt ("CURRENT_SKIN", -1);

		// CURRENT_SKIN is -1 after DELETE_SKINS, and a missing key also reads as -1, so no skin
		// is marked as owned in either case.
		if (current_skin > -1) {
			PlayerPrefs.SetInt ("SKIN" + current_skin, 1);
		}

		PlayerPrefs.SetInt ("SKIN" + SKIN_.ID, 2);

		PlayerPrefs.SetInt ("CURRENT_SKIN", SKIN_.ID);

		PlayerPrefs.Save();


		// Turns the active category off and on again, which makes Unity run OnDisable and OnEnable
		// on the objects under it. Once one block has run, its category is the only one active, so
		// the later checks fail and only one block runs.
		if (SKIN_CAT1.activeInHierarchy) {
			SKIN_CAT1.SetActive (false);
			SKIN_CAT2.SetActive (false);
			SKIN_CAT3.SetActive (false);

			CAT1_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
			CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

			SKIN_CAT1.SetActive (true);
			SKIN_CAT2.SetActive (false);
			SKIN_CAT3.SetActive (false);

			BUY_SKIN1.SetActive (true);
			BUY_SKIN2.SetActive (false);
			BUY_SKIN3.SetActive (false);
		}

		if (SKIN_CAT2.activeInHierarchy) {
			SKIN_CAT1.SetActive (false);
			SKIN_CAT2.SetActive (false);
			SKIN_CAT3.SetActive (false);

			CAT2_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
			CAT1_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

			SKIN_CAT2.SetActive (true);
			SKIN_CAT1.SetActive (false);
			SKIN_CAT3.SetActive (false);

			BUY_SKIN1.SetActive (false);
			BUY_SKIN2.SetActive (true);
			BUY_SKIN3.SetActive (false);
		}

		if (SKIN_CAT3.activeInHierarchy) {
			SKIN_CAT1.SetActive (false);
			SKIN_CAT2.SetActive (false);
			SKIN_CAT3.SetActive (false);
			
			CAT3_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
			CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			CAT1_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
			
			SKIN_CAT3.SetActive (true);
			SKIN_CAT2.SetActive (false);
			SKIN_CAT1.SetActive (false);
			BUY_SKIN1.SetActive (false);
			BUY_SKIN2.SetActive (false);
			BUY_SKIN3.SetActive (true);
		}


	}

	/// <summary>
	/// CAT_1, CAT_2 and CAT_3 each show one skin category and its BUY_SKIN panel, tint that
	/// category's button 0.7 grey and the other two white, and restart the scroll animation.
	/// </summary>
	public void CAT_1(){
		scrl = 0.98f;

		CAT1_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

		SKIN_CAT1.SetActive (true);
		SKIN_CAT2.SetActive (false);
		SKIN_CAT3.SetActive (false);

		BUY_SKIN1.SetActive (true);
		BUY_SKIN2.SetActive (false);
		BUY_SKIN3.SetActive (false);
	}

	public void CAT_2(){
		scrl = 0.98f;

		CAT2_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT1_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

		SKIN_CAT1.SetActive (false);
		SKIN_CAT2.SetActive (true);
		SKIN_CAT3.SetActive (false);

		BUY_SKIN1.SetActive (false);
		BUY_SKIN2.SetActive (true);
		BUY_SKIN3.SetActive (false);
	}

	public void CAT_3(){
		scrl = 0.98f;

		CAT3_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT1_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		
		SKIN_CAT1.SetActive (false);
		SKIN_CAT2.SetActive (false);
		SKIN_CAT3.SetActive (true);
		BUY_SKIN1.SetActive (false);
		BUY_SKIN2.SetActive (false);
		BUY_SKIN3.SetActive (true);
	}


	/// <summary>
	/// Live preview while typing: copies the field text onto both number labels without saving
	/// anything; CANCEL_BUY and NOMER_CHANGE_CANCEL restore the saved text.
	/// </summary>
	public void END_NOMER_(){

		if (!GARAGE_MENU) {
			NOMER_1.gameObject.GetComponent<TextMeshPro> ().text = NAME_FIELD.GetComponent<InputField> ().text;
			NOMER_2.gameObject.GetComponent<TextMeshPro> ().text = NAME_FIELD.GetComponent<InputField> ().text;
		}

	}

	public void END_REGION_(){

		if (!GARAGE_MENU) {
			REGION_1.gameObject.GetComponent<TextMeshPro> ().text = REGION_FIELD.GetComponent<InputField> ().text;
			REGION_2.gameObject.GetComponent<TextMeshPro> ().text = REGION_FIELD.GetComponent<InputField> ().text;
		}
	
	}

	/// <summary>
	/// Caches the text only when it is non-empty. The button state depends on this field alone, so
	/// whichever of END_NOMER, END_REGION or NOMER_CHANGE runs last decides whether ACCEPT_NOMER
	/// can be pressed.
	/// </summary>
	public void END_NOMER(){

		if (NAME_FIELD.GetComponent<InputField> ().text.Length > 0) {
			NAME_FIELD_ = NAME_FIELD.GetComponent<InputField> ().text;
			ACCEPT_NOMER.interactable = true;
		} else {
			ACCEPT_NOMER.interactable = false;
		}


	}

	public void END_REGION(){
		
		if (REGION_FIELD.GetComponent<InputField> ().text.Length > 0) {
			REGION_FIELD_ = REGION_FIELD.GetComponent<InputField> ().text;
			ACCEPT_NOMER.interactable = true;
		} else {
			ACCEPT_NOMER.interactable = false;
		}
		
		
	}

	/// <summary>
	/// Puts the saved number and region back on the labels, returns the camera to the same service
	/// views that OnEnable uses, and hides the number editor.
	/// </summary>
	public void NOMER_CHANGE_CANCEL(){

		if (!GARAGE_MENU) {
			NOMER_1.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("NOMER");
			NOMER_2.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("NOMER");
			REGION_1.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("REGION");
			REGION_2.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("REGION");
		}

		if (!GARAGE_MENU) {
			if (CTO_1) {
				CAMERA.transform.position = new Vector3 (2127f, 11f, 1551f);
				CAMERA.transform.rotation = Quaternion.Euler (6.53f, -147f, 0f);
			}


			if (CTO_2) {
				CAMERA.transform.position = new Vector3 (1634.5f, 45.6f, 2348.1f);
				CAMERA.transform.rotation = Quaternion.Euler (7.159f, -211f, 0f);
				
			}

			
			if (CTO_3) {
				CAMERA.transform.position = new Vector3 (1185.8f, 9.5f, 218f);
				CAMERA.transform.rotation = Quaternion.Euler (6.8f, -160.6f, 0f);
				
			}

			if (MAP_CHANGER.CURRENT_MAP_SNOW) {
				CAMERA.transform.position = new Vector3 (6418.4f, 22.96f, 2724.23f);
				CAMERA.transform.rotation = Quaternion.Euler (12.2f, -52.12f, 0f);

			}
		}

		NOMER_UI.SetActive (false);
	}

	/// <summary>
	/// Moves the camera to a close view chosen by the service flag and by GAME.KUZOV_SELECT; a
	/// KUZOV_SELECT other than 0 or 1 leaves the camera where it is. The snow map is checked last,
	/// so it overrides the others.
	/// </summary>
	public void NOMER_CHANGE(){

		if (!GARAGE_MENU) {
			if (CTO_1) {
				if (GAME.KUZOV_SELECT == 0) {
					CAMERA.transform.position = new Vector3 (2123f, 9.5f, 1536.7f);

					CAMERA.transform.rotation = Quaternion.Euler (6.53f, -1f, 0f);
				}

				if (GAME.KUZOV_SELECT == 1) {
					CAMERA.transform.position = new Vector3 (2121.89f, 10.9f, 1536.7f);

					CAMERA.transform.rotation = Quaternion.Euler (6.53f, -1f, 0f);
				}
			}


			if (CTO_2) {
				if (GAME.KUZOV_SELECT == 0) {
					CAMERA.transform.position = new Vector3 (1643.6f, 43f, 2337f);
					CAMERA.transform.rotation = Quaternion.Euler (13.8f, -50f, 0f);
				}

				if (GAME.KUZOV_SELECT == 1) {
					CAMERA.transform.position = new Vector3 (1642f, 44.2f, 2337f);
					CAMERA.transform.rotation = Quaternion.Euler (13.8f, -50f, 0f);
				}
				
			}
			
			
			if (CTO_3) {
				if (GAME.KUZOV_SELECT == 0) {
					CAMERA.transform.position = new Vector3 (1184.22f, 7.5f, 204.54f);
					CAMERA.transform.rotation = Quaternion.Euler (14f, 0f, 0.7f);
				}


				if (GAME.KUZOV_SELECT == 1) {
					CAMERA.transform.position = new Vector3 (1183.2f, 9f, 204f);
					CAMERA.transform.rotation = Quaternion.Euler (16.8f, 0f, 0.7f);
				}
			}
			
			if (MAP_CHANGER.CURRENT_MAP_SNOW) {

				if (GAME.KUZOV_SELECT == 0) {
					CAMERA.transform.position = new Vector3 (6404.2f, 20,2729.465f);
					CAMERA.transform.rotation = Quaternion.Euler (12.2f, 85.9f, -0.5f);
				}
				if (GAME.KUZOV_SELECT == 1) {
					CAMERA.transform.position = new Vector3 (6404.3f, 21.34f,2730.53f);
					CAMERA.transform.rotation = Quaternion.Euler (12.2f, 85.9f, -0.5f);
				}
				
			}
		}

		NOMER_UI.SetActive (true);

		// Unlike END_NOMER and END_REGION, this enables the button if either field has text.
		if (NAME_FIELD.GetComponent<InputField> ().text.Length > 0 || REGION_FIELD.GetComponent<InputField> ().text.Length > 0) {
			ACCEPT_NOMER.interactable = true;
		} else {
			ACCEPT_NOMER.interactable = false;
		}

	}

	/// <summary>
	/// Re-enables the paint purchase button, which ACCEPT_BUY disables after a paint purchase.
	/// </summary>
	public void PAINT_BUTT(){
		PAINT_BUT.interactable = true;
	}

	/// <summary>
	/// Fills BUY_UI for purchase ID and stores the price. ID 0 prices the previewed finish
	/// (temp_gloss 0, 1, 2, 3 gives 0, 5000, 10000, 15000). ID 1 is paint at 4000, ID 2 is a number
	/// change at 8000, and IDs 3 to 5 take their price from SKIN_.COST. An ID outside 0 to 5
	/// matches no branch, so the labels and BUY_COST_ keep what they held before.
	/// </summary>
	public void BUY_(int ID){

		ID_ = ID;

		BUY_UI.SetActive (true);

		if (ID == 0 & temp_gloss == 0) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Отсутствует (Блеск)";
				BUY_COST.text = "0 Руб";
			} else {
				BUY_NAME.text = "Not available [0 Rub]";
				BUY_COST.text = "0 Rub";
			}
				
			BUY_COST_ = 0;

		}
		
		if (ID == 0 & temp_gloss == 1) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Стандарт (Блеск)";
				BUY_COST.text = "5000 Руб";
			} else {
				BUY_NAME.text = "Standard (Gloss)";
				BUY_COST.text = "5000 Rub";
			}
			
			
			BUY_COST_ = 5000;

		}

		if (ID == 0 & temp_gloss == 2) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Металлик (Блеск)";
				BUY_COST.text = "10000 Руб";
			} else {
				BUY_NAME.text = "Metallic (Gloss)";
				BUY_COST.text = "10000 Rub";
			}
			
			
			BUY_COST_ = 10000;

		}

		if (ID == 0 & temp_gloss == 3) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Хром (Блеск)";
				BUY_COST.text = "15000 Руб";
			} else {
				BUY_NAME.text = "Chrome (Gloss)";
				BUY_COST.text = "15000 Rub";
			}

			BUY_COST_ = 15000;

		}

		if (ID == 1) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Покрасить";
				BUY_COST.text = "4000 Руб";
			} else {
				BUY_NAME.text = "Paint";
				BUY_COST.text = "4000 Rub";
			}



			BUY_COST_ = 4000;

		}

		if (ID == 2) {

			// Hides the number editor so that only the confirmation dialog stays on screen.
			NOMER_UI.SetActive (false);
			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Смена номера";
				BUY_COST.text = "8000 Руб";
			} else {
				BUY_NAME.text = "Change of number";
				BUY_COST.text = "8000 Rub";
			}

			BUY_COST_ = 8000;

		}

		if (ID == 3) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Скин (Стандарт)";
				BUY_COST.text = "" + SKIN_.COST + " Руб";
			} else {
				BUY_NAME.text = "Skin (Standart)";
				BUY_COST.text = "" + SKIN_.COST + " Rub";
			}

			BUY_COST_ = SKIN_.COST;

		}

		if (ID == 4) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Скин (Премиум)";
				BUY_COST.text = "" + SKIN_.COST + " Руб";
			} else {
				BUY_NAME.text = "Skin (Premium)";
				BUY_COST.text = "" + SKIN_.COST + " Rub";
			}

			BUY_COST_ = SKIN_.COST;

		}

		if (ID == 5) {

			if (GAME.LANGUAGE == "RUSSIAN") {
				BUY_NAME.text = "Скин (3D)";
				BUY_COST.text = "" + SKIN_.COST + " Руб";
			} else {
				BUY_NAME.text = "Skin (3D)";
				BUY_COST.text = "" + SKIN_.COST + " Rub";
			}

			BUY_COST_ = SKIN_.COST;

		}

		COST_ = BUY_COST_;

	}

	/// <summary>
	/// Charges BUY_COST_ and then commits the change chosen by ID_: finish, paint, number or skin.
	/// Finally, unless MENU_MANAGER.PREMIUM_VERSION is set, it may show an ad.
	/// </summary>
	public void ACCEPT_BUY(){

		if (buy_ == 0) {
			GAME.PLAYER_MONEY -= BUY_COST_;
			buy_ = 1;
		}

		buy_ = 0;


		BUY_UI.SetActive (false);

		if (ID_ == 0) { // шлифовка ...


			if (Social.localUser.authenticated) {
				Social.ReportProgress("ACHIEVEMENT_ID_GLOSS", 100.0f, (bool success) => {});
			}

			AudioSource.PlayClipAtPoint (PAINT_AUDIO, Camera.main.transform.position);

			if (!GARAGE_MENU) {
				Camera.main.GetComponent<ScreenFader> ().enabled = true;
				Camera.main.GetComponent<ScreenFader> ().enabled = false;
				Camera.main.GetComponent<ScreenFader> ().enabled = true;
			}

			// Only here does the previewed finish become the committed one; the PlayerPrefs write
			// in this branch is flushed by a later Save call.
			GAME.POLIROVKA_TYPE = temp_gloss;
			PlayerPrefs.SetInt("POLIROVKA_TYPE", GAME.POLIROVKA_TYPE);
		}

		if (ID_ == 1) {


			if (Social.localUser.authenticated) {
				Social.ReportProgress("ACHIEVEMENT_ID_PAINT", 100.0f, (bool success) => {});
			}
				
			if (!GARAGE_MENU) {
				Camera.main.GetComponent<ScreenFader> ().enabled = true;
				Camera.main.GetComponent<ScreenFader> ().enabled = false;
				Camera.main.GetComponent<ScreenFader> ().enabled = true;
			}

			AudioSource.PlayClipAtPoint (PAINT_AUDIO, Camera.main.transform.position);


			// Stays disabled until PAINT_BUTT is called again.
			PAINT_BUT.interactable = false;




			// save Color to PlayerPrefs
			PlayerPrefs.SetFloat ("R_COLOR", cPicker.pickedColor.r);
			PlayerPrefs.SetFloat ("G_COLOR", cPicker.pickedColor.g);
			PlayerPrefs.SetFloat ("B_COLOR", cPicker.pickedColor.b);
			PlayerPrefs.SetFloat ("A_COLOR", cPicker.pickedColor.a);

			PlayerPrefs.Save();
		}

		// After saving, the number is read back from PlayerPrefs so the labels show the stored
		// value. The two static fields of DPS_PATRUL and DPS_SERVICE_ are reset here.
		if (ID_ == 2) { // смена номера

			

			if (!GARAGE_MENU) {
				Camera.main.GetComponent<ScreenFader> ().enabled = true;
				Camera.main.GetComponent<ScreenFader> ().enabled = false;
				Camera.main.GetComponent<ScreenFader> ().enabled = true;
			}

			// NAME_FIELD_ and REGION_FIELD_ only change when a field finishes with text, so a
			// field left empty keeps its earlier value, or null if it never had text, in which
			// case the saved value is kept.
			if (!string.IsNullOrEmpty (NAME_FIELD_)) {
				PlayerPrefs.SetString ("NOMER", NAME_FIELD_);
			}
			if (!string.IsNullOrEmpty (REGION_FIELD_)) {
				PlayerPrefs.SetString ("REGION", REGION_FIELD_);
			}

			AudioSource.PlayClipAtPoint (TUK_TUK, Camera.main.transform.position);

			NAME_FIELD__.text = PlayerPrefs.GetString ("NOMER");
			REGION_FIELD__.text = PlayerPrefs.GetString ("REGION");


			if (!GARAGE_MENU) {
				NOMER_1.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("NOMER");
				NOMER_2.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("NOMER");
				REGION_1.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("REGION");
				REGION_2.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("REGION");
			}

			PlayerPrefs.Save();

			DPS_PATRUL.CHASE = false;

			DPS_SERVICE_.DPS_SEARCH_TIME = 0.01f;


		}

		// A bought skin is set to 1 (owned, not applied), and APPLY_BUTTON is disabled. The
		// category is then toggled off and on like in APPLY_SKIN, so its entries run OnEnable
		// again.
		if (ID_ == 3 || ID_ == 4 || ID_ == 5) {

			if (Social.localUser.authenticated) {
				Social.ReportProgress("ACHIEVEMENT_ID_SKIN", 100.0f, (bool success) => {});
			}

			APPLY_BUTTON.interactable = false;

			PlayerPrefs.SetInt("SKIN"+SKIN_.ID, 1);
			
			PlayerPrefs.Save();



			if (SKIN_CAT1.activeInHierarchy) {
				SKIN_CAT1.SetActive (false);
				SKIN_CAT2.SetActive (false);
				SKIN_CAT3.SetActive (false);

				CAT1_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
				CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

				SKIN_CAT1.SetActive (true);
				SKIN_CAT2.SetActive (false);
				SKIN_CAT3.SetActive (false);

			}
			
			if (SKIN_CAT2.activeInHierarchy) {
				SKIN_CAT1.SetActive (false);
				SKIN_CAT2.SetActive (false);
				SKIN_CAT3.SetActive (false);
				
				CAT2_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
				CAT1_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				
				SKIN_CAT2.SetActive (true);
				SKIN_CAT1.SetActive (false);
				SKIN_CAT3.SetActive (false);

			}

			if (SKIN_CAT3.activeInHierarchy) {
				SKIN_CAT1.SetActive (false);
				SKIN_CAT2.SetActive (false);
				SKIN_CAT3.SetActive (false);
				
				CAT3_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
				CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				CAT1_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
				
				SKIN_CAT3.SetActive (true);
				SKIN_CAT2.SetActive (false);
				SKIN_CAT1.SetActive (false);

			}



		}


		if (!MENU_MANAGER.PREMIUM_VERSION) {

			// Random.Range with int bounds excludes the upper bound, so REKLAMA_ is 0, 1 or 2, and
			// an ad is tried on one call in three.
			int REKLAMA_ = UnityEngine.Random.Range (0, 3);
			if (REKLAMA_ == 1) {

				if (AppodealAds.Unity.Api.Appodeal.canShow (128)) {
					AppodealAds.Unity.Api.Appodeal.show (128);
				} else {
					AppodealAds.Unity.Api.Appodeal.show (3);
				}

			}

		}
	
	}

	/// <summary>
	/// Removes the applied skin. It picks the ZIL_ALPHA texture from SKIN_.ID: below 20 it uses the
	/// normal texture, and 20 to 24 use the five 3D-skin textures. An ID above 24 leaves the
	/// texture as it is.
	/// </summary>
	public void DELETE_SKINS(){

		if (SKIN_.ID < 20) {
			ZIL_ALPHA.mainTexture = ZIL_ALPHA_NORM;
		}

		if (SKIN_.ID == 20) {
			ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_1;
		}

		if (SKIN_.ID == 21) {
			ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_2;
		}

		if (SKIN_.ID == 22) {
			ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_3;
		}

		if (SKIN_.ID == 23) {
			ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_4;
		}
		

		if (SKIN_.ID == 24) {
			ZIL_ALPHA.mainTexture = ZIL_ALPHA_SKIN3D_5;
		}


		SKIN_3D_OBJ1.SetActive (false);
		SKIN_3D_OBJ2.SetActive (false);
		SKIN_3D_OBJ3.SetActive (false);
		SKIN_3D_OBJ4.SetActive (false);
		SKIN_3D_OBJ5.SetActive (false);

		current_skin = PlayerPrefs.GetInt ("CURRENT_SKIN");

		// Turns every 2 back into 1 for IDs 0 to 29, so bought skins stay bought. Keys that were
		// never set read 0 and are not written.
		for(int a = 0;a<30;a++){


			int temp = PlayerPrefs.GetInt ("SKIN" + a);

			if (temp != 0) {
				PlayerPrefs.SetInt ("SKIN" + a, 1);
			}


		}

		// After this, APPLY_SKIN reads -1 and skips marking a previous skin.
		PlayerPrefs.SetInt ("CURRENT_SKIN", -1);

		



		PlayerPrefs.Save();


		SKIN_CAT1.SetActive (false);
		SKIN_CAT2.SetActive (false);
		SKIN_CAT3.SetActive (false);
		
		CAT1_BUTT.GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1f);
		CAT2_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		CAT3_BUTT.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
		
		SKIN_CAT1.SetActive (true);
		SKIN_CAT2.SetActive (false);
		SKIN_CAT3.SetActive (false);
		BUY_SKIN1.SetActive (true);
		BUY_SKIN2.SetActive (false);
		BUY_SKIN3.SetActive (false);
	}

	/// <summary>
	/// Closes the confirmation without charging. For a number change it also puts the saved texts
	/// back, because END_NOMER_ and END_REGION_ may have shown unsaved ones.
	/// </summary>
	public void CANCEL_BUY(){
		BUY_UI.SetActive (false);

		BUY_COST_ = 0;

		BUY_NAME.text = string.Empty;
		BUY_COST.text = string.Empty;

		if (ID_ == 2) {
			NAME_FIELD__.text = PlayerPrefs.GetString ("NOMER");
			REGION_FIELD__.text = PlayerPrefs.GetString ("REGION");

			if (!GARAGE_MENU) {
				NOMER_1.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("NOMER");
				NOMER_2.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("NOMER");
				REGION_1.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("REGION");
				REGION_2.gameObject.GetComponent<TextMeshPro> ().text = PlayerPrefs.GetString ("REGION");
			}
		}
	}

	/// <summary>
	/// Leaves the screen and drops the previews. The branch below still uses cPicker's unsaved
	/// color; the OnEnable call then reloads the saved color into cPicker and applies it again, so
	/// the material ends with the saved color and finish.
	/// </summary>
	public void EXIT(){



		SKIN_3D_OBJ1.SetActive (false);
		SKIN_3D_OBJ2.SetActive (false);
		SKIN_3D_OBJ3.SetActive (false);
		SKIN_3D_OBJ4.SetActive (false);
		SKIN_3D_OBJ5.SetActive (false);

		R = PlayerPrefs.GetFloat ("R_COLOR");
		G = PlayerPrefs.GetFloat ("G_COLOR");
		B = PlayerPrefs.GetFloat ("B_COLOR");
		A = PlayerPrefs.GetFloat ("A_COLOR");

		ZIL_COLOR.SetColor ("_ReflectColor",new Color(R,G,B,A));
		ZIL_COLOR.color = new Color (R, G, B, A);



		if (GAME.POLIROVKA_TYPE == 0) {
			ZIL_COLOR.SetColor ("_ReflectColor", new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a));
			ZIL_COLOR.color = new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a);
			ZIL_COLOR.SetTexture ("_Cube", STANDART_TEXTURE);
		} else {
			ZIL_COLOR.SetColor ("_ReflectColor", new Color (1, 1, 1, 1));
			ZIL_COLOR.color = new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a);
			UPDATE_GLOSS ();
		}
			

		OnEnable ();

		if (!GARAGE_MENU) {
			Camera.main.GetComponent<BlurOptimized> ().enabled = true;
			UI.SetActive (false);

			MAIN_UI.SetActive (true);

		}


		// Writes the money to PlayerPrefs and reads it straight back, so GAME.PLAYER_MONEY keeps
		// its value and Save then stores it.
		PlayerPrefs.SetInt ("PLAYER_MONEY", GAME.PLAYER_MONEY);
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");

		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Applies the committed finish; it handles only 1 to 3, because callers treat finish 0
	/// themselves.
	/// </summary>
	void UPDATE_GLOSS(){

		if (GAME.POLIROVKA_TYPE == 1) {

			ZIL_COLOR.SetTexture ("_Cube", GLOSS);
			if (GAME.LANGUAGE == "RUSSIAN") {
				// These labels give 5000, 10000 and 15000 for the three finishes, the same as BUY_
				// charges for those temp_gloss values. The label and the price charged are set
				// from separate literals.
				GLOSS_TEXT.text = "Стандарт [ 5000 Руб ]";
			} else {
				GLOSS_TEXT.text = "Standart [ 5000 Rub ]";
			}

		}
		if (GAME.POLIROVKA_TYPE == 2) {

			ZIL_COLOR.SetTexture ("_Cube", METTALIC);
			if (GAME.LANGUAGE == "RUSSIAN") {
				GLOSS_TEXT.text = "Металлик [ 10000 Руб ]";
			} else {
				GLOSS_TEXT.text = "Metallic [ 10000 Rub ]";
			}
			
		}

		if (GAME.POLIROVKA_TYPE == 3) {
			
			ZIL_COLOR.SetTexture ("_Cube", CHROME);
			if (GAME.LANGUAGE == "RUSSIAN") {
				GLOSS_TEXT.text = "Хром [ 15000 Руб ]";
			} else {
				GLOSS_TEXT.text = "Chrome [ 15000 Rub ]";
			}
			
		}

	}

	/// <summary>
	/// Same as UPDATE_GLOSS but for the previewed temp_gloss, and it also covers 0; it changes only
	/// the texture and the label, not the tint.
	/// </summary>
	void UPDATE_GLOSS2(){

		
		if (temp_gloss == 0) {
			
			ZIL_COLOR.SetTexture ("_Cube", STANDART_TEXTURE);

			if (GAME.LANGUAGE == "RUSSIAN") {
				GLOSS_TEXT.text = "Отсутствует [ 0 Руб ]";
			} else {
				GLOSS_TEXT.text = "Not available [0 Rub]";
			}


		}

		if (temp_gloss == 1) {

			ZIL_COLOR.SetTexture ("_Cube", GLOSS);

			if (GAME.LANGUAGE == "RUSSIAN") {
				GLOSS_TEXT.text = "Стандарт [ 5000 Руб ]";
			} else {
				GLOSS_TEXT.text = "Standart [ 5000 Rub ]";
			}

		}

		if (temp_gloss == 2) {
			
			ZIL_COLOR.SetTexture ("_Cube", METTALIC);

			if (GAME.LANGUAGE == "RUSSIAN") {
				GLOSS_TEXT.text = "Металлик [ 10000 Руб ]";
			} else {
				GLOSS_TEXT.text = "Metallic [ 10000 Rub ]";
			}
			
		}
		
		if (temp_gloss == 3) {
			
			ZIL_COLOR.SetTexture ("_Cube", CHROME);

			if (GAME.LANGUAGE == "RUSSIAN") {
				GLOSS_TEXT.text = "Хром [ 15000 Руб ]";
			} else {
				GLOSS_TEXT.text = "Chrome [ 15000 Rub ]";
			}
			
		}
	}



	/// <summary>
	/// Steps the preview forward with wraparound: 3 becomes 0. PREV_GLOSS steps back, turning 0
	/// into 3.
	/// </summary>
	public void NEXT_GLOSS(){

		temp_gloss++;

		if (temp_gloss > 3) {
			temp_gloss = 0;
		}
			
		UPDATE_GLOSS2 ();

	}

	public void PREV_GLOSS(){
		
		temp_gloss--;
		
		if (temp_gloss < 0) {
			temp_gloss = 3;
		}
		
		UPDATE_GLOSS2 ();
		
	}
	
	/// <summary>
	/// Applies the picked color at once to both the base color and the reflection tint.
	/// </summary>
	public void UPD_CLR () {

		ZIL_COLOR.color = new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a);
				
		ZIL_COLOR.SetColor ("_ReflectColor", new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a));
	
	}


	/// <summary>
	/// Runs every frame. It keeps GLOSS_BUT in step with the finish preview and moves the scroll
	/// animation on. When GARAGE_MENU is false, it also keeps the camera blur off and refreshes the
	/// color.
	/// </summary>
	void Update () {
	
		if (GAME.POLIROVKA_TYPE == temp_gloss) {
			GLOSS_BUT.interactable = false;
		} else {
			GLOSS_BUT.interactable = true;
		}

		// Starting from 0.98, at 60 frames per second (deltaTime about 0.0167) this gives 0.9967
		// and then 1.0133, after which the check fails and the scrollbars are left alone.
		if (scrl < 1f) {
			scrl += Time.deltaTime;
			SKIN_SCROLL1.value = scrl;
			SKIN_SCROLL2.value = scrl;
			SKIN_SCROLL3.value = scrl;
			SKIN_SCROLL.value = scrl;
		}

		if (!GARAGE_MENU) {
			Camera.main.GetComponent<BlurOptimized> ().enabled = false;
		}


		if (!GARAGE_MENU) {
			// The color is copied only on every tenth frame, which limits how often the material
			// properties are set.
			if (Time.frameCount % 10 == 0) { 
				ZIL_COLOR.color = new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a);
				ZIL_COLOR.SetColor ("_ReflectColor", new Color (cPicker.pickedColor.r, cPicker.pickedColor.g, cPicker.pickedColor.b, cPicker.pickedColor.a));
			}
		}

	}
}
