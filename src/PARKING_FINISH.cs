/*
 * Marks a parking level finished when the player's truck comes to rest inside this trigger zone,
 * and tints the zone's own sprite plus three linked sprites to show whether a stop would count.
 * Completion is written to the static PARING_MANAGER.FINISH flag. NEED_TRAILER, set by
 * PARKING_LEVELS.LOAD_LEVEL, decides the rule: a level needing a trailer finishes only while
 * PRICEP_AI.PRICEP_ is true.
 */
using UnityEngine;

public class PARKING_FINISH : MonoBehaviour
{
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private GameObject player;

    private void Awake()
    {
        // The vehicle is looked up by object name once, and every later trigger call reads its
        // speed through this reference.
        player = GameObject.Find("ZIL130_MAIN");
    }

    private void OnTriggerStay(Collider car)
    {
        bool flag1 = true;
        if (car.gameObject.tag == "Player")
        {
            // The two finish checks split on NEED_TRAILER, so at most one can apply, and the
            // !FINISH guard stops FINISH from being set again once it is true. A speed below 1
            // counts as stopped.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1f & !PARING_MANAGER.FINISH & !PARING_MANAGER.NEED_TRAILER)
            {
                PARING_MANAGER.FINISH = true;
            }
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1f & !PARING_MANAGER.FINISH & PARING_MANAGER.NEED_TRAILER == flag1
                && PRICEP_AI.PRICEP_ == flag1)
            {
                PARING_MANAGER.FINISH = true;
            }
            // Red while a trailer is required but not attached, green otherwise; OnTriggerExit
            // restores white.
            if (PARING_MANAGER.NEED_TRAILER == flag1 & !PRICEP_AI.PRICEP_)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 0f, 0f, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            }
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
        }
    }
}
