/*
 * Switches one light object on at night and off by day, tracking its believed state in status so
 * each switch happens only on a change. status starts at 0, treated as off, so Awake acts only at
 * night and a daytime start keeps whatever state the light has in the scene. Update rechecks the
 * hour every 1000 frames, every 60 frames while TOD_Time.SET_HOUR is 1, and every 50 frames for
 * PARKING lights.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Street_light : MonoBehaviour {

    public GameObject PARTICLE;
    public GameObject light;
    private int status;
    public bool PARKING;

    public void LIGHT_NIGHT()
    {
        StartCoroutine(LIGHT_NIGHT_IE());
    }

    public void LIGHT_DAY()
    {
        StartCoroutine(LIGHT_DAY_IE());
    }

    /// <summary>
    /// The coroutine defers the actual toggle by one frame; status is updated by the caller at
    /// once.
    /// </summary>
    IEnumerator LIGHT_NIGHT_IE()
    {
        yield return null;

        light.SetActive(true);

    }
    IEnumerator LIGHT_DAY_IE()
    {

        yield return null;

        light.SetActive(false);
    }

    void Awake ()
    {

        // Awake counts hours 6 to 17 as day, while Update counts 6 to 18.
        if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 18)
        {
            if (status == 1)
            {
                LIGHT_DAY();
                status = 0;
            }
        }
        else
        {
            if (status == 0)
            {
                LIGHT_NIGHT();
                status = 1;
            }
        }

    }

    void Update ()
    {


        // SLEEP_SERVICE sets SET_HOUR to 1 on random rest steps; while it stays 1, this check runs
        // every 60 frames.
        if (Time.frameCount % 60 == 0 && TOD_Time.SET_HOUR == 1)
        {

            if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }



        }

        // PARKING lights get their own check every 50 frames regardless of SET_HOUR.
        if (PARKING && Time.frameCount % 50 == 0)
        {
            if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }
        }

        // Check that runs for every light, so a missed hour change is caught within 1000 frames.
        if (Time.frameCount % 1000 == 0)
        {

            if (TOD_Time.GAME_HOUR > 5 & TOD_Time.GAME_HOUR < 19)
            {
                if (status == 1)
                {
                    LIGHT_DAY();
                    status = 0;
                }
            }
            else
            {
                if (status == 0)
                {
                    LIGHT_NIGHT();
                    status = 1;
                }
            }



        }

    }
}
