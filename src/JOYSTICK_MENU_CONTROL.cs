/*
 * Lets a joystick drive a uGUI menu: the vertical stick moves a green highlight through BUTTONS,
 * wrapping at both ends, and releasing ACCEPT clicks the highlighted button. When
 * GLOBAL_MAP_CONTROL is set, the stick instead clicks one of four GL_BUTTONS by direction. A delay
 * value spaces out repeated moves, and the vertical axis is sampled only while delay is zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class JOYSTICK_MENU_CONTROL : MonoBehaviour {
	public GameObject[] BUTTONS;
	private int current;
	private int max;
	private float Input1;
	private float delay;
    public bool GLOBAL_MAP_CONTROL;
	public GameObject[] GL_BUTTONS;
	
	void OnEnable () 
	{
		// The component turns itself off when joystick control is off or the first scene is
		// loaded, so Update never runs there.
		if (GAME.JOYSTICK_ENABLE == 0 || Application.loadedLevel == 0)
		{
			this.enabled = false;
			return;
		}

		// Each enable restarts at index 0, paints every button grey and then the current one
		// green. BUTTONS must hold at least one entry, or indexing current throws.
		current = 0;
		max = BUTTONS.Length;
		
		for(int i = 0; i < BUTTONS.Length; i++)
		{
			BUTTONS[i].GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.95f);
		}
		
		BUTTONS [current].GetComponent<Image> ().color = new Color (0f, 1f, 0f, 0.95f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		bool trueVar;
		
		trueVar = true;
		
		if (Input.GetButtonUp ("ACCEPT")) 
		{
			BUTTONS [current].GetComponent<Button> ().onClick.Invoke ();
		}
		
		// The stick is read only while no delay is pending, and the sampled value is kept until a
		// menu step consumes it.
		if (delay == 0)
		{
			Input1 = Input.GetAxis("VERT_JOYSTICK");
		}
		
		if(delay > 0)
		{
			// At any time scale other than exactly 1.1 the step is large enough to end the delay
			// in one frame: 1 - 0.02*5000 is below 0.2, so delay snaps to 0. At 1.1 it falls by
			// half of deltaTime, about 1.6 s to go from 1 to 0.2.
			if (Time.timeScale != 1.1f)
			{
				delay -= Time.deltaTime*5000;
			}
			else
			{
				delay -= Time.deltaTime/2;
			}
			
			if(delay < 0.2f)
			{
				delay = 0;
			}
		}
        if (delay > 0 & GLOBAL_MAP_CONTROL == trueVar)
        {
            delay -= Time.deltaTime * 199000;
        }
        // Left, right, down and up click GL_BUTTONS 0, 1, 3 and 2. Several can fire in the same
        // frame, and each one sets delay to 0.6.
        if (GAME.JOYSTICK_ENABLE == 1 & GLOBAL_MAP_CONTROL == trueVar & delay == 0) 
		{
			
			if(Input.GetAxis("Horizontal_JOYSTICK") < 0)
			{
				GL_BUTTONS[0].GetComponent<Button>().onClick.Invoke();
				delay = 0.6f;
			}
			
			if(Input.GetAxis("Horizontal_JOYSTICK") > 0)
			{
				GL_BUTTONS[1].GetComponent<Button>().onClick.Invoke();
				delay = 0.6f;
			}
			
			if(Input.GetAxis("Vertical_JOYSTICK") < 0)
			{
				GL_BUTTONS[3].GetComponent<Button>().onClick.Invoke();
				delay = 0.6f;
			}
			
			if(Input.GetAxis("Vertical_JOYSTICK") > 0)
			{
				GL_BUTTONS[2].GetComponent<Button>().onClick.Invoke();
				delay = 0.6f;
			}

		}
		
		if(GAME.JOYSTICK_ENABLE == 1 & !GLOBAL_MAP_CONTROL)
		{
			// Pulling the stick down moves to the next button, wrapping from the last to index 0.
			// Input1 is cleared so a single reading gives one step.
			if (Input1 < 0) 
			{
				delay = 1;
				Input1 = 0;
				current++;
				
				if (current > max-1) 
				{
					current = 0;
					
					for(int i = 0; i < BUTTONS.Length; i++)
					{
						BUTTONS[i].GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.95f);
					}
					
					BUTTONS [current].GetComponent<Image> ().color = new Color (0f, 1f, 0f, 0.95f);
				}
				else 
				{
					

					for(int i = 0; i < BUTTONS.Length; i++)
						{
							BUTTONS[i].GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.95f);
						}
						
						BUTTONS [current].GetComponent<Image> ().color = new Color (0f, 1f, 0f, 0.95f);
				}
			}
			
			
			else if (Input1 > 0) 
			{
				// Pushing the stick up moves to the previous button, wrapping from 0 to max - 1,
				// and then repaints the highlight.
				Input1 = 0;
				delay = 1;
				current--;
				
				if (current < 0)
				{
					current = max - 1;
					
					for(int i = 0; i < BUTTONS.Length; i++)
					{
						BUTTONS[i].GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.95f);
					}
					
					BUTTONS [current].GetComponent<Image> ().color = new Color (0f, 1f, 0f, 0.95f);
				}

				for(int i = 0; i < BUTTONS.Length; i++)
				{
					BUTTONS[i].GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.95f);
				}
				
				BUTTONS [current].GetComponent<Image> ().color = new Color (0f, 1f, 0f, 0.95f);
			}
		}
    }
}
