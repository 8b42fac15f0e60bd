/*
 * When a Player-tagged collider enters, destroys the assigned road object and sets
 * TRAFFIC_MANAGMENT.TRAFFIC_CREATE.
 */
using UnityEngine;

public class DELETE_ROAD : MonoBehaviour
{
    public GameObject road;

    void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            Destroy(road);
            TRAFFIC_MANAGMENT.TRAFFIC_CREATE = true;
        }
    }
}
