/*
 * Slides the object toward negative z at 22 units per second and snaps it back to start_pos once z
 * drops below 1.
 */
using UnityEngine;

public class DepthRecycler : MonoBehaviour
{

    public Vector3 start_pos;
    private void Update()
    {
        OnBecameVisible();
    }
    private void OnBecameVisible()
    {
       
        transform.position -= Vector3.forward * Time.deltaTime * 22f;
        if (transform.position.z < 1){
            transform.position = start_pos;
        }
        
    }
}
