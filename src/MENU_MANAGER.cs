using UnityEngine;

/// <summary>
/// Main menu of scene 0, where the game starts. It saves the device's own screen size once, before
/// the options scale it, and its Continue button (also the start of a new career) loads the career
/// scene. PREMIUM_VERSION is the purchase flag the other scripts read; nothing here sets it.
/// </summary>
public class MENU_MANAGER : MonoBehaviour
{

    public static bool PREMIUM_VERSION;

    public GameObject LOADING;

    public AudioClip CLICK;


    void Awake()
    {
        // OPTIONS_MANAGER sets the resolution as a percentage of SCR_WIDTH x SCR_HEIGHT, so the
        // native size is kept from the first launch, before any SetResolution changes it.
        if (!PlayerPrefs.HasKey("SCR_WIDTH"))
        {
            PlayerPrefs.SetInt("SCR_WIDTH", Screen.width);
            PlayerPrefs.SetInt("SCR_HEIGHT", Screen.height);
            PlayerPrefs.Save();
        }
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
