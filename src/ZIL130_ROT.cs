/*
 * Each frame, lays this object flat (90 degrees on X) and turns it to face opposite the player's
 * heading.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZIL130_ROT : MonoBehaviour
{
    void Update()
    {
        gameObject.transform.rotation = Quaternion.Euler(90, GAME.PLAYER.transform.rotation.eulerAngles.y + 180, 0);
    }
}
