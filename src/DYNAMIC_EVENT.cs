/*
 * Rolls for a random roadside event when an object tagged Player2 enters this trigger. GAME.EVENTS
 * 0, 1 or 2 sets the odds. A tree, whose trigger Awake enlarges to 80×100×80, gets 1 in 40, 30 or
 * 20; any other event gets 1 in 12, 8 or 6, or a certain hit when CLIMB is set.
 */
using UnityEngine;

public class DYNAMIC_EVENT : MonoBehaviour
{	
    public bool TREE;
	public static bool DYNAMIC_EVENT_;
	public GameObject OBJ;
	private int RND;

    public bool CLIMB;
	
    void Awake ()
    {
		if (TREE) {
			gameObject.GetComponent<BoxCollider>().size = new Vector3(80f, 100f, 80f);
		}
    }

	void OnTriggerEnter(Collider car2)
    {	
        
		if (car2.gameObject.tag == "Player2")
		{	
			if (TREE) {
				if (GAME.EVENTS == 0) {
					RND = Random.Range(0, 40);
				}
				if (GAME.EVENTS == 1) {
					RND = Random.Range(0, 30);
				}
				if (GAME.EVENTS == 2) {
					RND = Random.Range(0, 20);
				}
			} else {
				if (GAME.EVENTS == 0) {
					RND = Random.Range(0, 12);
				}
				if (GAME.EVENTS == 1) {
					RND = Random.Range(0, 8);
				}
				if (GAME.EVENTS == 2) {
					RND = Random.Range(0, 6);
				}
                if (CLIMB) {
                    RND = 1;
                }
			}
			// A hit outside a mission sets the static DYNAMIC_EVENT_ flag, activates OBJ or gives
			// the tree a Rigidbody of mass 5500, and disables this component.
			if (RND == 1 && MISSION_MANAGER.IN_MISSION == false) {
				DYNAMIC_EVENT_ = true;
                if (!TREE) {
                    OBJ.SetActive(true);
                }
                if (TREE) {
                    gameObject.AddComponent<Rigidbody>();
                    gameObject.GetComponent<Rigidbody>().mass = 5500;
                    gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
                    gameObject.GetComponent<Rigidbody>().angularDrag = 0;
                    gameObject.GetComponent<Rigidbody>().drag = 0;
                    this.enabled = false;
                }
                this.enabled = false;
			}
		}
	}
}
