/*
 * Moves ZIL to the set position and rotation in Awake, before any Start runs.
 */
using UnityEngine;

public class CLIMB_ZIL_POS : MonoBehaviour {
	public GameObject ZIL;
    public Vector3 POS;
    public Vector3 ROT;
	
	void Awake()
	{
        ZIL.transform.position = POS;
        ZIL.transform.rotation = Quaternion.Euler(ROT.x, ROT.y, ROT.z);
    }
}
