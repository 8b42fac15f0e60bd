/*
 * Runs a timed demolition once another script sets the static EXPLODE flag. OnEnable shows the
 * intact object OLD when the saved ZADANIE_12 value is 0, and NEW2 otherwise. During the sequence
 * boom1 spawns after 1 second, boom2 after 2 and boom3 after 4, when OLD is swapped for NEW. After
 * 5 seconds the episode is marked complete and EXPLODE is cleared.
 */
using UnityEngine;

public class explode_check : MonoBehaviour
{
    public GameObject boom1;
    public GameObject boom2;
    public GameObject boom3;

    public static bool EXPLODE;

    public GameObject OLD;
    public GameObject NEW;
    public GameObject NEW2;

    private float bomb_timer;
    /// <summary>
    /// Each act flag lets its explosion spawn only once, even though the timer passes its threshold
    /// on every later frame.
    /// </summary>
    private int act1;
    private int act2;
    private int act3;
    void Update()
    {
        if ( EXPLODE )
        {
            bomb_timer += Time.deltaTime;

            if (bomb_timer > 1 & act1 == 0)
            {
                // Each effect spawns where its prefab sits, using this object's rotation.
                GameObject boom = Instantiate(boom1, boom1.transform.position, transform.rotation);
                act1 = 1;
            }

            if (bomb_timer > 2 & act2 == 0)
            {
                GameObject boom = Instantiate(boom2, boom2.transform.position, transform.rotation);
                act2 = 1;
            }

            if (bomb_timer > 4 & act3 == 0)
            {
                GameObject boom = Instantiate(boom3, boom3.transform.position, transform.rotation);
                act3 = 1;
                OLD.SetActive(false);
                NEW.SetActive(true);
            }

            if (bomb_timer > 5)
            {
                MISSION_CONTROL.COMPLETE_EP = 1;
                EXPLODE = false;
            }
        }

    }

    void OnEnable()
    {
        if(PlayerPrefs.GetInt("ZADANIE_12")==0)
        {
            OLD.SetActive(true);
        }
        else
        {
            NEW2.SetActive(true);
        }
    }

}
