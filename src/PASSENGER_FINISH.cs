/*
 * Marks the drop-off point of a passenger trip. The zone turns green while the player is inside,
 * and the first time the vehicle stops there it cuts the engine, sets the handbrake and switches
 * camera, latching the static V_FINISH_PASSENGER. BASE is destroyed as soon as
 * PASSENGER_SERVICE.PASSENGER_STATUS reads exactly 0, which PASSENGER_COMPLETE sets after paying.
 */
using UnityEngine;

public class PASSENGER_FINISH : MonoBehaviour
{
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private GameObject player;
    public static bool V_FINISH_PASSENGER;

    private void Awake()
    {
        player = GAME.PLAYER;
        // Each new drop-off clears the static latch so its stop can fire once.
        V_FINISH_PASSENGER = false;
    }

    private void Update()
    {
        if (PASSENGER_SERVICE.PASSENGER_STATUS == 0)
        {
            Destroy(BASE);
        }
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            // The latch stops the engine-off step from repeating on later physics steps while the
            // vehicle stays put.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1f & !V_FINISH_PASSENGER)
            {
                V_FINISH_PASSENGER = true;
                player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
                RCC_Camera.CHANGE_CAM = 1;
            }
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
        }
    }
}
