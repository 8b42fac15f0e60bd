/*
 * Gives the Animator a random controller from sprites in Start, and again through Repeat after
 * 0–999 s and then every 100000.5 s or more. The index runs from 1 to Length-1.
 */
using UnityEngine;

public class RandomizeSpriteAnimationV3 : MonoBehaviour
{
    public RuntimeAnimatorController[] sprites;

	public void Start ()
    {
        InvokeRepeating("Repeat", Random.RandomRange(0, 1000), Random.RandomRange(100000.5f, 999900));
 
            transform.GetComponent <Animator>().runtimeAnimatorController = sprites [Random.RandomRange(1,sprites.Length)];
        
    }

    public void Repeat() 
    {
        transform.GetComponent<Animator>().runtimeAnimatorController = sprites[Random.RandomRange(1, sprites.Length)];	
    }
}
