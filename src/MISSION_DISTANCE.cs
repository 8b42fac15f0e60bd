/*
 * Shows the straight-line distance from the player to a target object as whole metres in a UI
 * text, set on start and refreshed every hundredth frame.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MISSION_DISTANCE : MonoBehaviour {
    private float distance;
    public GameObject target;
    public Text IMG;
    // Use this for initialization
    void Start () {
    distance=Vector3.Distance(GAME.PLAYER.transform.position,target.transform.position);
    // The cast truncates rather than rounds, so 12.9 shows as "12 m".
    IMG.text=(int)distance+" m";
    }
	
	// Update is called once per frame
	void Update () {
        if (Time.frameCount % 100 == 0) {
        distance=Vector3.Distance(GAME.PLAYER.transform.position,target.transform.position);
        IMG.text=(int)distance+" m";
        }
    }
}
