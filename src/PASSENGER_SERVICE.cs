/*
 * Runs a passenger-carrying job as a small state machine whose state other scripts share through
 * static fields. STOP_ENGINE opens an offer: it stops the car, pulls the handbrake, writes a
 * greeting for the in-game hour and sets V_PASSENGER to 1. The next Update then picks a random
 * destination for the current map, places the finish point and works out the distance and fare
 * shown in the offer panel. ACCEPT starts the ride by spawning a passenger model and setting
 * PASSENGER_PICKUP, while OTMENA drops it and removes the finish points. During the ride Update
 * turns each PASSENGER_DAMAGED signal into a comfort loss, failing the ride at zero comfort or
 * finishing it when PASSENGER_FINISH.V_FINISH_PASSENGER is raised; FALIED_OK and OK then close the
 * matching panel and clean up.
 */
using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// The public fields are scene and prefab references set in the Inspector; the public static fields
/// are the shared job state that other scripts read and set.
/// </summary>
public class PASSENGER_SERVICE : MonoBehaviour
{
	public GameObject GRUZ_UI;
	public GameObject PASS_UI;
	public Text PASS_KUDA;
	public Text PASS_COMFORT;
	public AudioClip DOOR_SND;
	public GameObject UI_FINISH;
	public GameObject UI_FALIED;

	public GameObject UI_CONTROL;
	public Image UI_CONTROL_POLOSA;

	public GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;
	public GameObject UI_STOP_ENGINE;
	public GameObject PASSENGER_UI;

	public GameObject ENGINE_RUN;


	/// <summary>
	/// Index into MAN_ that picks which passenger model ACCEPT spawns; Start sets it to 0, and it
	/// must stay within the bounds of MAN_.
	/// </summary>
	public static int MAN_ID;
	public GameObject[] MAN_;

	public Transform PARENT;


	public GameObject FINISH;
	/// <summary>
	/// Holds the object named PAS_POS found by the chosen destination branch; each branch finds it
	/// again before moving it.
	/// </summary>
	GameObject FINISH_POS;

	public Text Welcome_text;

	public GameObject player;
	/// <summary>
	/// One-shot signal set outside this class; Update takes it as a single comfort hit and clears
	/// it.
	/// </summary>
	public static bool PASSENGER_DAMAGED;
	/// <summary>
	/// True from ACCEPT until the ride fails, finishes, or is cancelled or closed; only while it is
	/// true does Update show the ride panel or apply comfort loss.
	/// </summary>
	public static bool PASSENGER_PICKUP;
	/// <summary>
	/// Set to 1 by STOP_ENGINE to open an offer and set back to 0 when a ride fails.
	/// </summary>
	public static int V_PASSENGER;
	public static int PASSENGER_CANCEL;
	/// <summary>
	/// Passenger comfort from 0 to 1, with 1 meaning full; it is also used directly as the fill
	/// amount of the comfort bar.
	/// </summary>
	public static float PASSENGER_STATUS;
	/// <summary>
	/// Guards destination generation so it runs once per offer; only STOP_ENGINE clears it.
	/// </summary>
	bool GENERATE_INFO;
	/// <summary>
	/// 1 to 14 selects a destination on the regular map; 0 selects none.
	/// </summary>
	int DESTANATION_RND;
	/// <summary>
	/// 0 to 5 selects a destination on the snow map.
	/// </summary>
	int DESTANATION_RND_2;
	/// <summary>
	/// Random part of the fare, 0 to 99, scaled when the fare is finished.
	/// </summary>
	int TIME_RND;
	int MONEY_;

	float distance;
	public Text KUDA, DIST, MONEY;
	/// <summary>
	/// Whole kilometres to the destination shown in DIST.
	/// </summary>
	int DIST_;

	/// <summary>
	/// Static fields outlive scene reloads in C#, so the shared job state is reset here each time
	/// this component starts.
	/// </summary>
	void Start()
	{
		MAN_ID = 0;
		PASSENGER_DAMAGED = false;
		PASSENGER_PICKUP = false;
		V_PASSENGER = 0;
		PASSENGER_CANCEL = 0;
		PASSENGER_STATUS = 0f;

	}
	/// <summary>
	/// Has two independent parts: the ride in progress while PASSENGER_PICKUP is set, then the
	/// one-time creation of a new offer after STOP_ENGINE.
	/// </summary>
	void Update()
	{
		if (PASSENGER_PICKUP)
		{
			// The ride panel appears only while GRUZ_UI is inactive, and it copies the destination
			// text from the offer panel every frame.
			if (!GRUZ_UI.activeInHierarchy)
			{
				PASS_UI.SetActive(true);
				PASS_KUDA.text = KUDA.text;
			} else
			{
				PASS_UI.SetActive(false);
			}

			if (PASSENGER_DAMAGED)
			{
				// When GAME.RAMA_ is 0 each hit costs 0.07 to 0.15, otherwise 0.03 to 0.07; from
				// full comfort that is about 7 to 15 hits against 15 to 34 hits before the ride
				// fails.
				if (GAME.RAMA_ == 0)
				{
					PASSENGER_STATUS -= Random.Range(0.07f, 0.15f);
				} else
				{
					PASSENGER_STATUS -= Random.Range(0.03f, 0.07f);
				}
				// Whole-percent display: status 0.8637 becomes 8637 after rounding, then integer
				// division by 100 gives 86, shown as "86 %"; the colour tests below use the same
				// whole number.
				PASS_COMFORT.text = (int)Mathf.Round(PASSENGER_STATUS * 10000f) / 100 + " %";
				// Below 25 shows red, 25 to 49 yellow, and 50 or more white.
				if ((int)Mathf.Round(PASSENGER_STATUS * 10000f) / 100 < 25)
				{
					PASS_COMFORT.GetComponent<Text>().color = new Color(1f, 0f, 0f);
				}
				else if ((int)Mathf.Round(PASSENGER_STATUS * 10000f) / 100 < 50)
				{
					PASS_COMFORT.GetComponent<Text>().color = new Color(1f, 1f, 0f);
				} else
				{
					PASS_COMFORT.GetComponent<Text>().color = new Color(1f, 1f, 1f);
				}
				// The bar and the text refresh only on a hit, so they stay unchanged between
				// signals.
				UI_CONTROL_POLOSA.fillAmount = PASSENGER_STATUS;
				UI_CONTROL.SetActive(true);
				// Clearing the signal makes each damage report cost comfort once, not every frame.
				PASSENGER_DAMAGED = false;
			}


			// The clamp keeps comfort at or above zero, so the test below also catches a hit that
			// would have pushed it negative.
			if (PASSENGER_STATUS < 0f)
			{
				PASSENGER_STATUS = 0f;
			}

			// Failure path: comfort goes back to 1 for the next ride, V_PASSENGER returns to 0 and
			// the failure panel opens; FALIED_OK closes it and removes the passenger and finish
			// objects.
			if (PASSENGER_STATUS <= 0f)
			{
				PASSENGER_STATUS = 1f;
				V_PASSENGER = 0;
				PASSENGER_PICKUP = false;


				UI_FALIED.SetActive(true);
				GAME.SAVE_GAME = true;
				GAME.BLUR_UI = true;



				PASS_UI.SetActive(false);
			}

			// The finish flag is cleared as soon as it is read, so the finish panel opens once; it
			// is only checked while a ride is in progress.
			if (PASSENGER_FINISH.V_FINISH_PASSENGER)
			{
				PASSENGER_FINISH.V_FINISH_PASSENGER = false;
				PASSENGER_PICKUP = false;
				UI_FINISH.SetActive(true);
				PASS_UI.SetActive(false);
				GAME.SAVE_GAME = true;
				GAME.BLUR_UI = true;
			}
		}


		// GENERATE_INFO stays true after this block, so later frames keep the same destination,
		// marker and fare even though V_PASSENGER stays 1.
		if ((V_PASSENGER == 1) & !GENERATE_INFO)
		{
			// Integer Random.Range leaves out its upper bound, so this gives 0 to 99.
			TIME_RND = Random.Range(0, 100);

			if (!MAP_CHANGER.CURRENT_MAP_SNOW)
			{
				// Gives 1 to 14, one value for each of the regular-map branches further down.
				DESTANATION_RND = Random.Range(1, 15);
			} else
			{
				// Gives 0 to 5, one value for each of the six snow-map branches that follow.
				DESTANATION_RND_2 = Random.Range(0, 6);
				DESTANATION_RND = 0; // a summer pick left from an earlier offer would add a second destination

				if (DESTANATION_RND_2 == 0)
				{
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						KUDA.text = "с. Приморское";
					} else
					{
						KUDA.text = "Seaside village";
					}
					// Each destination branch makes a new copy of FINISH, then moves the object
					// named PAS_POS returned by GameObject.Find to that destination's fixed
					// position and heading, and measures the straight-line distance from the
					// player to it.
					GameObject FINISH_POINT_NEW = Instantiate(FINISH);
					FINISH_POS = GameObject.Find("PAS_POS");
					FINISH_POS.transform.localPosition = new Vector3(3931.06f, -25.32f, 1919.6f);
					FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -87.791f);
					distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
					// The cast applies to distance before dividing, so this is whole-number
					// division at 98 units per kilometre: 4900.7 units become 4900, then 50 km,
					// and any remainder is dropped.
					DIST_ = (int)distance / 98;
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						DIST.text = DIST_ + " Км";
					} else
					{
						DIST.text = DIST_ + " Km";
					}
					// Base fare is two per whole unit of distance: 4900 units give 9800 before the
					// random part is added below.
					MONEY_ = (int)distance * 2;
				}

				if (DESTANATION_RND_2 == 1)
				{
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						KUDA.text = "Морской порт";
					} else
					{
						KUDA.text = "Seaport";
					}
					GameObject FINISH_POINT_NEW = Instantiate(FINISH);
					FINISH_POS = GameObject.Find("PAS_POS");
					FINISH_POS.transform.localPosition = new Vector3(3905.02f, -30.78f, 239.35f);
					FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -91.315f);
					distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
					DIST_ = (int)distance / 98;
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						DIST.text = DIST_ + " Км";
					} else
					{
						DIST.text = DIST_ + " Km";
					}
					MONEY_ = (int)distance * 2;
				}

				if (DESTANATION_RND_2 == 2)
				{
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						KUDA.text = "с. Северное";
					} else
					{
						KUDA.text = "Northern village";
					}
					GameObject FINISH_POINT_NEW = Instantiate(FINISH);
					FINISH_POS = GameObject.Find("PAS_POS");
					FINISH_POS.transform.localPosition = new Vector3(5559.97f, 7.85f, 185.91f);
					FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -3.465f);
					distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
					DIST_ = (int)distance / 98;
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						DIST.text = DIST_ + " Км";
					} else
					{
						DIST.text = DIST_ + " Km";
					}
					MONEY_ = (int)distance * 2;
				}

				if (DESTANATION_RND_2 == 3)
				{
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						KUDA.text = "Месторождение \"Русское\"";
					} else
					{
						KUDA.text = "OilField \" Russian\"";
					}
					GameObject FINISH_POINT_NEW = Instantiate(FINISH);
					FINISH_POS = GameObject.Find("PAS_POS");
					FINISH_POS.transform.localPosition = new Vector3(4330.42f, 11.38f, 370.88f);
					FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -2.66f);
					distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
					DIST_ = (int)distance / 98;
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						DIST.text = DIST_ + " Км";
					} else
					{
						DIST.text = DIST_ + " Km";
					}
					MONEY_ = (int)distance * 2;
				}

				if (DESTANATION_RND_2 == 4)
				{
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						KUDA.text = "Метеостанция";
					} else
					{
						KUDA.text = "Weather station";
					}
					GameObject FINISH_POINT_NEW = Instantiate(FINISH);
					FINISH_POS = GameObject.Find("PAS_POS");
					FINISH_POS.transform.localPosition = new Vector3(5659.98f, -7.2f, 1868.7f);
					FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -1.525f);
					distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
					DIST_ = (int)distance / 98;
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						DIST.text = DIST_ + " Км";
					} else
					{
						DIST.text = DIST_ + " Km";
					}
					MONEY_ = (int)distance * 2;
				}

				if (DESTANATION_RND_2 == 5)
				{
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						KUDA.text = "Фабрика";
					} else
					{
						KUDA.text = "Factory";
					}
					GameObject FINISH_POINT_NEW = Instantiate(FINISH);
					FINISH_POS = GameObject.Find("PAS_POS");
					FINISH_POS.transform.localPosition = new Vector3(5676.09f, 8.25f, 878.78f);
					FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -88.853f);
					distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
					DIST_ = (int)distance / 98;
					if (GAME.LANGUAGE == "RUSSIAN")
					{
						DIST.text = DIST_ + " Км";
					} else
					{
						DIST.text = DIST_ + " Km";
					}
					MONEY_ = (int)distance * 2;
				}

			}
			// Regular-map destinations repeat the same steps as the snow branches: label, finish
			// copy, PAS_POS placement, kilometres at 98 units each and base fare at two per unit.
			if (DESTANATION_RND == 1)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "с.Нижнегорское";
				} else
				{
					KUDA.text = "v.Nizhnegorskoye";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-212.7f, -9f, -903.1f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -51f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}
			if (DESTANATION_RND == 2)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "г. Южный";
				} else
				{
					KUDA.text = "South City";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(215f, -22f, 743f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 180f, -89f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}
			if (DESTANATION_RND == 3)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "г. Озерск";
				} else
				{
					KUDA.text = "Ozyorsk City";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(183.6f, -28.8f, 123.2f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 180f, -10.6f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 4)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Месторождение \"Северное\"";
				} else
				{
					KUDA.text = "North oilfield";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-995f, -14.1f, 336.2f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 180f, -90.6f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 5)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Морской порт";
				} else
				{
					KUDA.text = "Sea port";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(1060.6f, -57f, -1414f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 180f, -90.6f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 6)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Медвежья гора";
				} else
				{
					KUDA.text = "Bear mountain";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-937f, 94.6f, -1054f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 180f, -90.6f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 7)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Военная база \"Заря\"";
				} else
				{
					KUDA.text = "Military base";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-1218f, -16.5f, 899.5f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 90f, -90.6f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 8)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "д. Лесная роща";
				} else
				{
					KUDA.text = "v. Forest grove";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-1019f, -15.2f, -161.8f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 90f, -78.5f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 9)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Карьер \"Дружба\"";
				} else
				{
					KUDA.text = "Career";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(924.7f, -32f, 753f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 180f, -32.9f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 10)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "с. Каменное";
				} else
				{
					KUDA.text = "v. Stone";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(777.6f, -48.7f, -280f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 180f, -86f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 11)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Южный пляж";
				} else
				{
					KUDA.text = "South beach";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-1365f, -58.6f, -1600f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -180f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 12)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Восточный пляж";
				} else
				{
					KUDA.text = "East beach";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-10.9f, -51f, 477f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 90f, -180.5f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 13)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Южный Леспромхоз";
				} else
				{
					KUDA.text = "South Sawmill";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(-576.6f, -8f, 429.5f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -170.8f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			if (DESTANATION_RND == 14)
			{
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					KUDA.text = "Восточный Леспромхоз";
				} else
				{
					KUDA.text = "East Sawmill";
				}
				GameObject FINISH_POINT_NEW = Instantiate(FINISH);
				FINISH_POS = GameObject.Find("PAS_POS");
				FINISH_POS.transform.localPosition = new Vector3(506f, -27f, -268.5f);
				FINISH_POS.transform.rotation = Quaternion.Euler(90f, 0f, -179f);
				distance = Vector3.Distance(player.gameObject.transform.position, FINISH_POS.transform.position);
				DIST_ = (int)distance / 98;
				if (GAME.LANGUAGE == "RUSSIAN")
				{
					DIST.text = DIST_ + " Км";
				} else
				{
					DIST.text = DIST_ + " Km";
				}
				MONEY_ = (int)distance * 2;
			}

			// Integer Random.Range(3, 5) returns 3 or 4, so with TIME_RND 40 and a multiplier of 3
			// a base of 9800 becomes 9920.
			MONEY_ = MONEY_ + TIME_RND * Random.Range(3, 5);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				MONEY.text = MONEY_ + " Руб";
			} else
			{
				MONEY.text = MONEY_ + " Rub";
			}
			// Locks this offer's figures until the next STOP_ENGINE; ACCEPT later copies MONEY_
			// from here.
			GENERATE_INFO = true;
		}

		

	}
	/// <summary>
	/// Closes the failure panel and deletes every object tagged CABIN_MAN or FINISH_PASSENGER,
	/// removing the passenger and finish objects that are left after a failed ride.
	/// </summary>
	public void FALIED_OK()
	{
		AudioSource.PlayClipAtPoint(DOOR_SND, Camera.main.transform.position);
		UI_FALIED.SetActive(false);
		GAME.BLUR_UI = false;
		GameObject[] removeObjects_ = GameObject.FindGameObjectsWithTag("CABIN_MAN");
		for (int i = 0; i < removeObjects_.Length; i++)
		{
			Destroy(removeObjects_[i]);
		}
		GameObject[] removeObjects_2 = GameObject.FindGameObjectsWithTag("FINISH_PASSENGER");
		for (int i = 0; i < removeObjects_2.Length; i++)
		{
			Destroy(removeObjects_2[i]);
		}
	}
	/// <summary>
	/// Drops the current offer or ride: hides the brake button and canvas, clears PASSENGER_PICKUP,
	/// deletes objects tagged FINISH_PASSENGER, releases the handbrake and saves.
	/// </summary>
	public void OTMENA()
	{
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);
		PASSENGER_PICKUP = false;
		// Start is the only place here that sets this back to 0.
		PASSENGER_CANCEL = 1;

		GameObject[] removeObjects_ = GameObject.FindGameObjectsWithTag("FINISH_PASSENGER");
		for (int i = 0; i < removeObjects_.Length; i++)
		{
			Destroy(removeObjects_[i]);
		}

		// V_PASSENGER and GENERATE_INFO are left unchanged, so no new destination is generated
		// until STOP_ENGINE runs again.
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive(true);
		PASSENGER_UI.SetActive(false);
	}
	/// <summary>
	/// Starts the ride with the offer Update generated: comfort is reset to full, the fare is
	/// handed on, a passenger model is spawned and the car is released.
	/// </summary>
	public void ACCEPT()
	{
		PASSENGER_DAMAGED = false;
		// The fare comes from MONEY_, so this depends on the generation pass having run after
		// STOP_ENGINE; otherwise an older fare would be copied.
		PASSENGER_COMPLETE.MONEY = MONEY_;
		PASSENGER_STATUS = 1f;
		PASSENGER_PICKUP = true;
		AudioSource.PlayClipAtPoint(DOOR_SND, Camera.main.transform.position);

		// Passing false to SetParent keeps the prefab's local position, rotation and scale
		// relative to PARENT instead of keeping its world placement.
		GameObject go = Instantiate(MAN_[MAN_ID]);
		go.gameObject.transform.SetParent(PARENT, false);

		// Only the handbrake is released here; engineRunning is not changed, and ENGINE_RUN is
		// shown again.
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive(true);
		PASSENGER_UI.SetActive(false);
	}
	/// <summary>
	/// Closes the finish panel after a completed ride, switches the engine off, deletes every
	/// object tagged CABIN_MAN and saves.
	/// </summary>
	public void OK()
	{
		// Achievement progress is reported only for a signed-in local user, and the empty callback
		// ignores whether the report succeeded.
		if (Social.localUser.authenticated)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, success =>
		   {
		   });
		}

		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);
		ENGINE_RUN.SetActive(true);
		// Lowers GAME.RESPECT by one and sets SHOW_RESPECT so other code can show it.
		GAME.RESPECT--;
		GAME.SHOW_RESPECT = true;
		PASSENGER_PICKUP = false;
		AudioSource.PlayClipAtPoint(DOOR_SND, Camera.main.transform.position);
		UI_FINISH.SetActive(false);
		GAME.BLUR_UI = false;

		GameObject[] removeObjects_ = GameObject.FindGameObjectsWithTag("CABIN_MAN");
		for (int i = 0; i < removeObjects_.Length; i++)
		{
			Destroy(removeObjects_[i]);
		}
		GAME.SAVE_GAME = true;

		// Builds without PREMIUM_VERSION try the Appodeal ad type given as 128 first and fall back
		// to type 3 if that one cannot be shown.
		if (!MENU_MANAGER.PREMIUM_VERSION)
		{
			if (AppodealAds.Unity.Api.Appodeal.canShow(128))
				AppodealAds.Unity.Api.Appodeal.show(128);
			else
				AppodealAds.Unity.Api.Appodeal.show(3);
		}
	}




	/// <summary>
	/// Opens a new offer: the offer panel is shown, the car is held, and the next Update fills in
	/// destination, distance and fare.
	/// </summary>
	public void STOP_ENGINE()
	{
		// Clearing this flag together with setting V_PASSENGER to 1 below is what lets the next
		// Update generate a new destination.
		GENERATE_INFO = false;
		PASSENGER_STATUS = 1f;
		PASSENGER_UI.SetActive(true);
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive(false);
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);

		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		// The handbrake stays on until ACCEPT or OTMENA sets handbrakeInput back to 0.
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
		V_PASSENGER = 1;

		// The greeting depends on the in-game hour: 7 to 11 morning, 12 to 18 day, 19 to 23
		// evening and 0 to 6 night; for example hour 12 gives the day text, and an hour outside 0
		// to 23 leaves the earlier text in place.
		if (GAME.LANGUAGE == "RUSSIAN")
		{
			if ((TOD_Time.GAME_HOUR > 6) & (TOD_Time.GAME_HOUR < 12))
			{
				Welcome_text.text = "Доброе утро! Мне нужно добраться до места назначения, оплату гарантирую!";
			}
			if ((TOD_Time.GAME_HOUR > 11) & (TOD_Time.GAME_HOUR < 19))
			{
				Welcome_text.text = "Добрый день! Мне нужно добраться до места назначения, оплату гарантирую!";
			}
			if ((TOD_Time.GAME_HOUR > 18) & (TOD_Time.GAME_HOUR < 24))
			{
				Welcome_text.text = "Добрый вечер! Мне нужно добраться до места назначения, оплату гарантирую!";
			}
			// The ranges do not overlap, so at most one greeting is written.
			if ((TOD_Time.GAME_HOUR >= 0) & (TOD_Time.GAME_HOUR < 7))
			{
				Welcome_text.text = "Доброй ночи! Мне нужно добраться до места назначения, оплату гарантирую!";
			}	
		} else
		{
			if ((TOD_Time.GAME_HOUR > 6) & (TOD_Time.GAME_HOUR < 12))
			{
				Welcome_text.text = "Good morning! I need to get to the destination, I guarantee payment!";
			}
			if ((TOD_Time.GAME_HOUR > 11) & (TOD_Time.GAME_HOUR < 19))
			{
				Welcome_text.text = "Good day! I need to get to the destination, I guarantee payment!";
			}
			if ((TOD_Time.GAME_HOUR > 18) & (TOD_Time.GAME_HOUR < 24))
			{
				Welcome_text.text = "Good evening! I need to get to the destination, I guarantee payment!";
			}
			if ((TOD_Time.GAME_HOUR >= 0) & (TOD_Time.GAME_HOUR < 7))
			{
				Welcome_text.text = "Good night! I need to get to the destination, I guarantee payment!";
			}
		}
		    // Sets the shared camera selector in RCC_Camera to 1 when the offer opens.
		    RCC_Camera.CHANGE_CAM = 1;
	}
}
