/*
 * Switches the world between a summer map and a snow map, and shows puzzle progress. Start applies
 * the map saved under the CURRENT_MAP PlayerPrefs key: snow for 1, summer for anything else,
 * including a missing key that reads 0. LOAD_SUMMERMAP and LOAD_SNOWMAP make the same swap at
 * runtime by unloading the other map's additive scenes, toggling traffic, waypoints, camera hat,
 * old terrain and airliners, and moving the truck. The static CURRENT_MAP_SNOW records the active
 * map. The static PUZZLE_FOUND is a one-shot flag that Update consumes to pause time and show the
 * puzzle, which CLOSE_PUZZLE undoes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Api;

public class MAP_CHANGER : MonoBehaviour
{
    public GameObject RCC_cAM;

    public GameObject PUZZLE2;
    public GameObject PUZZLE;

    public GameObject PUZZLE_UI;
    public Text PUZZLE_TEXT;

    public GameObject UI_BUTTONS;
    public GameObject UI_BRAKE;

    public GameObject ZIL_FORMAP_SNOW;
    public GameObject ZIL_FORMAP_SNOW2;

    public GameObject CAR_TRAFFIC_SUMMER;
    public GameObject CAR_WAYPOINT_SUMMER;

    public GameObject USHANKA;

    /// <summary>
    /// True while the snow map is active; Update reads it every frame to decide whether to override
    /// the ambient light.
    /// </summary>
    public static bool CURRENT_MAP_SNOW;

    public GameObject GAME_MANAGMENT;


    public GameObject SKY;
    public GameObject OLD_TERRAIN;
    public GameObject OLD_ROAD;
    public GameObject ZIL130;

    public GameObject TOD_SKY;
    public  GameObject AIR_LINERS;

    bool load_on_start;

    int prt;

    /// <summary>
    /// Set from outside this class; Update handles it on the next frame and clears it, so each set
    /// shows the puzzle once; Start also clears it.
    /// </summary>
    public static bool PUZZLE_FOUND;

    // Use this for initialization
    void Start ()
    {

        PUZZLE_FOUND = false;

        if (!load_on_start)
        {

            if (PlayerPrefs.GetInt("CURRENT_MAP") == 1)
            {
                ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(0f, 50f, -9.89f);
                ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(0f, 50f, -9.9f);


                CAR_WAYPOINT_SUMMER.SetActive(false);

                CURRENT_MAP_SNOW = true;
                SceneManager.LoadSceneAsync("SNOW_ISLAND", LoadSceneMode.Additive);

                USHANKA.SetActive(true);

                CAR_TRAFFIC_SUMMER.SetActive(false);


                OLD_TERRAIN.SetActive(false);
                OLD_ROAD.SetActive(false);


                AIR_LINERS.SetActive(false);

                // Both branches call TEMPERATURE_CONTROL(true) before setting weather and sky
                // lighting for the chosen map; LOAD_SUMMERMAP and LOAD_SNOWMAP do not change
                // weather or sky.
                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().TEMPERATURE_CONTROL(true);
                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().CHANGE_TO_SNOW();
                SKY.GetComponent<TOD_Sky>().SET_LIGHT_SNOW();
            }
            else
            {
                ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(-17.1f, 50f, -9.89f);
                ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(-17.1f, 50f, -9.9f);


                CAR_WAYPOINT_SUMMER.SetActive(true);

                CAR_TRAFFIC_SUMMER.SetActive(true);

                USHANKA.SetActive(false);

                CURRENT_MAP_SNOW = false;

                OLD_TERRAIN.SetActive(true);
                OLD_ROAD.SetActive(true);

                AIR_LINERS.SetActive(true);
                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().TEMPERATURE_CONTROL(true);
                GAME_MANAGMENT.GetComponent<WEATHER_CONTROL>().CHANGE_TO_SUMMER();
                SKY.GetComponent<TOD_Sky>().SET_LIGHT_SUMMER();
            }

            load_on_start = true;
        }
    }



    //клик по кнопке Summer
    public void LOAD_SUMMERMAP()
    {
        // Each scene is unloaded only when GetSceneByName reports it loaded, so absent scenes are
        // skipped; unloading is asynchronous and finishes after this method returns.
        if (SceneManager.GetSceneByName("FABRICA").isLoaded)
        {
            SceneManager.UnloadSceneAsync("FABRICA");
        }
        if (SceneManager.GetSceneByName("METESTATION").isLoaded)
        {
            SceneManager.UnloadSceneAsync("METESTATION");
        }
        if (SceneManager.GetSceneByName("S_GOROD").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_GOROD");
        }
        if (SceneManager.GetSceneByName("S_SEAPORT").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_SEAPORT");
        }
        if (SceneManager.GetSceneByName("S_VILLAGE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_VILLAGE");
        }
        if (SceneManager.GetSceneByName("S_VILLAGE2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("S_VILLAGE2");
        }
        if (SceneManager.GetSceneByName("SEVER_OILBASE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("SEVER_OILBASE");
        }


        //добавляем путевые точки трафику
        ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(-17.1f, 50f, -9.89f);
        // These local positions match the summer branch of Start; keep both in step when changing
        // them.
        ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(-17.1f, 50f, -9.9f);
        CAR_WAYPOINT_SUMMER.SetActive(true);

        //включаем трафик
        CAR_TRAFFIC_SUMMER.SetActive(true);

        //выключаем ушанку на камере
        USHANKA.SetActive(false);

        // Clearing this stops Update's snow ambient-light override from the next frame on.
        CURRENT_MAP_SNOW = false;


        //выгружаем Остров
        SceneManager.UnloadSceneAsync("SNOW_ISLAND");

        //Самолеты
        AIR_LINERS.SetActive(true);

        //перемещаем грузовик
        ZIL130.gameObject.transform.position = new Vector3(2966.13f,-16.4f,35.36f);
        // The truck is placed in world space, unlike the local ZIL_FORMAP positions, and its
        // rotation is replaced too, so it arrives facing a fixed heading.
        ZIL130.gameObject.transform.rotation = Quaternion.Euler(0f, 183.2f, 0f);

        //OLD ISLAND включаем
        OLD_TERRAIN.SetActive(true);
        OLD_ROAD.SetActive(true);

    }

    //клик по кнопке Snow
    public void LOAD_SNOWMAP()
    {
        //убираем путевые точки трафику
        ZIL_FORMAP_SNOW.transform.localPosition = new Vector3(0,50f,-9.89f);
        // Same values as the snow branch of Start; keep both in step when changing them.
        ZIL_FORMAP_SNOW2.transform.localPosition = new Vector3(0, 50f, -9.9f);

        CAR_WAYPOINT_SUMMER.SetActive(false);

        //выключаем трафик
        CAR_TRAFFIC_SUMMER.SetActive(false);

        //включаем ушанку камере
        USHANKA.SetActive(true);


        if (SceneManager.GetSceneByName("GOROD").isLoaded)
        {
            SceneManager.UnloadSceneAsync("GOROD");
        }
        if (SceneManager.GetSceneByName("BEACH").isLoaded)
        {
            SceneManager.UnloadSceneAsync("BEACH");
        }
        if (SceneManager.GetSceneByName("BEACH2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("BEACH2");
        }
        if (SceneManager.GetSceneByName("CARRERS").isLoaded)
        {
            SceneManager.UnloadSceneAsync("CARRERS");
        }
        if (SceneManager.GetSceneByName("FOREST_ZONE1").isLoaded)
        {
            SceneManager.UnloadSceneAsync("FOREST_ZONE1");
        }
        if (SceneManager.GetSceneByName("FOREST_ZONE2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("FOREST_ZONE2");
        }
        if (SceneManager.GetSceneByName("GORA").isLoaded)
        {
            SceneManager.UnloadSceneAsync("GORA");
        }
        if (SceneManager.GetSceneByName("GOROD2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("GOROD2");
        }
        if (SceneManager.GetSceneByName("MILITARY").isLoaded)
        {
            SceneManager.UnloadSceneAsync("MILITARY");
        }
        if (SceneManager.GetSceneByName("OIL_BASE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("OIL_BASE");
        }
        if (SceneManager.GetSceneByName("SEA_PORT").isLoaded)
        {
            SceneManager.UnloadSceneAsync("SEA_PORT");
        }
        if (SceneManager.GetSceneByName("STROYKA").isLoaded)
        {
            SceneManager.UnloadSceneAsync("STROYKA");
        }
        if (SceneManager.GetSceneByName("VILLAGE").isLoaded)
        {
            SceneManager.UnloadSceneAsync("VILLAGE");
        }
        if (SceneManager.GetSceneByName("VILLAGE2").isLoaded)
        {
            SceneManager.UnloadSceneAsync("VILLAGE2");
        }



        // Set before the island finishes loading, so Update may already apply the snow ambient
        // light while SNOW_ISLAND is still streaming in.
        CURRENT_MAP_SNOW = true;

        // Additive loading keeps the persistent scene with the truck, camera and UI. The island is
        // loaded only when it is not loaded yet, so no second copy is added.
        if (!SceneManager.GetSceneByName("SNOW_ISLAND").isLoaded)
        {
            SceneManager.LoadSceneAsync("SNOW_ISLAND", LoadSceneMode.Additive);
        }

        AIR_LINERS.SetActive(false);

        //перемещаем грузовик
        ZIL130.gameObject.transform.position = new Vector3(5555.39f, 9.92f, 1734.24f);
        ZIL130.gameObject.transform.rotation = Quaternion.Euler(0f, 4.768f, 0f);

       OLD_TERRAIN.SetActive(false);
        OLD_ROAD.SetActive(false);
    }


    /// <summary>
    /// Closes only the completion panel; time scale, camera and driving UI stay as they are.
    /// </summary>
    public void CLOSE_CLOSE_PUZZLE()
    {
        PUZZLE_UI.SetActive(false);
    }

    /// <summary>
    /// Undoes what Update does when a puzzle piece is found: it re-enables the camera, resumes
    /// time, restores the driving UI and hides every puzzle object. Players without the premium
    /// version then get an Appodeal ad.
    /// </summary>
    public void CLOSE_PUZZLE()
    {
        RCC_cAM.GetComponent<RCC_Camera>().enabled = true;
        Time.timeScale = 1.1f;
        UI_BUTTONS.SetActive(true);
        UI_BRAKE.GetComponent<Image>().enabled = true;
        PUZZLE.SetActive(false);
        PUZZLE2.SetActive(false);
        PUZZLE_UI.SetActive(false);

        if (MENU_MANAGER.PREMIUM_VERSION == false)
        {
            Appodeal.show(128);
        }
    }

    /// <summary>
    /// StartCoroutine runs this up to the yield at once, so CHG is called before Update drops
    /// timeScale. The realtime wait matters: at timeScale 0.0001, a scaled 0.3 s wait would last
    /// about 3000 real seconds.
    /// </summary>
    IEnumerator SHOW()
    {
        RCC_cAM.GetComponent<RCC_Camera>().CHG();
        yield return new WaitForSecondsRealtime(0.3f);
        RCC_cAM.GetComponent<RCC_Camera>().enabled = false;
    }

    void Update()
    {

        if (PUZZLE_FOUND == true)
        {
            
            StartCoroutine(SHOW());
            Time.timeScale = 0.0001f;
            UI_BUTTONS.SetActive(false);
            UI_BRAKE.GetComponent<Image>().enabled = false;
            PUZZLE.SetActive(true);
            PUZZLE2.SetActive(true);

            prt = 0;

            // Reads keys PAZL_PART0 through PAZL_PART24 and counts those stored as 1; missing keys
            // read 0. For example, with parts 0 to 23 saved as 1, prt is 24, the text reads 24 /
            // 24 and the completion panel opens.
            for (int i = 0; i < 25; i++)
            {
                int complete = PlayerPrefs.GetInt("PAZL_PART" + i);

                if (complete == 1)
                {
                    prt = prt + 1;
                }
            }

            PUZZLE_TEXT.text = prt + " / 24";

            if (prt == 24)
            {
                PUZZLE_UI.SetActive(true);
            }

            // Clearing the flag stops the pause and recount from repeating every frame.
            PUZZLE_FOUND = false;
        }

        

        // Runs every frame, so on the snow map by day the ambient colour is reasserted
        // continuously; at night or on the summer map this code leaves ambient light untouched.
        if (MAP_CHANGER.CURRENT_MAP_SNOW == true && SKY.GetComponent<TOD_Sky>().IsDay == true)
        {
            RenderSettings.ambientLight = new Color(0.511f, 0.610f, 0.669f);
        }
    }
}
