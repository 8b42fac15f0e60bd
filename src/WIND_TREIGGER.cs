/*
 * Randomly activates the wind object when a Player2-tagged collider enters this trigger, and
 * deactivates it on exit.
 */
using UnityEngine;

public class WIND_TREIGGER : MonoBehaviour
{
    int rnd;
    public GameObject WIND_OBJ;
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player2")
        {
            WIND_OBJ.SetActive(false);
        } 
    }
    void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player2" & !WIND_OBJ.activeInHierarchy)
        {
            // Integer Range excludes 9, so rnd is 0 to 8, giving a one-in-nine chance.
            rnd = Random.Range(0,9);
            if (rnd == 1 )
            {
                WIND_OBJ.SetActive(true);
            }
        }
    }
}
