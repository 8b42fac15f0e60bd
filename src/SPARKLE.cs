/*
 * Every 200th frame a coin flip decides whether a sparkle fires: if the camera is within 100
 * units, the sound plays and the SPARK prefab spawns 1.3 units below this object.
 */
using UnityEngine;

public class SPARKLE : MonoBehaviour {
    public AudioClip SOUND_EFFECT;
    float rnd;
    public GameObject SPARK;
    void Update () {

        if (Time.frameCount % 200 == 0)
        {
            rnd = Random.Range(0, 2);
            if (rnd == 1 & Vector3.Distance(gameObject.transform.position,Camera.main.transform.position) < 100)
            {
                AudioSource.PlayClipAtPoint(SOUND_EFFECT, transform.position);
                GameObject go = Instantiate(SPARK, transform.position + new Vector3(0,-1.3f,0)  , transform.rotation);
            }
        }

    }
}
