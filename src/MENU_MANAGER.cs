using UnityEngine;

/// <summary>
/// Main menu of scene 0, where the game starts. On the first launch it saves the device's own
/// screen size, before the options scale it, and writes the options' defaults. Its Continue
/// button (also the start of a new career) loads the career scene. PREMIUM_VERSION is the
/// purchase flag the other scripts read; nothing here sets it.
/// </summary>
public class MENU_MANAGER : MonoBehaviour
{

    public static bool PREMIUM_VERSION;

    public GameObject LOADING;

    public OPTIONS_MANAGER OPTIONS;

    public AudioClip CLICK;


    void Awake()
    {
        // OPTIONS_MANAGER sets the resolution as a percentage of SCR_WIDTH x SCR_HEIGHT, so the
        // native size is kept from the first launch, before any SetResolution changes it.
        if (!PlayerPrefs.HasKey("SCR_WIDTH"))
        {
            PlayerPrefs.SetInt("SCR_WIDTH", Screen.width);
            PlayerPrefs.SetInt("SCR_HEIGHT", Screen.height);

            // A fresh install starts from the options' defaults: the settings (volumes, controls,
            // video) and the progress keys that open each mode's first levels.
            OPTIONS.DELETE_ALL_SETINGS();
            OPTIONS.DELETE_ALL_SAVES_();
            PlayerPrefs.Save();
        }

        // Scenes are left at a slowed or paused time scale, and the mode scenes read these two
        // options from GAME, which only the career's GAME.Awake loads otherwise.
        Time.timeScale = 1f;
        GAME.JOYSTICK_ENABLE = PlayerPrefs.GetInt("GAME_JOYSTICK");
        GAME.VIBRATE = PlayerPrefs.GetInt("VIBRATE");
    }


    /// <summary>
    /// Continue, and the start of a new career once CREATE_PROFILE has saved it: shows the loading
    /// screen and loads the career world.
    /// </summary>
    public void CONTINUE()
    {

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

        LOADING.SetActive(true);

        Application.LoadLevel("CARRER");

    }
}
