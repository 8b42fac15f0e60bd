/*
 * Destroys its own GameObject once it is more than 450 units from GAME.PLAYER, captured in Awake.
 */
using UnityEngine;

public class EVENT_DIST_DESTROYED : MonoBehaviour
{
    private GameObject player;
    private float dist;
    private void Awake()
    {       
        this.player = GAME.PLAYER;
    }
    private void Update()
    {
        // The distance is checked only on every 400th frame.
        if (Time.frameCount % 400 == 0)
        {
            dist = Vector3.Distance(gameObject.transform.position, player.transform.position);
            if (dist > 450)
            {
                GameObject.Destroy(gameObject);
            }
        }
    }
}
