/*
 * Runs one checkpoint race through static state shared with other scripts. OnEnable puts the
 * player at the start pose, freezes the AI cars, resets the counters and shows the countdown.
 * Update then runs a countdown of about four seconds and releases the AI. After that, Update acts
 * only when the static flags UPD_POSIITONS or in_checkpoint are set, and it clears each flag after
 * one refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class RACING_COMTROL : MonoBehaviour {

	public static bool RACE_NOW;
	public GameObject[] AI_ZIL;
	GameObject PLAYER;
	public float x;
	public float y;
	public float z;
	public float angle;
	public static bool UPD_POSIITONS;
	public static bool  start_race;
	public static bool in_checkpoint;
	public static bool in_finish;
	public static int checkpoint;
	public static int need_checkpoint;
	public static int checkpoint_AI1;
	public static int checkpoint_AI2;
	GameObject RACIA;
	GameObject CHECKPOINT_EFFECT;
	GameObject start_ui;
	GameObject _3;
	GameObject _2;
	GameObject _1;
	float start_timer;
	public AudioClip START_SND_;
	public AudioClip START_SND_2;
	GameObject CHECKPOINT_UI;
	GameObject CHECKPOINT_TEXT;
	GameObject CHECKPOINT_MESTO;
	GameObject POLOSA;
	public int CHECKPOINT_ALL;
	public static  int mesto_current;

	void OnEnable()
	{
		PLAYER=GAME.PLAYER;
		// The race button and the start lights are hidden by a race, so they are found through
		// their active parents, which also find hidden children.
		RACIA=GameObject.Find("Canvas/UI_BUTTONS").transform.Find("RACIA").gameObject;
		CHECKPOINT_EFFECT= GameObject.Find("MainCamera/Pivot/RCCMainCamera/CHECKPOINT_EFFECT");
		start_ui=GameObject.Find("Canvas/EVENTS").transform.Find("RACING_").gameObject;
		_3=start_ui.transform.Find("3").gameObject;
		_2=start_ui.transform.Find("2").gameObject;
		_1=start_ui.transform.Find("1").gameObject;
		CHECKPOINT_UI=GameObject.Find("Canvas/UI/RACING_POSITION");
		CHECKPOINT_TEXT=GameObject.Find("Canvas/UI/RACING_POSITION/Text (1)");
		CHECKPOINT_MESTO=GameObject.Find("Canvas/UI/RACING_POSITION/Text (2)");
		POLOSA=GameObject.Find ("Canvas/UI/RACING_POSITION/BENZ_POLOSA (1)");
		// The finish target is taken from CHECKPOINT_ALL once on enable, so the Inspector value
		// must be set before the object is enabled.
		need_checkpoint=CHECKPOINT_ALL;
		CHECKPOINT_TEXT.GetComponent<Text>().text="Чекпоинт "+checkpoint+" / "+CHECKPOINT_ALL;
		mesto_current=0;
		POLOSA.GetComponent<Image>().fillAmount=0f;
		checkpoint_AI1=0;
		checkpoint_AI2=0;
		in_checkpoint=false;
		in_finish=false;
		checkpoint=0;
		start_race=true;
		start_timer=0;
		// Only the yaw comes from angle; pitch and roll are zeroed.
		PLAYER.transform.rotation=Quaternion.Euler(0,angle,0);
		PLAYER.transform.position=new Vector3(x,y,z);
		for (int i=0;i<AI_ZIL.Length;i++)
		{
			// The AI controllers stay disabled until the countdown ends, so the AI cars cannot
			// leave early.
			AI_ZIL[i].GetComponent<RCC_AICarController_RACING>().enabled=false;
		}
		start_ui.SetActive(true);
		_3.SetActive(false);
		_2.SetActive(false);
		_1.SetActive(false);
		GameObject[] DRIFT_DPS;
		DRIFT_DPS=GameObject.FindGameObjectsWithTag("DPS_");
		foreach (GameObject dps in DRIFT_DPS)
		{
			Destroy(dps);
		}
		RACE_NOW=true;
	}

	void Update () {
		// start_timer is set to -999 at the end of the countdown, so this block does not run again
		// until OnEnable resets it.
		if (start_timer<5){
			start_timer= start_timer+ Time.deltaTime;
			// Each activeInHierarchy guard makes its light and sound fire only once. The lights
			// come on at 1 s and 2 s with START_SND_, then at 3 s with START_SND_2.
			if (start_timer>1 & !_3.activeInHierarchy)
			{
				_3.SetActive(true);
				_2.SetActive(false);
				_1.SetActive(false);
				AudioSource.PlayClipAtPoint(START_SND_,Camera.main.transform.position);
			}
			if (start_timer>2 & !_2.activeInHierarchy)
			{
				_3.SetActive(true);
				_2.SetActive(true);
				_1.SetActive(false);
				AudioSource.PlayClipAtPoint(START_SND_,Camera.main.transform.position);
			}
			if (start_timer>3 & !_1.activeInHierarchy)
			{
				_3.SetActive(true);
				_2.SetActive(true);
				_1.SetActive(true);
				AudioSource.PlayClipAtPoint(START_SND_2,Camera.main.transform.position);
			}
			if (start_timer>4)
			{
				start_race=false;
				start_ui.SetActive(false);
				start_timer=-999;
				for (int i=0;i<AI_ZIL.Length;i++)
				{
					AI_ZIL[i].GetComponent<RCC_AICarController_RACING>().enabled=true;
				}
				CHECKPOINT_UI.SetActive(true);
			}
		}
		if (UPD_POSIITONS)
		{
			// Example: with checkpoint 3, AI1 2 and AI2 4, only the second test passes, so the
			// place is 2. A tie, such as 3, 3 and 2, passes none of the tests and keeps the
			// previous place, which is 0 right after enable.
			if (checkpoint>checkpoint_AI1 & checkpoint>checkpoint_AI2)
			{
				mesto_current=1;
			}
			if (checkpoint<checkpoint_AI1 || checkpoint<checkpoint_AI2)
			{
				mesto_current=2;
			}
			if (checkpoint<checkpoint_AI1 & checkpoint<checkpoint_AI2)
			{
				mesto_current=3;
			}
			CHECKPOINT_TEXT.GetComponent<Text>().text="Чекпоинт "+checkpoint+" / "+CHECKPOINT_ALL;
			CHECKPOINT_MESTO.GetComponent<Text>().text="Место "+mesto_current+" / 3";
			UPD_POSIITONS=false;
			if (checkpoint==need_checkpoint)
			{
				MISSION_CONTROL.COMPLETE_EP=1;
				in_finish=true;
			}
		}
		if (in_checkpoint)
		{
			// Example: 3 of 10 checkpoints gives a fill of 0.3.
			POLOSA.GetComponent<Image>().fillAmount=(float)checkpoint/(float)CHECKPOINT_ALL;
			CHECKPOINT_EFFECT.SetActive(true);
			in_checkpoint=false;
		}
		// Runs every frame, so the race button stays hidden while this component is enabled.
		RACIA.SetActive(false);
	}
}
