/*
 * Runs a one-way sequence in Update: translate along local left until x reaches maxX, turn 180
 * degrees once, translate along local left again while x is above 0, then turn -90 degrees once
 * and stop.
 */
using UnityEngine;

public class Presentation : MonoBehaviour
{

    bool rotated = false;
    bool move = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    bool left = true;
    public float speed =0.35f;
    public int maxX= 16;


    // Update is called once per frame
    void Update()
    {
        if (transform.position.x<maxX && left){
            transform.Translate(Vector3.left * Time.deltaTime* speed);
        }
        else if(!rotated){
            // Clearing left keeps the first branch off for good, even when x falls back below maxX
            // on the return leg.
            left = false;
            
            transform.Rotate(0,180,0);
            rotated = true;
        }else if(transform.position.x >0){
           transform.Translate(Vector3.left * Time.deltaTime* speed);
           
           
        }else if(!move){
             transform.Rotate(0,-90,0);
            move=true;
        }
    }
}
