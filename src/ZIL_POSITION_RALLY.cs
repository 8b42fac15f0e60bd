/*
 * Places the player truck at the start position and heading set in the inspector, and gives
 * RALLY_MANAGMENT the checkpoint total, once when the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZIL_POSITION_RALLY : MonoBehaviour
{
    public int CHECKPOITNS;

    public GameObject ZIL;

    public float x;
    public float y;
    public float z;
    public float angle;

	void Awake ()
    {
        RALLY_MANAGMENT.CHECKPOINT_ALL = CHECKPOITNS;
        ZIL.transform.rotation = Quaternion.Euler(0, angle, 0);
        ZIL.transform.position = new Vector3(x, y, z);
    }
}
