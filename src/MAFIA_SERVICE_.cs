/*
 * Holds the shared mafia-service state and its button handlers. STOP_ENGINE opens MAFIA_UI, hides
 * the driving UI, stops the engine and sets the handbrake. OTMENA releases the handbrake, closes
 * MAFIA_UI, resets CARGO_MANAGER.SELECT_GRUZ and destroys every object tagged MAFIA. The
 * trigger-zone script also reads and writes the static CURRENT_PLACE and V_MAFIA.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MAFIA_SERVICE_ : MonoBehaviour {

    public GameObject ENGINE_RUN;
    public GameObject MAFIA_UI;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;

    public GameObject UI_STOP_ENGINE;
    public GameObject player;

    public static int CURRENT_PLACE;
    public static int V_MAFIA;

    // Use this for initialization
    void Start () {

        V_MAFIA = 0;
        CURRENT_PLACE = 0;
	}
	
    public void HIDE_UI()
    {
        MAFIA_UI.SetActive(false);
    }

    public void OTMENA()
    {
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        MAFIA_UI.SetActive(false);
        CARGO_MANAGER.SELECT_GRUZ = 0;


        GameObject[] MAFIA = GameObject.FindGameObjectsWithTag("MAFIA");

        foreach (GameObject GO in MAFIA)
        {
            Destroy(GO);
        }

    }

    public void STOP_ENGINE()
    {
        MAFIA_UI.SetActive(true);
        GAME.BLUR_UI = true;

        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);

        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;

        // OTMENA leaves this at 1; only leaving the trigger zone resets it to 0, so the prompt
        // cannot reappear before then.
        V_MAFIA = 1;


        RCC_Camera.CHANGE_CAM = 1;

    }

}
