/*
 * Moves the object toward positive x at 6 units per second and, every 200th frame, returns it to
 * start_pos if x exceeds 3100.
 */
using UnityEngine;

public class WrappingMover : MonoBehaviour
{

    public Vector3 start_pos;
    // Update is called once per frame
    void Update()
    {
        transform.position -= Vector3.left * Time.deltaTime * 6f;
        if (Time.frameCount % 200 == 0){
        if (transform.position.x > 3100){
            transform.position = start_pos;
        }
        }

        
    }
}
