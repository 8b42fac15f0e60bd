/*
 * Runs a repair-shop panel for eight car parts whose condition levels are static fields on
 * DAMAGE_SYSTEM and BRAKE_, where a level of 1 means fully repaired. OnEnable clears every
 * selection and draws each level as a rounded percentage and a fill bar. The player ticks parts,
 * singly or through Select_all, and on every fifth idle frame Update prices the ticked parts and
 * sums them into ITOG. REPAIR starts the job, after which Update raises each ticked level by a
 * sixth per second. When a part is full it is charged to GAME.PLAYER_MONEY, saved to PlayerPrefs
 * and unticked, and the repair ends once nothing is ticked.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class REPAIR_CTO : MonoBehaviour  {

	/// <summary>
	/// Update assigns the interactable state of all three buttons on every frame, so a value set
	/// from elsewhere lasts at most until the next frame.
	/// </summary>
	public UnityEngine.UI.Button OTMENA_BUTTON;
	public UnityEngine.UI.Button REPAIR_BUTTON;
	public UnityEngine.UI.Button MARKALL_BUTTON;
	
	/// <summary>
	/// One toggle per part. A ticked part is priced at the next idle refresh and repaired when a
	/// repair runs, and Update unticks it once that part reaches full.
	/// </summary>
	public UnityEngine.UI.Toggle ENGINE_TOGGLE;
	public UnityEngine.UI.Toggle KUZOV_TOGGLE;
	public UnityEngine.UI.Toggle RUL_TOGGLE;
	public UnityEngine.UI.Toggle LIGHT_TOGGLE;
	public UnityEngine.UI.Toggle BRAKE_TOGGLE;
	public UnityEngine.UI.Toggle KPP_TOGGLE;
	public UnityEngine.UI.Toggle DVORN_TOGGLE;
	public UnityEngine.UI.Toggle HANDBRAKE_TOGGLE;
	
	/// <summary>
	/// Percent labels show the level times 100, rounded, followed by " %"; for example, a level of
	/// 0.456 is shown as "46 %".
	/// </summary>
	public UnityEngine.UI.Text ENGINE_PERCENT;
	public UnityEngine.UI.Text KUZOV_PERCENT;
	public UnityEngine.UI.Text RUL_PERCENT;
	public UnityEngine.UI.Text LIGHT_PERCENT;
	public UnityEngine.UI.Text BRAKE_PERCENT;
	public UnityEngine.UI.Text KPP_PERCENT;
	public UnityEngine.UI.Text DVORN_PERCENT;
	public UnityEngine.UI.Text HANDBRAKE_PERCENT;
	
	/// <summary>
	/// Bars whose fillAmount is the level itself, from 0 for empty to 1 for full; Update tints them
	/// every 50 frames.
	/// </summary>
	public UnityEngine.UI.Image ENGINE_LINE;
	public UnityEngine.UI.Image KUZOV_LINE;
	public UnityEngine.UI.Image RUL_LINE;
	public UnityEngine.UI.Image LIGHT_LINE;
	public UnityEngine.UI.Image BRAKE_LINE;
	public UnityEngine.UI.Image KPP_LINE;
	public UnityEngine.UI.Image DVORN_LINE;
	public UnityEngine.UI.Image HANDBRAKE_LINE;
	
	/// <summary>
	/// Sum of the ticked parts' costs, each truncated to int before adding, so costs of 2399.6 and
	/// 1000.4 give 3399. It is compared with GAME.PLAYER_MONEY to allow a repair, and it is
	/// re-summed downward as each finished part is charged.
	/// </summary>
	private int ITOG;
	/// <summary>
	/// Shows ITOG followed by the currency word for the current language.
	/// </summary>
	public  UnityEngine.UI.Text ITOG_;
	
	/// <summary>
	/// MY_MONEY is only rewritten by OnEnable and by the idle refresh in Update, so it keeps the
	/// pre-repair amount until a repair is over.
	/// </summary>
	public UnityEngine.UI.Text MY_MONEY;
	public UnityEngine.UI.Text STATUS_;
	
	/// <summary>
	/// True while a repair is in progress. It is set only by REPAIR and cleared by OnEnable and by
	/// Update once no toggle is on. While it is true, prices are not recomputed and the controls
	/// stay locked.
	/// </summary>
	private bool REPAIR_;
	
	/// <summary>
	/// Price per part for the current selection, and 0 when the part is unticked. During a repair
	/// each price keeps the value from the last idle refresh. It is zeroed right after being
	/// charged, so the same part is not charged twice.
	/// </summary>
	private float ENGINE_COST;
	private float KUZOV_COST;
	private float RUL_COST;
	private float LIGHT_COST;
	private float BRAKE_COST;
	private float KPP_COST;
	private float DVORN_COST;
	private float HANDBRAKE_COST;

	/// <summary>
	/// Resets the panel each time it is enabled: any running repair is dropped and every toggle is
	/// unticked, so the player starts from an empty selection.
	/// </summary>
	void OnEnable ()
	{
		REPAIR_ = false;
		
		// Turns off the AudioSource on this GameObject; Update turns it back on only while a
		// repair runs.
		GetComponent<AudioSource>().enabled = false;
		
		ENGINE_TOGGLE.isOn = false;
		KUZOV_TOGGLE.isOn = false;
		RUL_TOGGLE.isOn = false;
		LIGHT_TOGGLE.isOn = false;
		BRAKE_TOGGLE.isOn = false;
		KPP_TOGGLE.isOn = false;
		DVORN_TOGGLE.isOn = false;
		HANDBRAKE_TOGGLE.isOn = false;
		
		// The expression equals level * 100. Mathf.Round sends exact halves to the even integer,
		// so a level of 0.125 (12.5) is shown as "12 %".
		ENGINE_PERCENT.text = Mathf.Round(DAMAGE_SYSTEM.ENGINE_LEVEL*10000 / 100) + " %";
		KUZOV_PERCENT.text = Mathf.Round(DAMAGE_SYSTEM.KUZOV_LEVEL*10000 / 100) + " %";
		RUL_PERCENT.text = Mathf.Round(DAMAGE_SYSTEM.RUL_LEVEL*10000 / 100) + " %";
		LIGHT_PERCENT.text = Mathf.Round(DAMAGE_SYSTEM.LIGHTS_LEVEL*10000 / 100) + " %";
		BRAKE_PERCENT.text = Mathf.Round(DAMAGE_SYSTEM.BRAKE_LEVEL*10000 / 100) + " %";
		KPP_PERCENT.text = Mathf.Round(DAMAGE_SYSTEM.GEAR_LEVEL*10000 / 100) + " %";
		DVORN_PERCENT.text = Mathf.Round(DAMAGE_SYSTEM.DVORN_LEVEL*10000 / 100) + " %";
		// The handbrake row reads BRAKE_.DAMAGED rather than a DAMAGE_SYSTEM field; the same holds
		// throughout the class.
		HANDBRAKE_PERCENT.text = Mathf.Round(BRAKE_.DAMAGED*10000 / 100) + " %";
		
		// fillAmount takes the level unchanged, so a level of 0.456 fills 45.6% of the bar.
		ENGINE_LINE.fillAmount = DAMAGE_SYSTEM.ENGINE_LEVEL;
		KUZOV_LINE.fillAmount = DAMAGE_SYSTEM.KUZOV_LEVEL;
		RUL_LINE.fillAmount = DAMAGE_SYSTEM.RUL_LEVEL;
		LIGHT_LINE.fillAmount = DAMAGE_SYSTEM.LIGHTS_LEVEL;
		BRAKE_LINE.fillAmount = DAMAGE_SYSTEM.BRAKE_LEVEL;
		KPP_LINE.fillAmount = DAMAGE_SYSTEM.GEAR_LEVEL;
		DVORN_LINE.fillAmount = DAMAGE_SYSTEM.DVORN_LEVEL;
		HANDBRAKE_LINE.fillAmount = BRAKE_.DAMAGED;
		
		// Any LANGUAGE value other than "RUSSIAN" falls through to the English labels.
		if(GAME.LANGUAGE == "RUSSIAN")
		{
			MY_MONEY.text = GAME.PLAYER_MONEY + " Руб";
			ITOG_.text = ITOG + " Руб";
			STATUS_.text = "Ожидание";
		}
		else
		{
			MY_MONEY.text = GAME.PLAYER_MONEY + " Rub";
			ITOG_.text = ITOG + " Rub";
			STATUS_.text = "Waiting";
		}

		ENGINE_LINE.fillAmount = DAMAGE_SYSTEM.ENGINE_LEVEL;
		KUZOV_LINE.fillAmount = DAMAGE_SYSTEM.KUZOV_LEVEL;
		RUL_LINE.fillAmount = DAMAGE_SYSTEM.RUL_LEVEL;
		LIGHT_LINE.fillAmount = DAMAGE_SYSTEM.LIGHTS_LEVEL;
		BRAKE_LINE.fillAmount = DAMAGE_SYSTEM.BRAKE_LEVEL;
		KPP_LINE.fillAmount = DAMAGE_SYSTEM.GEAR_LEVEL;
		DVORN_LINE.fillAmount = DAMAGE_SYSTEM.DVORN_LEVEL;
		HANDBRAKE_LINE.fillAmount = BRAKE_.DAMAGED;

		// A part can be ticked only while its level is below 1, so the toggle of a fully repaired
		// part is locked.
		if(DAMAGE_SYSTEM.ENGINE_LEVEL < 1){ENGINE_TOGGLE.interactable = true;}else{ENGINE_TOGGLE.interactable = false;}
		if(DAMAGE_SYSTEM.KUZOV_LEVEL < 1){KUZOV_TOGGLE.interactable = true;}else{KUZOV_TOGGLE.interactable = false;}
		if(DAMAGE_SYSTEM.RUL_LEVEL < 1){RUL_TOGGLE.interactable = true;}else{RUL_TOGGLE.interactable = false;}
		if(DAMAGE_SYSTEM.LIGHTS_LEVEL < 1){LIGHT_TOGGLE.interactable = true;}else{LIGHT_TOGGLE.interactable = false;}
		if(DAMAGE_SYSTEM.BRAKE_LEVEL < 1){BRAKE_TOGGLE.interactable = true;}else{BRAKE_TOGGLE.interactable = false;}
		if(DAMAGE_SYSTEM.GEAR_LEVEL < 1){KPP_TOGGLE.interactable = true;}else{KPP_TOGGLE.interactable = false;}
		if(DAMAGE_SYSTEM.DVORN_LEVEL < 1){DVORN_TOGGLE.interactable = true;}else{DVORN_TOGGLE.interactable = false;}
		if(BRAKE_.DAMAGED < 1){HANDBRAKE_TOGGLE.interactable = true;}else{HANDBRAKE_TOGGLE.interactable = false;}
		
		if(ENGINE_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				ENGINE_COST = 9000 - DAMAGE_SYSTEM.ENGINE_LEVEL*4000;
			}
			else
			{
				ENGINE_COST = 9000 - DAMAGE_SYSTEM.ENGINE_LEVEL*3000;
			}
		}
		else
			if(!ENGINE_TOGGLE.isOn)
		{
			ENGINE_COST = 0;
		}
		
		
		if(KUZOV_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				KUZOV_COST = 5500 - DAMAGE_SYSTEM.KUZOV_LEVEL*3500;
			}
			else
			{
				KUZOV_COST = 5500 - DAMAGE_SYSTEM.KUZOV_LEVEL*2500;
			}
		}
		else
			if(!KUZOV_TOGGLE.isOn)
		{
			KUZOV_COST = 0;
		}
		
		if(RUL_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				RUL_COST = 4400 - DAMAGE_SYSTEM.RUL_LEVEL*2400;
			}
			else
			{
				RUL_COST = 4400 - DAMAGE_SYSTEM.RUL_LEVEL*1400;
			}
		}
		else
			if(!RUL_TOGGLE.isOn)
		{
			RUL_COST = 0;
		}
		
		if(LIGHT_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				LIGHT_COST = 3000 - DAMAGE_SYSTEM.LIGHTS_LEVEL*1000 ;
			}
			else
			{
				LIGHT_COST = 3000 - DAMAGE_SYSTEM.LIGHTS_LEVEL*500 ;
			}
		}
		else
			if(!LIGHT_TOGGLE.isOn)
		{
			LIGHT_COST = 0;
		}
		
		if(BRAKE_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				BRAKE_COST = 4200 - DAMAGE_SYSTEM.BRAKE_LEVEL*2200 ;
			}
			else
			{
				BRAKE_COST = 4200 - DAMAGE_SYSTEM.BRAKE_LEVEL*1200 ;
			}
		}
		else
			if(!BRAKE_TOGGLE.isOn)
		{
			BRAKE_COST = 0;
		}
		
		if(KPP_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				KPP_COST = 5000 - DAMAGE_SYSTEM.GEAR_LEVEL*3000 ;
			}
			else
			{
				KPP_COST = 5000 - DAMAGE_SYSTEM.GEAR_LEVEL*2000;
			}
		}
		else
			if(!KPP_TOGGLE.isOn)
		{
			KPP_COST = 0;
		}
		
		if(DVORN_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				DVORN_COST = 2000 - DAMAGE_SYSTEM.DVORN_LEVEL*1000 ;
			}
			else
			{
				DVORN_COST = 2000 - DAMAGE_SYSTEM.DVORN_LEVEL*500 ;
			}
		}
		else
			if(!DVORN_TOGGLE.isOn)
		{
			DVORN_COST = 0;
		}
		
		if(HANDBRAKE_TOGGLE.isOn)
		{
			if(GAME.PLAYER_XP_ELOQ < 2)
			{
				HANDBRAKE_COST = 3700 - BRAKE_.DAMAGED*1700 ;
			}
			else
			{
				HANDBRAKE_COST = 3700 - BRAKE_.DAMAGED*800 ;
			}
		}
		else
			if(!HANDBRAKE_TOGGLE.isOn)
		{
			HANDBRAKE_COST = 0;
		}
		
		if(GAME.LANGUAGE == "RUSSIAN")
		{
			MY_MONEY.text = GAME.PLAYER_MONEY + " Руб";
			ITOG_.text = ITOG + " Руб";
		}
		else
		{
			MY_MONEY.text = GAME.PLAYER_MONEY + " Rub";
			ITOG_.text = ITOG + " Rub";
		}
		
		ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
		
	}

	/// <summary>
	/// Runs every frame and handles, in order: the money check, the running repair, the repair and
	/// mark-all buttons, a color pass every 50 frames and, when idle, a refresh and re-price every
	/// 5 frames.
	/// </summary>
	void Update ()
	{

		// This check only disables the button. The check further down enables it again only when
		// money covers ITOG, so a shortfall keeps the button locked.
		if(GAME.PLAYER_MONEY < ITOG)
		{REPAIR_BUTTON.interactable = false;}
		

		// While a repair runs, every toggle and button is locked on each frame, the status shows
		// "Repair" and the AudioSource is switched on.
		if(REPAIR_)
		{
			MARKALL_BUTTON.interactable = false;
			
			if(GAME.LANGUAGE == "RUSSIAN")
			{
				STATUS_.text = "Ремонт";
			}
			else
			{
				STATUS_.text = "Repair";
			}
			
			ENGINE_TOGGLE.interactable = false;
			KUZOV_TOGGLE.interactable = false;
			RUL_TOGGLE.interactable = false;
			LIGHT_TOGGLE.interactable = false;
			BRAKE_TOGGLE.interactable = false;
			KPP_TOGGLE.interactable = false;
			DVORN_TOGGLE.interactable = false;
			HANDBRAKE_TOGGLE.interactable = false;
			
			REPAIR_BUTTON.interactable = false;
			OTMENA_BUTTON.interactable = false;
			
			GetComponent<AudioSource>().enabled = true;
			
			// End condition: all eight toggles are off, which happens as each finished part
			// unticks itself. It is checked before this frame's level increments, so the repair
			// ends on the frame after the last part completes.
			if(!ENGINE_TOGGLE.isOn & !KUZOV_TOGGLE.isOn & !RUL_TOGGLE.isOn & !LIGHT_TOGGLE.isOn & !BRAKE_TOGGLE.isOn & !KPP_TOGGLE.isOn & !DVORN_TOGGLE.isOn & !HANDBRAKE_TOGGLE.isOn)
			{
				REPAIR_ = false;
				
				GetComponent<AudioSource>().enabled = false;
				
				REPAIR_BUTTON.interactable = true;
				OTMENA_BUTTON.interactable = true;
				MARKALL_BUTTON.interactable = true;
				
				if(GAME.LANGUAGE == "RUSSIAN")
				{
					STATUS_.text = "Ожидание";
				}
				else
				{
					STATUS_.text = "Waiting";
				}
			}
			
			// The level rises by deltaTime/6, so a part takes about 6 seconds to go from 0 to full
			// and about 3.6 seconds from 0.4, whatever the frame rate. Ticked parts advance
			// together, each at this rate.
			if(DAMAGE_SYSTEM.ENGINE_LEVEL < 1 & ENGINE_TOGGLE.isOn)
			{
				DAMAGE_SYSTEM.ENGINE_LEVEL += Time.deltaTime/6;
				ENGINE_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.ENGINE_LEVEL*10000 / 100) + " %";
				ENGINE_LINE.fillAmount = DAMAGE_SYSTEM.ENGINE_LEVEL;
				// Past 0.99 the level is snapped to exactly 1. The toggle locks (< 1) and the
				// mark-all check (== 1) depend on that exact value.
				if(DAMAGE_SYSTEM.ENGINE_LEVEL > 0.99f)
				{
					DAMAGE_SYSTEM.ENGINE_LEVEL = 1;
					// Unticking here is what eventually satisfies the end condition checked at the
					// top of the repair branch.
					ENGINE_TOGGLE.isOn = false;
					ENGINE_TOGGLE.interactable = false;
					
					ENGINE_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.ENGINE_LEVEL*10000 / 100) + " %";
					ENGINE_LINE.fillAmount = DAMAGE_SYSTEM.ENGINE_LEVEL;
					
					// The amount charged is the price from the last idle refresh before the repair
					// began, because prices are not recomputed while REPAIR_ is true. The int cast
					// matches the truncation used when summing ITOG.
					GAME.PLAYER_MONEY -= (int)ENGINE_COST;
					
					ENGINE_COST = 0;
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					
					// Sets DAMAGE_SYSTEM.SHOW_ALERT_ and stores 1 in PlayerPrefs under this part's
					// key, so the repaired level is saved.
					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("ENGINE_LEVEL_",1);

				}
				
			}
			
			// Each remaining part repeats the engine's steps with its own level, cost, label, bar
			// and PlayerPrefs key.
			if(DAMAGE_SYSTEM.KUZOV_LEVEL < 1 & KUZOV_TOGGLE.isOn)
			{
				DAMAGE_SYSTEM.KUZOV_LEVEL += Time.deltaTime/6;
				KUZOV_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.KUZOV_LEVEL*10000 / 100) + " %";
				KUZOV_LINE.fillAmount = DAMAGE_SYSTEM.KUZOV_LEVEL;
				if(DAMAGE_SYSTEM.KUZOV_LEVEL > 0.99f)
				{
					DAMAGE_SYSTEM.KUZOV_LEVEL = 1;
					KUZOV_TOGGLE.isOn = false;
					KUZOV_TOGGLE.interactable = false;
					
					KUZOV_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.KUZOV_LEVEL*10000 / 100) + " %";
					KUZOV_LINE.fillAmount = DAMAGE_SYSTEM.KUZOV_LEVEL;
					
					GAME.PLAYER_MONEY -= (int)KUZOV_COST;
					
					KUZOV_COST = 0;
					
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					
					
					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("KUZOV_LEVEL_",1);

				}
			}
			
			if(DAMAGE_SYSTEM.RUL_LEVEL < 1 & RUL_TOGGLE.isOn)
			{
				DAMAGE_SYSTEM.RUL_LEVEL += Time.deltaTime/6;
				RUL_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.RUL_LEVEL*10000 / 100) + " %";
				RUL_LINE.fillAmount = DAMAGE_SYSTEM.RUL_LEVEL;
				if(DAMAGE_SYSTEM.RUL_LEVEL > 0.99f)
				{
					DAMAGE_SYSTEM.RUL_LEVEL = 1;
					RUL_TOGGLE.isOn = false;
					RUL_TOGGLE.interactable = false;
					
					RUL_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.RUL_LEVEL*10000 / 100) + " %";
					RUL_LINE.fillAmount = DAMAGE_SYSTEM.RUL_LEVEL;
					
					GAME.PLAYER_MONEY -= (int)RUL_COST;
					
					RUL_COST = 0;
					
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					
					
					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("RUL_LEVEL_",1);

				}
			}
			
			if(DAMAGE_SYSTEM.LIGHTS_LEVEL < 1 & LIGHT_TOGGLE.isOn)
			{
				DAMAGE_SYSTEM.LIGHTS_LEVEL += Time.deltaTime/6;
				LIGHT_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.LIGHTS_LEVEL*10000 / 100) + " %";
				LIGHT_LINE.fillAmount = DAMAGE_SYSTEM.LIGHTS_LEVEL;
				if(DAMAGE_SYSTEM.LIGHTS_LEVEL > 0.99f)
				{
					DAMAGE_SYSTEM.LIGHTS_LEVEL = 1;
					LIGHT_TOGGLE.isOn = false;
					LIGHT_TOGGLE.interactable = false;
					
					LIGHT_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.LIGHTS_LEVEL*10000 / 100) + " %";
					LIGHT_LINE.fillAmount = DAMAGE_SYSTEM.LIGHTS_LEVEL;
					
					GAME.PLAYER_MONEY -= (int)LIGHT_COST;
					
					LIGHT_COST = 0;
					
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					
					// The lights are the only part whose completion also writes the
					// RCC_CarControllerV3.DESTROY_FARA and RCC_Lights.play_destr statics.
					RCC_CarControllerV3.DESTROY_FARA = 0;
					RCC_Lights.play_destr = 3;
					
					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("LIGHTS_LEVEL_",1);

				}
			}
			
			if(DAMAGE_SYSTEM.BRAKE_LEVEL < 1 & BRAKE_TOGGLE.isOn)
			{
				DAMAGE_SYSTEM.BRAKE_LEVEL += Time.deltaTime/6;
				BRAKE_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.BRAKE_LEVEL*10000 / 100) + " %";
				BRAKE_LINE.fillAmount = DAMAGE_SYSTEM.BRAKE_LEVEL;
				if(DAMAGE_SYSTEM.BRAKE_LEVEL > 0.99f)
				{
					DAMAGE_SYSTEM.BRAKE_LEVEL = 1;
					BRAKE_TOGGLE.isOn = false;
					BRAKE_TOGGLE.interactable = false;
					
					GAME.PLAYER_MONEY -= (int)BRAKE_COST;
					
					BRAKE_COST = 0;
					BRAKE_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.BRAKE_LEVEL*10000 / 100) + " %";
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					
					BRAKE_LINE.fillAmount = DAMAGE_SYSTEM.BRAKE_LEVEL;
					
					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("BRAKE_LEVEL_",1);


				}
			}
			
			if(DAMAGE_SYSTEM.GEAR_LEVEL < 1 & KPP_TOGGLE.isOn)
			{
				DAMAGE_SYSTEM.GEAR_LEVEL += Time.deltaTime/6;
				KPP_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.GEAR_LEVEL*10000 / 100) + " %";
				KPP_LINE.fillAmount = DAMAGE_SYSTEM.GEAR_LEVEL;
				if(DAMAGE_SYSTEM.GEAR_LEVEL > 0.99f)
				{
					DAMAGE_SYSTEM.GEAR_LEVEL = 1;
					KPP_TOGGLE.isOn = false;
					KPP_TOGGLE.interactable = false;
					
					KPP_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.GEAR_LEVEL*10000 / 100) + " %";
					KPP_LINE.fillAmount = DAMAGE_SYSTEM.GEAR_LEVEL;
					
					GAME.PLAYER_MONEY -= (int)KPP_COST;
					
					KPP_COST = 0;
					
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					

					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("GEAR_LEVEL_",1);

				}
			}
			
			if(DAMAGE_SYSTEM.DVORN_LEVEL < 1 & DVORN_TOGGLE.isOn)
			{
				DAMAGE_SYSTEM.DVORN_LEVEL += Time.deltaTime/6;
				DVORN_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.DVORN_LEVEL*10000 / 100) + " %";
				DVORN_LINE.fillAmount = DAMAGE_SYSTEM.DVORN_LEVEL;
				if(DAMAGE_SYSTEM.DVORN_LEVEL > 0.99f)
				{
					DAMAGE_SYSTEM.DVORN_LEVEL = 1;
					DVORN_TOGGLE.isOn = false;
					DVORN_TOGGLE.interactable = false;
					
					DVORN_PERCENT.text = (int)Mathf.Round(DAMAGE_SYSTEM.DVORN_LEVEL*10000 / 100) + " %";
					DVORN_LINE.fillAmount = DAMAGE_SYSTEM.DVORN_LEVEL;
					
					GAME.PLAYER_MONEY -= (int)DVORN_COST;
					
					DVORN_COST = 0;
					
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					

					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("DVORN_LEVEL_",1);

				}
			}
			
			// The handbrake raises BRAKE_.DAMAGED and saves it under "HAND_BRAKE_", a key that
			// does not follow the *_LEVEL_ pattern of the other parts.
			if(BRAKE_.DAMAGED < 1 & HANDBRAKE_TOGGLE.isOn)
			{
				BRAKE_.DAMAGED += Time.deltaTime/6;
				HANDBRAKE_PERCENT.text = (int)Mathf.Round(BRAKE_.DAMAGED*10000 / 100) + " %";
				HANDBRAKE_LINE.fillAmount = BRAKE_.DAMAGED;
				if(BRAKE_.DAMAGED > 0.99f)
				{
					BRAKE_.DAMAGED = 1;
					HANDBRAKE_TOGGLE.isOn = false;
					HANDBRAKE_TOGGLE.interactable = false;
					
					HANDBRAKE_PERCENT.text = (int)Mathf.Round(BRAKE_.DAMAGED*10000 / 100) + " %";
					HANDBRAKE_LINE.fillAmount = BRAKE_.DAMAGED;
					
					GAME.PLAYER_MONEY -= (int)HANDBRAKE_COST;
					
					HANDBRAKE_COST = 0;
					
					ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
					if(GAME.LANGUAGE == "RUSSIAN")
					{
						ITOG_.text = ITOG + " Руб";
					}
					else
					{
						ITOG_.text = ITOG + " Rub";
					}
					
					
					DAMAGE_SYSTEM.SHOW_ALERT_ = true;
					PlayerPrefs.SetFloat("HAND_BRAKE_",1);

				}
			}
		}
		else
		{
			// When no repair is running, this button is unlocked on every frame.
			OTMENA_BUTTON.interactable = true;
		}
		
		// With nothing ticked, the repair button is locked; otherwise it is unlocked only if money
		// covers ITOG. During a repair this can unlock it again after the lock above, but REPAIR
		// ignores calls while REPAIR_ is set.
		if(!ENGINE_TOGGLE.isOn & !KUZOV_TOGGLE.isOn & !RUL_TOGGLE.isOn & !LIGHT_TOGGLE.isOn & !BRAKE_TOGGLE.isOn & !KPP_TOGGLE.isOn & !DVORN_TOGGLE.isOn & !HANDBRAKE_TOGGLE.isOn)
		{
			REPAIR_BUTTON.interactable = false;
		}
		else if(GAME.PLAYER_MONEY >= ITOG)
		{
			REPAIR_BUTTON.interactable = true;
		}
	
		// Mark-all is offered while any part is below exactly 1 and no repair is running.
		if(DAMAGE_SYSTEM.ENGINE_LEVEL == 1 & DAMAGE_SYSTEM.KUZOV_LEVEL == 1 & DAMAGE_SYSTEM.RUL_LEVEL == 1 & DAMAGE_SYSTEM.LIGHTS_LEVEL == 1 & DAMAGE_SYSTEM.BRAKE_LEVEL == 1 & DAMAGE_SYSTEM.GEAR_LEVEL == 1 & DAMAGE_SYSTEM.DVORN_LEVEL == 1 & BRAKE_.DAMAGED == 1)
		{
			// The exact comparison with 1 works after a repair because each finished part is set
			// to exactly 1 instead of keeping the accumulated value.
			MARKALL_BUTTON.interactable = false;
		}
		else
		{
			MARKALL_BUTTON.interactable = !REPAIR_;
		}

		// Every 50th frame the bars are tinted, all with alpha 0.85. The engine bar is red below
		// 0.25, yellow below 0.5 and white otherwise. The other bars are white above 0.5, yellow
		// below it and white at exactly 0.5. So an engine at 0.2 is red, while KUZOV at 0.2 is
		// yellow.
		if(Time.frameCount % 50 == 0)
		{
			if(DAMAGE_SYSTEM.ENGINE_LEVEL < 0.25f)
			{
				ENGINE_LINE.color = new Color(1, 0, 0, 0.85f);
			}
			else
			if(DAMAGE_SYSTEM.ENGINE_LEVEL < 0.5f)
			{
				ENGINE_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				ENGINE_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			
			if(DAMAGE_SYSTEM.KUZOV_LEVEL > 0.5f)
			{
				KUZOV_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			else
			if(DAMAGE_SYSTEM.KUZOV_LEVEL < 0.5f)
			{
				KUZOV_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				KUZOV_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			
			
			if(DAMAGE_SYSTEM.RUL_LEVEL > 0.5f)
			{
				RUL_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			else
			if(DAMAGE_SYSTEM.RUL_LEVEL < 0.5f)
			{
				RUL_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				RUL_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			
			if(DAMAGE_SYSTEM.LIGHTS_LEVEL > 0.5f)
			{
				LIGHT_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			else
			if(DAMAGE_SYSTEM.LIGHTS_LEVEL < 0.5f)
			{
				LIGHT_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				LIGHT_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			
			if(DAMAGE_SYSTEM.BRAKE_LEVEL > 0.5f)
			{
				BRAKE_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			else
			if(DAMAGE_SYSTEM.BRAKE_LEVEL < 0.5f)
			{
				BRAKE_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				BRAKE_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			
			if(DAMAGE_SYSTEM.GEAR_LEVEL > 0.5f)
			{
				KPP_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			else
			if(DAMAGE_SYSTEM.GEAR_LEVEL < 0.5f)
			{
				KPP_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				KPP_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			
			if(DAMAGE_SYSTEM.DVORN_LEVEL > 0.5f)
			{
				DVORN_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			else
			if(DAMAGE_SYSTEM.DVORN_LEVEL < 0.5f)
			{
				DVORN_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				DVORN_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			
			if(BRAKE_.DAMAGED > 0.5f)
			{
				HANDBRAKE_LINE.color = new Color(1, 1, 1, 0.85f);
			}
			else
			if(BRAKE_.DAMAGED < 0.5f)
			{
				HANDBRAKE_LINE.color = new Color(1, 1, 0, 0.85f);
			}
			else
			{
				HANDBRAKE_LINE.color = new Color(1, 1, 1, 0.85f);
			}
		}
			
			// Every fifth frame while idle, the bars, toggle locks and prices are refreshed from
			// the current levels. While the panel is open, this block is the only place prices are
			// recomputed, which is why they hold still during a repair.
			if(Time.frameCount % 5 == 0 & !REPAIR_)
		{
			ENGINE_LINE.fillAmount = DAMAGE_SYSTEM.ENGINE_LEVEL;
			KUZOV_LINE.fillAmount = DAMAGE_SYSTEM.KUZOV_LEVEL;
			RUL_LINE.fillAmount = DAMAGE_SYSTEM.RUL_LEVEL;
			LIGHT_LINE.fillAmount = DAMAGE_SYSTEM.LIGHTS_LEVEL;
			BRAKE_LINE.fillAmount = DAMAGE_SYSTEM.BRAKE_LEVEL;
			KPP_LINE.fillAmount = DAMAGE_SYSTEM.GEAR_LEVEL;
			DVORN_LINE.fillAmount = DAMAGE_SYSTEM.DVORN_LEVEL;
			HANDBRAKE_LINE.fillAmount = BRAKE_.DAMAGED;
			
			if(DAMAGE_SYSTEM.ENGINE_LEVEL < 1){ENGINE_TOGGLE.interactable = true;}else{ENGINE_TOGGLE.interactable = false;}
			if(DAMAGE_SYSTEM.KUZOV_LEVEL < 1){KUZOV_TOGGLE.interactable = true;}else{KUZOV_TOGGLE.interactable = false;}
			if(DAMAGE_SYSTEM.RUL_LEVEL < 1){RUL_TOGGLE.interactable = true;}else{RUL_TOGGLE.interactable = false;}
			if(DAMAGE_SYSTEM.LIGHTS_LEVEL < 1){LIGHT_TOGGLE.interactable = true;}else{LIGHT_TOGGLE.interactable = false;}
			if(DAMAGE_SYSTEM.BRAKE_LEVEL < 1){BRAKE_TOGGLE.interactable = true;}else{BRAKE_TOGGLE.interactable = false;}
			if(DAMAGE_SYSTEM.GEAR_LEVEL < 1){KPP_TOGGLE.interactable = true;}else{KPP_TOGGLE.interactable = false;}
			if(DAMAGE_SYSTEM.DVORN_LEVEL < 1){DVORN_TOGGLE.interactable = true;}else{DVORN_TOGGLE.interactable = false;}
			if(BRAKE_.DAMAGED < 1){HANDBRAKE_TOGGLE.interactable = true;}else{HANDBRAKE_TOGGLE.interactable = false;}
			
			// The price falls linearly with the level. With PLAYER_XP_ELOQ below 2 it is
			// 4000*(1-level), otherwise 4000-3000*level. So at a level of 0.4 it is 2400 or 2800,
			// and at a level of 0 both formulas give 4000.
			if(ENGINE_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					ENGINE_COST = 4000 - DAMAGE_SYSTEM.ENGINE_LEVEL*4000;
				}
				else
				{
					ENGINE_COST = 4000 - DAMAGE_SYSTEM.ENGINE_LEVEL*3000;
				}
			}
			else
				if(!ENGINE_TOGGLE.isOn)
				{
					ENGINE_COST = 0;
				}
			
			
			// The other parts follow the same pattern, each with its own base and second rate. For
			// example, KUZOV at 0.5 costs 1750 with PLAYER_XP_ELOQ below 2 and 3500-1250=2250
			// otherwise.
			if(KUZOV_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					KUZOV_COST = 3500 - DAMAGE_SYSTEM.KUZOV_LEVEL*3500;
				}
				else
				{
					KUZOV_COST = 3500 - DAMAGE_SYSTEM.KUZOV_LEVEL*2500;
				}
			}
			else
				if(!KUZOV_TOGGLE.isOn)
				{
					KUZOV_COST = 0;
				}
			
			if(RUL_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					RUL_COST = 2400 - DAMAGE_SYSTEM.RUL_LEVEL*2400;
				}
				else
				{
					RUL_COST = 2400 - DAMAGE_SYSTEM.RUL_LEVEL*1400;
				}
			}
			else
				if(!RUL_TOGGLE.isOn)
				{
					RUL_COST = 0;
				}
			
			if(LIGHT_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					LIGHT_COST = 1000 - DAMAGE_SYSTEM.LIGHTS_LEVEL*1000 ;
				}
				else
				{
					LIGHT_COST = 1000 - DAMAGE_SYSTEM.LIGHTS_LEVEL*500 ;
				}
			}
			else
				if(!LIGHT_TOGGLE.isOn)
				{
					LIGHT_COST = 0;
				}
			
			if(BRAKE_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					BRAKE_COST = 2200 - DAMAGE_SYSTEM.BRAKE_LEVEL*2200 ;
				}
				else
				{
					BRAKE_COST = 2200 - DAMAGE_SYSTEM.BRAKE_LEVEL*1200 ;
				}
			}
			else
				if(!BRAKE_TOGGLE.isOn)
				{
					BRAKE_COST = 0;
				}
			
			if(KPP_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					KPP_COST = 3000 - DAMAGE_SYSTEM.GEAR_LEVEL*3000 ;
				}
				else
				{
					KPP_COST = 3000 - DAMAGE_SYSTEM.GEAR_LEVEL*2000 ;
				}
			}
			else
				if(!KPP_TOGGLE.isOn)
				{
					KPP_COST = 0;
				}
			
			if(DVORN_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					DVORN_COST = 1000 - DAMAGE_SYSTEM.DVORN_LEVEL*1000 ;
				}
				else
				{
					DVORN_COST = 1000 - DAMAGE_SYSTEM.DVORN_LEVEL*500 ;
				}
			}
			else
				if(!DVORN_TOGGLE.isOn)
				{
					DVORN_COST = 0;
				}
			
			// The handbrake is priced from BRAKE_.DAMAGED; at 0.5 it costs 850 with PLAYER_XP_ELOQ
			// below 2 and 1700-400=1300 otherwise.
			if(HANDBRAKE_TOGGLE.isOn)
			{
				if(GAME.PLAYER_XP_ELOQ < 2)
				{
					HANDBRAKE_COST = 1700 - BRAKE_.DAMAGED*1700 ;
				}
				else
				{
					HANDBRAKE_COST = 1700 - BRAKE_.DAMAGED*800 ;
				}
			}
			else
				if(!HANDBRAKE_TOGGLE.isOn)
				{
					HANDBRAKE_COST = 0;
				}
			
			// Refreshing the money label here makes charges taken during a repair show up within
			// five frames after the repair ends.
			if(GAME.LANGUAGE == "RUSSIAN")
			{
				MY_MONEY.text = GAME.PLAYER_MONEY + " Руб";
				ITOG_.text = ITOG + " Руб";
			}
			else
			{
				MY_MONEY.text = GAME.PLAYER_MONEY + " Rub";
				ITOG_.text = ITOG + " Rub";
			}
			
			// The new total feeds the repair-button check on the next frame and the ITOG > 0 guard
			// in REPAIR.
			ITOG = (int)ENGINE_COST + (int)KUZOV_COST + (int)RUL_COST + (int)LIGHT_COST + (int)BRAKE_COST + (int)KPP_COST + (int)DVORN_COST + (int)HANDBRAKE_COST;
		}
		
		
		
	}

	/// <summary>
	/// Starts a repair only when something is priced (ITOG &gt; 0) and no repair is already
	/// running; Update then does the work frame by frame. Calls made during a repair do nothing.
	/// </summary>
	public void REPAIR()
	{
		if(ITOG > 0 & !REPAIR_)
		{
			// Non-premium players see an ad with one-in-three odds: Random.Range with int
			// arguments excludes the upper bound, so it returns 0, 1 or 2, and only 1 shows an ad.
			// A rewarded video is used when Appodeal says one can be shown, otherwise an
			// interstitial.
			if(!MENU_MANAGER.PREMIUM_VERSION)
			{
				int RANDOM = Random.Range(0, 3);
				if(RANDOM == 1)
				{
					if (AppodealAds.Unity.Api.Appodeal.canShow(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
					{
						AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
					}
					else
					{
						AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
					}
				}
			}
			// The flag is set right after the show call, so the repair starts at once rather than
			// waiting for the ad to close.
			REPAIR_ = true;
		}		
	}
	
	/// <summary>
	/// Ticks every part below full, leaves parts already at 1 unticked and never unticks anything.
	/// Prices and ITOG catch up at the next idle refresh, within five frames, so the repair button
	/// may lag until then.
	/// </summary>
	public void Select_all()
	{
		if(DAMAGE_SYSTEM.ENGINE_LEVEL < 1){ENGINE_TOGGLE.isOn = true;}
		if(DAMAGE_SYSTEM.KUZOV_LEVEL < 1){KUZOV_TOGGLE.isOn = true;}
		if(DAMAGE_SYSTEM.RUL_LEVEL < 1){RUL_TOGGLE.isOn = true;}
		if(DAMAGE_SYSTEM.LIGHTS_LEVEL < 1){LIGHT_TOGGLE.isOn = true;}
		if(DAMAGE_SYSTEM.BRAKE_LEVEL < 1){BRAKE_TOGGLE.isOn = true;}
		if(DAMAGE_SYSTEM.GEAR_LEVEL < 1){KPP_TOGGLE.isOn = true;}
		if(DAMAGE_SYSTEM.DVORN_LEVEL < 1){DVORN_TOGGLE.isOn = true;}
		if(BRAKE_.DAMAGED < 1){HANDBRAKE_TOGGLE.isOn = true;}
	}
}
