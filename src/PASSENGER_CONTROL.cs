/*
 * Keeps a spawned passenger only while needed. It publishes its ID to PASSENGER_SERVICE.MAN_ID on
 * Awake and destroys itself when far from the camera, on a cancel, or once a passenger is picked
 * up.
 */
using UnityEngine;

public class PASSENGER_CONTROL : MonoBehaviour
{
    public int ID;
    private float distance;

    private void Awake()
    {
        PASSENGER_SERVICE.MAN_ID = ID;
    }

    private void Update()
    {
        // Distance is checked only every 400th frame; beyond 380 units the passenger is removed.
        if (Time.frameCount % 400 == 0)
        {
            distance = Vector3.Distance(gameObject.transform.position, Camera.main.transform.position);
            if (distance > 380f)
            {
                Destroy(gameObject);
            }
        }
        if (PASSENGER_SERVICE.PASSENGER_CANCEL == 1 || PASSENGER_SERVICE.PASSENGER_PICKUP)
        {
            // Clearing the flag means the cancel is consumed by the first instance whose Update
            // sees it.
            PASSENGER_SERVICE.PASSENGER_CANCEL = 0;
            Destroy(gameObject);
        }
    }
}
