/*
 * Moves the object toward negative x at 30 units per second and sends it back to its start
 * position once past END_POS.x. While near the main camera, it also eases its height toward 20
 * units above the active terrain.
 */
using UnityEngine;

public class TerrainHoverer : MonoBehaviour
{

    private Vector3 START_POS;

    public Vector3 END_POS; // serialized

    private float y;

	private float vect;

    private void Start()
        {

            START_POS = gameObject.transform.position;

        }
    // Update is called once per frame
    void Update()
    {
		// vect starts at 0, so hovering runs until the first refresh, and each distance is reused
		// for 50 frames.
		if (Time.frameCount % 50 == 0){
		vect = Vector3.Distance(gameObject.transform.position, Camera.main.transform.position);
		}
	if (vect < 420){
	 y = Terrain.activeTerrain.SampleHeight(transform.position);

            if (transform.position.y < y+ 20){
                transform.position += Vector3.up * Time.deltaTime * 4;
            }
            if (transform.position.y > y+ 20){
            transform.position -= Vector3.up * Time.deltaTime * 4;
            }
	}
        if (transform.localPosition.x < END_POS.x){
            transform.position = START_POS;
        }
         // Subtracting left scaled by -30 lowers x by 30 units per second.
         gameObject.transform.position -= Vector3.left * Time.deltaTime * (-30);



    }
}
