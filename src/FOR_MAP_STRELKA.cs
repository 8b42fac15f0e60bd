/*
 * Logs the y component of ZIL's rotation quaternion every frame, which is not an angle.
 */
using UnityEngine;

public class FOR_MAP_STRELKA : MonoBehaviour
{
    public GameObject CUR;
    public Transform ZIL;
    private void Update()
    {
        Debug.Log(ZIL.transform.rotation.y);
    }
}
