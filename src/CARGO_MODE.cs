/*
 * Runs one cargo delivery from pickup to drop-off or failure, driven by static fields that other
 * scripts set and read. When PICKUP_GRUZ becomes 1, Update spawns the prefab chosen by
 * CARGO_CATERGORY and CARGO_ID, sets up the HUD, adds weight to the PLAYER rigidbody and calls
 * SET_WAYPOINT to place a finish marker for the place in GRUZ_KUDA, then moves PICKUP_GRUZ to 2.
 * While GAME.CARGO_MODE is 1, Update counts TIME down, shows a hurry banner once and watches
 * CARGO_PERCENT. At 0 it plays a slow-motion failure, sets PICKUP_GRUZ to -1 so the next frame
 * tears the cargo down, and opens a failure panel. The two public close methods undo the failure
 * effects and set the flags that follow a failure.
 */
using UnityEngine; 
using UnityEngine.UI;

/// <summary>
/// Most state is static, so if more than one instance ran, each would react to the same PICKUP_GRUZ
/// value and spawn its own cargo.
/// </summary>
public class CARGO_MODE : MonoBehaviour
{
    public CC_HueSaturationValue cc_saturation;
  
     public GameObject HURRYUP_UI_MAFIA;
    public GameObject HURRYUP_UI;
    
    /// <summary>
    /// Written only on the snow map at pickup, mapping the category to a zero-based index (1→0,
    /// 2→1, 3→2, 4→3, 5→4, 6→5, 7→6, 9→7); categories 8, 10 and 11 leave it unchanged.
    /// </summary>
    public static int CURRENT_CATEGORY_SELECT;
    /// <summary>
    /// Limits the hurry banner to one showing per delivery; cleared both at pickup and at teardown.
    /// </summary>
    private bool hurry_msg;
  
    public Material TANKER_TEX1;
    public Material TANKER_TEX2;
    public Material TANKER_TEX3;
    public Material TANKER_TEX4;
    public  GameObject STRELKA_;
    public GameObject STRELKA;
    public GameObject STRELKA_2;
    public GameObject TANKER;
    public GameObject SHORT_KUZOV;
    public GameObject PLAYER;
    public GameObject[] CARGOS;
    public GameObject[] CARGOS2;public GameObject[] CARGOS3;
    public GameObject[] CARGOS4;public GameObject[] CARGOS5;
    public GameObject[] CARGOS6;public GameObject[] CARGOS7;
    public GameObject[] CARGOS8;public GameObject[] CARGOS9;
    public GameObject[] CARGOS10;
    public GameObject MAFIA_CARGO;
    public GameObject FINISH;
    /// <summary>
    /// Set by SET_WAYPOINT to whatever object named BASE_POS that Find returns right after a finish
    /// prefab is instantiated; the MAFIA fields below hold the same for category 11.
    /// </summary>
    private GameObject FINISH_POS;
    public GameObject FINISH_MAFIA;
    private GameObject FINISH_POS_MAFIA;
     private GameObject FINISH_POS_MAFIA_CAR;
    public Transform PARENT;
   public  GameObject UI_DANGER;
    public GameObject UI_DANGER2;
    public GameObject UI_SPEED;
    public GameObject UI_WEIGHT;
    public GameObject UI_XRUPK;
    public GameObject UI_KUZOV;
    public GameObject UI_CARGO_TEXT;
    public GameObject CARGO_PANEL;
    public GameObject TIME_UI;
    public GameObject DEST_UI;
    public GameObject NAME_UI;
    public GameObject ENGINE_RUN;
    public static string GRUZ_NAME;
    public static string GRUZ_KUDA;public static string GRUZ_OTKUDA;
    public static int CARGO_ID;
    /// <summary>
    /// Countdown in whole units, shown as TIME followed by ":00". The tick in Update lowers it and
    /// lets it go negative, at which point the label turns red.
    /// </summary>
    public static int TIME;
    /// <summary>
    /// Counts ticks since pickup, where it is reset to 0. The hurry banner waits until it exceeds
    /// 1, so the banner cannot appear on the first tick.
    /// </summary>
    public static int TIME_ROAD;
    public static int MAX_TIME;
    public static int PROBEG;
    public static int ROAD_FUEL;
    /// <summary>
    /// Accumulates toward 1. Each time it is past 1 at the every-100th-frame check, one tick lowers
    /// TIME and raises TIME_ROAD.
    /// </summary>
    private float timer;
    public static int MASSA;
    public static int XRUPKOST;
    public static int MONEY;
    /// <summary>
    /// Pickup state read every frame. A value of 1 runs cargo setup and becomes 2, and -1 runs
    /// teardown and becomes -2. Update does nothing for 2 or -2, and the failure sequence writes
    /// -1.
    /// </summary>
    public static int PICKUP_GRUZ;
    public static int KUZOV;  
    /// <summary>
    /// Selects the MAFIA variants of the hurry banner and failure panel, and keeps the STRELKA
    /// objects off at pickup. It is cleared at pickup for any category other than 11, and after the
    /// MAFIA failure panel opens.
    /// </summary>
    public static bool MAFIA_CARGO_;
    public static int CARGO_BONUS_SPEED;
    public static int CARGO_BONUS_HEIGHT;public static int CARGO_BONUS_DANGER;
    public static int CARGO_BONUS_XRUPK;
    /// <summary>
    /// Set to 100 at pickup and shown as a percentage. Reaching exactly 0 while CARGO_MODE is 1
    /// starts the failure sequence; nothing in this class lowers it.
    /// </summary>
    public static int CARGO_PERCENT;
    public static int CARGO_CATERGORY;
    
    /// <summary>
    /// Vertical local position of UI_KUZOV during its slide-in. It starts at 1150 and moves down
    /// while the panel is above 962.
    /// </summary>
    private float y_kuzov;
    
    public GameObject CARGO_FALIED_UI;
    public GameObject CARGO_FALIED_UI_MAFIA;
    
    public Image BRAKE_BUTTON;
    
    public GameObject UI_CANVAS;
 
      /// <summary>
      /// Progress through the failure slow motion, advanced at twice scaled time: past 0.3 the
      /// sound plays, and past 1 the failure is committed.
      /// </summary>
      private float falied_timer;
    /// <summary>
    /// Makes the failure clip play only once per failure; the close methods reset it.
    /// </summary>
    private bool falied_sound;
    public AudioClip FALIED_SND;
    /// <summary>
    /// Sets the pickup state to 0, a value Update takes no action on, and parks UI_KUZOV at 1150 so
    /// the first pickup slides it in from the top.
    /// </summary>
    void Start()
    {
        timer = 0;
        PICKUP_GRUZ = 0;
        y_kuzov = 1150;
        UI_KUZOV.transform.localPosition = new Vector3(197.46f, y_kuzov, -772f);
    }
 
    /// <summary>
    /// Places a finish marker for the place named in GRUZ_KUDA, matching either of two spellings
    /// per place; if nothing matches, no marker is created. Each branch instantiates a prefab and
    /// then looks up BASE_POS by name. If no active BASE_POS exists, Find returns null and the next
    /// line throws. The ifs are independent, but their strings are distinct within each map, so at
    /// most one fires per call.
    /// </summary>
    public void SET_WAYPOINT()
    {
        // The snow map has its own six places with no category 11 or category 4 alternatives, so a
        // category 11 job there still gets the ordinary FINISH marker.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
        {
            if (GRUZ_KUDA == "с. Приморское" || GRUZ_KUDA == "Seaside village")
            {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(3940.27f, -26.45f, 1884.81f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90,90,0);
            }
             // Uses the same Russian name as the port on the other map, but the English spelling
             // here is Seaport rather than Sea port; the map flag keeps the two apart.
             if (GRUZ_KUDA == "Морской порт" || GRUZ_KUDA == "Seaport")
            {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(3892.52f, -31.01f, 177.74f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90,90,0);
            }
            if (GRUZ_KUDA == "с. Северное" || GRUZ_KUDA == "Northern village")
            {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(5546.2f, 7.66f, 195.57f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0);
            }
             if (GRUZ_KUDA == "Месторождение \"Русское\"" || GRUZ_KUDA == "OilField \" Russian\"")
            {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(4298.41f, 11.32f, 400.05f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0);
            }
               if (GRUZ_KUDA == "Метеостанция" || GRUZ_KUDA == "Weather station")
            {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(5649.1f, -7.17f, 1904.58f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0);
            }
            
              if (GRUZ_KUDA == "Фабрика" || GRUZ_KUDA == "Factory")
            {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(5599.2f, 8.02f, 766.91f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 180, 86.271f);
            }
        }
        else
        {
            if (GRUZ_KUDA == "с.Нижнегорское" || GRUZ_KUDA == "v. Nizhnegorskoye")
            {
                // Category 11 uses FINISH_MAFIA and also moves the object named CAR_MAFIA next to
                // it; every other category gets the plain FINISH marker.
                if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-310, -10.5f, -813);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0f, 92.2f);
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-215.36f, -11.04f, -952.4f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 0f, 50.8f);
                     // CAR_MAFIA is looked up by name after FINISH_MAFIA is created. For this
                     // place only its position is set, while the other places also set its
                     // rotation.
                     FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-209.4f, -10.2f, -944.4f);
                }
            }
       
             if (GRUZ_KUDA == "г. Южный" || GRUZ_KUDA == "South city")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(199, -22, 876.5f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 90f);
                // For category 4 with CARGO_ID 3, 5 or 6, the marker is moved to a second spot
                // after the first placement, and this later assignment is the one that stays.
                if (CARGO_CATERGORY == 4)
                {
                    if (CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                    {
                        FINISH_POS.transform.localPosition = new Vector3(302.7f, -22, 821.5f);
                        FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -88.7f);
                    }
                }
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(318.2f, -22, 897.1f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 0f, 89.2f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(322.6f, -21f, 897.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 106.3f, 0f);
                }
            }
            if (GRUZ_KUDA == "г. Озерск" || GRUZ_KUDA == "Ozersk city")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                // Random.Range with int bounds returns 0 or 1, which splits evenly between the two
                // spots below.
                int variant = Random.Range(0, 2);
                if (variant == 0)
                {
                    FINISH_POS.transform.localPosition = new Vector3(-82f, -28.7f, -65.1f);
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0f, -1.8f);
                }
                else
                {
                    FINISH_POS.transform.localPosition = new Vector3(193f, -28.7f, 216.1f);
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0f, -91.7f);
                }
                // A category 4 job with CARGO_ID 3, 5 or 6 overwrites whichever random spot was
                // picked above.
                if (CARGO_CATERGORY == 4)
                {
                    if (CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                    {
                        FINISH_POS.transform.localPosition = new Vector3(159, -28.7f, -34f);
                        FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -86.4f);
                    }
                }
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(83.1f, -28.7f, 131.5f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 90, 89.2f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                     FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(87.44f, -27.7f, 128.32f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, -170.6f, 0f);
                    
                    
                }
            }
             if (GRUZ_KUDA == "Месторождение \"Северное\"" || GRUZ_KUDA == "North oilfield")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-948.8f, -14f, 384);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 90, -2.31f);
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-928.6f, -13.45f, 208f);
                  FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 173.3f);  
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-928.5f, -12.6f, 213f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 13.6f, 0f);
                }
            }
             if (GRUZ_KUDA == "Морской порт" || GRUZ_KUDA == "Sea port")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(1153, -57, -1450.8f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0f, 0f);
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(1090.4f, -57.17f, -1503.44f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180f, 180.2f);
                FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(1074.3f, -56.1f, -1408.2f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 100, 0f);
                }
            }
             if (GRUZ_KUDA == "Медвежья гора" || GRUZ_KUDA == "Bear mountain")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-922, 94.5f, -999.6f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -0.3f);
                if (CARGO_CATERGORY == 4)
                {
                    if (CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                    {
                        FINISH_POS.transform.localPosition = new Vector3(-660, -40.2f, -1186.5f);
                        FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -200f);
                    }
                }
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-1197.37f, -21.56f, -881.94f);
                     FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180f, 359.7f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-1188.25f, -20.5f, -881.4f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 156.1f, 0f);
                }
            }
            if (GRUZ_KUDA == "Военная база \"Заря\"" || GRUZ_KUDA == "Military base")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-1229.5f, -16.5f, 930.5f);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -0.3f);
                }
                else
                {
                     GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-1160.8f, -16.5f, 938.46f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180f, 273.1f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-1154.65f, -15.5f, 937.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 53.6f, 0f);
                }
            }
               if (GRUZ_KUDA == "д. Лесная роща" || GRUZ_KUDA == "v. Forest grove")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-927.5f, -15, -324);
                FINISH_POS.transform.rotation = Quaternion.Euler(90,180, -57);
                 if (CARGO_CATERGORY == 4)
                {
                    if (CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                    {
                        FINISH_POS.transform.localPosition = new Vector3(-1111.4f, 10.45f, -433.5f);
                        FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -359f);
                    }
                }
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-922.6f, -15.1f, -329.6f);
                     FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180f, 303.7f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-926.9f, -14.17f, -333.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 233.1f, 0f);
                    
                    
                }
            }
                 if (GRUZ_KUDA == "Карьер \"Дружба\"" || GRUZ_KUDA == "Career")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(941f, -31.8f, 904);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -88);
                if (CARGO_CATERGORY == 4)
                {
                    if (CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                    {
                        FINISH_POS.transform.localPosition = new Vector3(794.4f, -18.6f, 546.5f);
                        FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -359f);
                    }
                }
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                    FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(443f, -22.6f, 1022.7f);
                     FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180f, 281.8f);
              FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(436.8f, -21.6f, 1027.9f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 327.9f, 0f);
                }
            }
                if (GRUZ_KUDA == "с. Каменное" || GRUZ_KUDA == "v. Stone")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(868f, -49.7f, -417);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 180, 172.6f);
                }
                else
                {
                    GameObject finish = Instantiate(FINISH_MAFIA);
                FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(860.7f, -50.3f, -302.3f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 358f);
                     FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(860.6f, -48.6f, -312.6f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 197.7f, 0f);
                }
            }
            if (GRUZ_KUDA == "Леспромхоз \"Южный\"" || GRUZ_KUDA == "South Sawmill")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-525f, -8.5f, 314);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0.6f);
                }
                else
                {
                GameObject finish = Instantiate(FINISH_MAFIA);
                FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-641.9f, -8.4f, 514.9f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 273f);
                     FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-647.7f, -7.9f, 515.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 275f, 0f);
                }
            }
             if (GRUZ_KUDA == "Леспромхоз \"Восточный\"" || GRUZ_KUDA == "East Sawmill")
            {
                 if (CARGO_CATERGORY != 11)
                {
                GameObject finish = Instantiate(FINISH);
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(495.6f, -27.4f, -200);
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0.6f);
                }
                else
                {
                 GameObject finish = Instantiate(FINISH_MAFIA);
                FINISH_POS_MAFIA= GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(422.38f, -27.19f, -209.58f);
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 187.8f);
                     FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(422f, -26.3f, -204.7f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0f, 362.1f, 0f);
                }
            }
        }
        }

    // Update is called once per frame
    void Update()
    {
   
         
        // Teardown, run once: it resets everything for a state with no cargo and then parks
        // PICKUP_GRUZ at -2, so the block does not repeat on the next frame.
        if (PICKUP_GRUZ == -1)
        { 
            STRELKA_.SetActive(false);
            STRELKA.SetActive(false);
            STRELKA_2.SetActive(false);
            UI_DANGER2.SetActive(false);
            hurry_msg = false;
            // Sets the mass back to the fixed 6000, rather than subtracting the MASSA * 500 added
            // at pickup.
            PLAYER.GetComponent<Rigidbody>().mass = 6000;
            UI_KUZOV.SetActive(false);
            y_kuzov = 1150;
            UI_KUZOV.transform.localPosition = new Vector3(197.46f, y_kuzov, -772f);
            UI_CARGO_TEXT.SetActive(false);
           // Removes every object in the scene tagged GRUZ.
           GameObject[] cargo = GameObject.FindGameObjectsWithTag("GRUZ");
            foreach (GameObject piece in cargo)
            {
                Destroy(piece);
            }
            PICKUP_GRUZ = -2;
            Resources.UnloadUnusedAssets();
        }
        

        // Setup, run once per pickup. It resets the trip counters, shows the HUD items for the
        // job's flags, spawns the cargo, places the finish and moves the state to 2 so the block
        // does not run again.
        if (PICKUP_GRUZ == 1)
        {
         
            // The STRELKA objects are turned on only when no mission is running and MAFIA_CARGO_
            // is false. The flag is read here, before the category check near the end of this
            // block clears it for categories other than 11.
            if (!MISSION_MANAGER.IN_MISSION&!MAFIA_CARGO_)
            {
                STRELKA_2.SetActive(true);
                STRELKA.SetActive(true);
                STRELKA_.SetActive(true);
            }
            // Clears CARGO_CONTROL.DAMAGED for the new load.
            CARGO_CONTROL.DAMAGED = false;
            hurry_msg = false;
            // All four flag indicators are hidden first and then shown one by one below, so an
            // indicator from the previous job does not linger.
            UI_SPEED.SetActive(false);
            UI_DANGER.SetActive(false);
            UI_WEIGHT.SetActive(false);
            UI_XRUPK.SetActive(false);
            PROBEG = 0;
            CARGO_PERCENT = 100;
            TIME_ROAD = 0;
            ROAD_FUEL = 0;

            if (CARGO_BONUS_SPEED == 1)
            {
                UI_SPEED.SetActive(true);
                // Speed jobs get half the time by integer division: 30 becomes 15, and 15 would
                // become 7.
                TIME /= 2;
            }

            if (CARGO_BONUS_HEIGHT == 1)
            {
                UI_WEIGHT.SetActive(true);
            }

            if (CARGO_BONUS_DANGER == 1)
            {
                UI_DANGER.SetActive(true);
                // UI_DANGER2 appears only for a category 4 load carried with KUZOV 1. It is hidden
                // again at teardown, during failure and in both close methods.
                if (KUZOV == 1& CARGO_CATERGORY == 4)
                {
                    UI_DANGER2.SetActive(true);
                }
            }

            if (CARGO_BONUS_XRUPK == 1)
            {
                UI_XRUPK.SetActive(true);
            }
            else
            {
                UI_XRUPK.SetActive(false);
            }

            // The label uses TIME after any halving, so the HUD starts from the value the
            // countdown will actually use.
            TIME_UI.GetComponent<Text>().text = TIME + ":00";
            DEST_UI.GetComponent<Text>().text = GRUZ_KUDA;
            NAME_UI.GetComponent<Text>().text = GRUZ_NAME;

            UI_KUZOV.SetActive(true);
            UI_CARGO_TEXT.SetActive(true);
            UI_CARGO_TEXT.GetComponent<Text>().text = CARGO_PERCENT + "%";

            // Categories 1 to 10 each index their own prefab array with CARGO_ID, so CARGO_ID must
            // be within that array's length or the array access throws. SetParent with false keeps
            // the prefab's local transform, which places it relative to PARENT.
            if (CARGO_CATERGORY == 1)
            {
                GameObject cargo = Instantiate(CARGOS[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
                if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
                {
                    CURRENT_CATEGORY_SELECT = 0;
                }
            }

            if (CARGO_CATERGORY == 2)
            {
                GameObject cargo = Instantiate(CARGOS2[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
                if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
                {
                    CURRENT_CATEGORY_SELECT = 1;
                }
            }

            if (CARGO_CATERGORY == 3)
            {
                GameObject cargo = Instantiate(CARGOS3[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
                if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
                {
                    CURRENT_CATEGORY_SELECT = 2;
                }
            }

            // Category 4 is split. The snow-map index is set regardless of KUZOV, but the CARGOS4
            // prefab is spawned only when KUZOV is not 3; with KUZOV 3, TANKER is recoloured below
            // instead.
            if (CARGO_CATERGORY == 4 & MAP_CHANGER.CURRENT_MAP_SNOW == true)
            {
                CURRENT_CATEGORY_SELECT = 3;
            }
            if (CARGO_CATERGORY == 4 & KUZOV != 3)
            {
                GameObject cargo = Instantiate(CARGOS4[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
            }

            if (CARGO_CATERGORY == 5)
            {
                GameObject cargo = Instantiate(CARGOS5[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
                if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
                {
                    CURRENT_CATEGORY_SELECT = 4;
                }
            }

            if (CARGO_CATERGORY == 6)
            {
                GameObject cargo = Instantiate(CARGOS6[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
                if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
                {
                    CURRENT_CATEGORY_SELECT = 5;
                }
            }

            if (CARGO_CATERGORY == 7)
            {
                GameObject cargo = Instantiate(CARGOS7[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
                if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
                {
                    CURRENT_CATEGORY_SELECT = 6;
                }
            }

            if (CARGO_CATERGORY == 8)
            {
                GameObject cargo = Instantiate(CARGOS8[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
            }

            if (CARGO_CATERGORY == 9)
            {
                GameObject cargo = Instantiate(CARGOS9[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
                if (MAP_CHANGER.CURRENT_MAP_SNOW == true)
                {
                    CURRENT_CATEGORY_SELECT = 7;
                }
            }

            if (CARGO_CATERGORY == 10)
            {
                GameObject cargo = Instantiate(CARGOS10[CARGO_ID]);
                cargo.gameObject.transform.SetParent(PARENT, false);
            }
            // Category 11 ignores CARGO_ID and spawns the single MAFIA_CARGO prefab.
            if (CARGO_CATERGORY == 11)
            {
                GameObject cargo = Instantiate(MAFIA_CARGO);
                cargo.gameObject.transform.SetParent(PARENT, false);
            }
            // With KUZOV 3, the TANKER material follows CARGO_ID: 3, 5, 6 and 7 select TANKER_TEX1
            // to TANKER_TEX4. Any other ID leaves the current material in place.
            if (KUZOV == 3)
            {
                if(CARGO_ID==3){ TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX1;}
                if(CARGO_ID==5){ TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX2;}
                if(CARGO_ID==6){ TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX3;}
                if(CARGO_ID==7){ TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX4;}
            }
            // Runs after the category and CARGO_ID are settled, since SET_WAYPOINT reads both for
            // its category 11 and category 4 alternatives.
            SET_WAYPOINT();
            // Adds 500 per unit of MASSA to the current mass. For example, with MASSA 8 a mass of
            // 6000 becomes 10000.
            PLAYER.GetComponent<Rigidbody>().mass = PLAYER.GetComponent<Rigidbody>().mass + MASSA * 500;
            PICKUP_GRUZ = 2;
            // Destroys every object tagged ITEM in the scene when a load is taken.
            GameObject[] items = GameObject.FindGameObjectsWithTag("ITEM");
            foreach (GameObject item in items)
            {
                Destroy(item);
            }
            
             // For category 11, the objects tagged MAFIA are destroyed and the flag is left as it
             // was; every other category clears the flag.
             if (CARGO_CATERGORY != 11)
                {
            MAFIA_CARGO_ = false;
                }
                else
                {
                    GameObject[] mafia = GameObject.FindGameObjectsWithTag("MAFIA");
            foreach (GameObject marker in mafia)
            {
                Destroy(marker);
            }
                }
        }
     

        // Checked every frame outside the CARGO_MODE block. While the ordinary failure panel is
        // open, the handbrake is held at 1 and the engine kept off, even after CARGO_MODE has
        // dropped to 0.
        if (CARGO_FALIED_UI.activeInHierarchy)
        {
            PLAYER.GetComponent<RCC_CarControllerV3>().handbrakeInput= 1;
            PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        }

        if (GAME.CARGO_MODE == 1)
        {
            // Slides UI_KUZOV down by 30 units per scaled second until it is at or below 962. From
            // 1150 that is 188 units, about 6.3 seconds at normal time scale. The position is
            // written before y_kuzov is lowered, so the panel always shows the previous frame's
            // value.
            if (UI_KUZOV.transform.localPosition.y > 962)
            {
                UI_KUZOV.transform.localPosition = new Vector3(197.46f, y_kuzov, -772f);
                y_kuzov -= Time.deltaTime * 30;
            }
            // Failure sequence. It is entered on every frame while CARGO_PERCENT is 0 and
            // CARGO_MODE is 1, so each step repeats until falied_timer passes 1 and CARGO_MODE is
            // set to 0.
            if (CARGO_PERCENT == 0)
            {
                STRELKA.SetActive(false);
                STRELKA_2.SetActive(false);
                STRELKA_.SetActive(false);
                // Slows the game to a fifth of normal speed. Since falied_timer grows with scaled
                // deltaTime, it gains about 0.4 per real second, so the sound comes after roughly
                // 0.75 real seconds and the final step after roughly 2.5.
                Time.timeScale = 0.2f;
               
                if (!falied_sound&falied_timer>0.3f)
                {
                    falied_sound = true;
                    AudioSource.PlayClipAtPoint(FALIED_SND, Camera.main.transform.position);
                }        
               
                // The cc_saturation effect stays on until a close method disables it.
                cc_saturation.enabled = true;
                falied_timer+=Time.deltaTime*2;
                if (falied_timer > 1)
                {
                    // Time is nearly frozen rather than stopped. Teardown is requested through
                    // PICKUP_GRUZ -1, so the next Update clears the cargo and the HUD items.
                    Time.timeScale=0.0001f;
                UI_DANGER2.SetActive(false);
                PLAYER.GetComponent<Rigidbody>().mass = 6000;
                GAME.BLUR_UI = true;
               PICKUP_GRUZ = -1;
               GAME.CARGO_MODE = 0;
               // Destroys all objects tagged FINISH_CARGO, so no finish marker remains after a
               // failure.
               GameObject[] finish = GameObject.FindGameObjectsWithTag("FINISH_CARGO");
               foreach (GameObject marker in finish)
                {
                    Destroy(marker);
                }
                // The smuggling flag picks which failure screen appears and is cleared once that
                // screen has read it, so the next delivery starts as normal.
                if (MAFIA_CARGO_ == true)
                {
                    CARGO_FALIED_UI_MAFIA.SetActive(true);
                    MAFIA_CARGO_ = false;
                }
                else
                {
                    CARGO_FALIED_UI.SetActive(true);
                }
                PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                // Hides the BRAKE_BUTTON image and the whole UI_CANVAS while the failure panel is
                // shown.
                BRAKE_BUTTON.GetComponent<Image>().enabled = false;
                UI_CANVAS.SetActive(false);
                    // Reset here as well as in the close methods. Because CARGO_MODE is now 0, the
                    // sequence will not run again until CARGO_MODE is 1 again.
                    falied_timer=0;
                }
                
            }

            // While TOD_Time.SET_HOUR is 1, the timer gains ten times scaled deltaTime on every
            // frame, which speeds the countdown up sharply.
            if (TOD_Time.SET_HOUR == 1)//timer day,night
            {
                timer += Time.deltaTime * 10f;
            }
            // The tick is checked only on every 100th frame, so at most one tick happens per 100
            // frames. At 60 fps without the SET_HOUR boost, the timer gains about 0.0167 per check
            // and needs about 60 checks, so TIME drops by 1 roughly every 6000 frames (about 100
            // s). With the boost, the timer is already past 1 at each check, giving one tick per
            // 100 frames (about 1.7 s).
            if (Time.frameCount % 100 == 0)//detection
            {
                timer += Time.deltaTime * 1f;
                // Resets to 0, dropping any overshoot above 1.
                if (timer > 1)//time + -
                {
                    timer = 0;
                    TIME_ROAD++;
                    TIME--;
                }

     
             // Speed jobs warn below 5 and other jobs below 4. Each warning comes only after two
             // ticks and only once per delivery. For example, a speed job given 30 starts at 15
             // and warns when TIME reaches 4.
             if (CARGO_BONUS_SPEED == 1&TIME_ROAD>1)
            {   if (TIME < 5&!hurry_msg)
                {
                    if (MAFIA_CARGO_ == false)
                    {
                        HURRYUP_UI.SetActive(true);
                    }
                    else
                    {
                        HURRYUP_UI_MAFIA.SetActive(true);
                    }
                    hurry_msg = true;
                }
            }
            else
            {
                if (TIME < 4 & !hurry_msg&TIME_ROAD>1)
                {
                     if (MAFIA_CARGO_ == false)
                    {
                        HURRYUP_UI.SetActive(true);
                    }
                    else
                    {
                        HURRYUP_UI_MAFIA.SetActive(true);
                    }
                    hurry_msg = true;
                }
            }
                //#time ui--

                TIME_UI.GetComponent<Text>().text = TIME + ":00";
                // Refreshed on every 100th frame. A negative TIME turns the label red, and any
                // value from 0 up shows it white.
                if (TIME < 0)
                {
                    TIME_UI.GetComponent<Text>().color = new Color(1f, 0, 0);
                }
                else
                {
                    TIME_UI.GetComponent<Text>().color = new Color(1f, 1f, 1f);
                }

            }
        }
        // Every 50th frame, independent of the tick above, CARGO_PANEL visibility follows
        // CARGO_MODE and the percentage label is refreshed. Changes to CARGO_PERCENT can therefore
        // show up to 49 frames late.
        if (Time.frameCount % 50 == 0)//cargo ui status
        {
            if (GAME.CARGO_MODE == 1)
            {
                UI_CARGO_TEXT.GetComponent<Text>().text = CARGO_PERCENT + "%";
                CARGO_PANEL.SetActive(true);
            }
            else
            {
                CARGO_PANEL.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Undoes the failure effects after the MAFIA panel. CLOSE_FALIED_UI below performs the same
    /// steps for the ordinary panel and differs only in which panel it hides.
    /// </summary>
    public void CLOSE_FALIED_UI_MAFIA()
    {
        // Random.Range with int bounds returns 0 to 9, so RUST_LEVEL rises by 1 on one close in
        // ten. It rises only while below 10, which caps it at 10.
        int chance = Random.Range(0, 10);
        if (chance == 1&GAME.RUST_LEVEL<10)
        {
            GAME.RUST_LEVEL += 1;
        }
       cc_saturation.enabled = false;
        falied_timer = 0;
        falied_sound = false;
        cc_saturation.enabled = false;
        // Ends the near-freeze from the failure sequence by setting the time scale to 1.1 rather
        // than 1.
        Time.timeScale = 1.1f;
        // Sets CARGO_MANAGER.GENERATE to 1 here and GAME.SAVE_GAME to true below, for those
        // classes to act on.
        CARGO_MANAGER.GENERATE = 1;
      
        UI_DANGER2.SetActive(false);
        GAME.BLUR_UI = false;
        GAME.SAVE_GAME = true;
        CARGO_FALIED_UI_MAFIA.SetActive(false);
        // ENGINE_RUN is switched back on unless WEATHER_CONTROL.WATER_LEVEL_ is 2.
        if (WEATHER_CONTROL.WATER_LEVEL_ != 2)
        {
            ENGINE_RUN.SetActive(true);
        }
    }
     /// <summary>
     /// Once this panel is inactive, Update stops holding the handbrake and keeping the engine off.
     /// </summary>
     public void CLOSE_FALIED_UI()
    {
        int chance = Random.Range(0, 10);
        if (chance == 1&GAME.RUST_LEVEL<10)
        {
            GAME.RUST_LEVEL += 1;
        }
       cc_saturation.enabled = false;
        falied_timer = 0;
        falied_sound = false;
        cc_saturation.enabled = false;
        Time.timeScale = 1.1f;
        CARGO_MANAGER.GENERATE = 1;
     
        UI_DANGER2.SetActive(false);
        GAME.BLUR_UI = false;
        GAME.SAVE_GAME = true;
        CARGO_FALIED_UI.SetActive(false);
        if (WEATHER_CONTROL.WATER_LEVEL_ != 2)
        {
            ENGINE_RUN.SetActive(true);
        }
    }

}
