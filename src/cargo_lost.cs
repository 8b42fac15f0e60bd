/*
 * Tracks one piece of cargo and takes its share off the shared CARGO_MODE.CARGO_PERCENT when it
 * hits the ground or ends up too far from the camera. Awake optionally tints the paint material
 * and adds angular drag. Update checks the distance to the camera every 80 frames.
 * OnCollisionEnter handles the first landing on terrain or road, which can set off an explosion.
 * Every deduction clamps the shared percentage at 0.
 */
using UnityEngine;
using System;

public class cargo_lost : MonoBehaviour
{
    /// <summary>
    /// HH is found by name only when the piece lands, then used to reparent it.
    /// </summary>
    private GameObject HH;
    private int dmg;
    private int rnd;
    public Material KRASKA_MAT;
    /// <summary>
    /// KRASKA turns on the random paint tint; DANGER makes the piece explode on landing; PERCENT is
    /// how much cargo percentage this piece is worth.
    /// </summary>
    public bool KRASKA;
    public bool DANGER;
    public int PERCENT;
    /// <summary>
    /// Only when set to 1 are 25-percent pieces removed by distance.
    /// </summary>
    public int fix_brenv_dist;
    public GameObject EXPLODE;
    /// <summary>
    /// Guards the one-time height nudge in Update.
    /// </summary>
    private int fx;

    void Awake()
    {
        if (KRASKA)
        {
            // Range(0, 5) picks one of five colours: grey, dark red, dark green, dark blue or
            // black.
            rnd = UnityEngine.Random.Range(0, 5);
            if (rnd == 4) { KRASKA_MAT.SetColor("_Color", new Color(0, 0, 0)); }
            if (rnd == 1) { KRASKA_MAT.SetColor("_Color", new Color(0.5f, 0, 0)); }
            if (rnd == 2) { KRASKA_MAT.SetColor("_Color", new Color(0, 0.5f, 0)); }
            if (rnd == 3) { KRASKA_MAT.SetColor("_Color", new Color(0, 0, 0.5f)); }
            if (rnd == 0) { KRASKA_MAT.SetColor("_Color", new Color(0.6f, 0.6f, 0.6f)); }
        }
        if (gameObject.GetComponent<Rigidbody>() != null)
        {
            // A high angular drag keeps the piece from tumbling freely.
            gameObject.GetComponent<Rigidbody>().angularDrag = 250;
        }
    }

    void Update()
    {
        if (!GLOBAL_MAP.MAPVIEW)
        {
            // A piece whose local height lies between -1.6 and -1.4 is lifted once to -1.25; fx
            // stops the check from firing again.
            if (gameObject.transform.localPosition.y < -1.4f & gameObject.transform.localPosition.y > -1.6f & fx == 0)
            {
                fx = 1;
                gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, -1.25f, gameObject.transform.localPosition.z);
            }
            // Distance checks run only every 80th frame. Pieces worth 100 are dropped beyond 200
            // units, 25-percent pieces beyond 500 when fix_brenv_dist is 1, and all others beyond
            // 100.
            if (Time.frameCount % 80 == 0)
            {
                if (PERCENT != 25 & PERCENT != 100)
                {
                    if (Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) > 100)
                    {
                        // For example, with 30 percent left and a 50-percent piece the result is
                        // -20, which is clamped to 0 before the piece is destroyed.
                        CARGO_MODE.CARGO_PERCENT = CARGO_MODE.CARGO_PERCENT - PERCENT;
                        if (CARGO_MODE.CARGO_PERCENT < 0)
                        {
                            CARGO_MODE.CARGO_PERCENT = 0;
                        }
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }
                if (PERCENT == 25 & fix_brenv_dist == 1)
                {
                    if (Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) > 500)
                    {
                        CARGO_MODE.CARGO_PERCENT = CARGO_MODE.CARGO_PERCENT - PERCENT;
                        if (CARGO_MODE.CARGO_PERCENT < 0)
                        {
                            CARGO_MODE.CARGO_PERCENT = 0;
                        }
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }
                if (PERCENT == 100)
                {
                    if (Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) > 200)
                    {
                        CARGO_MODE.CARGO_PERCENT = CARGO_MODE.CARGO_PERCENT - PERCENT;
                        if (CARGO_MODE.CARGO_PERCENT < 0)
                        {
                            CARGO_MODE.CARGO_PERCENT = 0;
                        }
                        UnityEngine.Object.Destroy(gameObject);
                    }
                }
            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (!GLOBAL_MAP.MAPVIEW)
        {
            // Deducts only in cargo mode 1 while some cargo is left, and only on the first
            // landing. Collision messages still reach this script after it disables itself, so dmg
            // is what blocks a second deduction.
            if (GAME.CARGO_MODE == 1 & CARGO_MODE.CARGO_PERCENT > 0)
            {
                if (dmg == 0)
                {
                    if (collision.gameObject.name == "TERRAIN" || collision.gameObject.name == "GAME_ROAD1")
                    {
                        // Moves the landed piece to layer 10 before the deduction.
                        gameObject.layer = 10;
                        dmg = 1;
                        CARGO_MODE.CARGO_PERCENT = CARGO_MODE.CARGO_PERCENT - PERCENT;

                        if (CARGO_MODE.CARGO_PERCENT < 0)
                        {
                            CARGO_MODE.CARGO_PERCENT = 0;
                        }

                        if (DANGER)
                        {
                            GameObject expl = Instantiate(EXPLODE, transform.position, transform.rotation);
                            // Every rigidbody within 3000 units gets an explosion force of 5500
                            // from this point.
                            Collider[] colliders = Physics.OverlapSphere(transform.position, 3000);

                            foreach (Collider hit in colliders)
                            {
                                Rigidbody rb = hit.GetComponent<Rigidbody>();

                                if (rb != null)
                                    rb.AddExplosionForce(5500, transform.position, 3000);
                            }
                            // Destroy is deferred to the end of the frame, so the reparenting
                            // below still runs on an exploding piece.
                            UnityEngine.Object.Destroy(gameObject);
                        }
                        HH = GameObject.Find("GAME_MAP");
                        // Parents the piece to the topmost ancestor of GAME_MAP, detaching it from
                        // its current parent. Disabling the script then stops the distance checks
                        // in Update for a landed piece.
                        transform.SetParent(HH.transform.root);
                        enabled = false;
                    }

                }
            }
        }
    }

}
