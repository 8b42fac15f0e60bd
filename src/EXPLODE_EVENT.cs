/*
 * The first Player-tagged entry into this trigger gives a 1-in-3 chance of setting
 * DYNAMIC_EVENT.DYNAMIC_EVENT_ and starting a 3-second countdown to an explosion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EXPLODE_EVENT : MonoBehaviour
{
    public GameObject EXPLODE_PREFAB;
    public GameObject EXPLODE_POS;
    private int h;
    private int rnd;
    /// <summary>
    /// After the wait, spawns EXPLODE_PREFAB at EXPLODE_POS and pushes each rigidbody within 2000
    /// units with force 15000 over radius 2500; without EXPLODE_POS it only removes itself.
    /// </summary>
    private IEnumerator EXPLODE_TIMER()
    {
        yield return new WaitForSeconds(3);
        if (EXPLODE_POS != null)
        {
            GameObject explose = GameObject.Instantiate(EXPLODE_PREFAB, EXPLODE_POS.transform.position, transform.rotation);
            // Apply some explosion force to nearby rigidbodies
            Collider[] colliders = Physics.OverlapSphere(EXPLODE_POS.transform.position, 2000f);
            foreach (Collider nearbyObject in colliders)
            {
                Rigidbody rigidbody1 = nearbyObject.GetComponent<Rigidbody>();
                if (rigidbody1 != null)
                {
                    rigidbody1.AddExplosionForce(15000f, EXPLODE_POS.transform.position, 2500f);
                }
            }
        }
        // Destroys only this component, leaving the GameObject in place.
        GameObject.Destroy(this);
    }
    private void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player" & h == 0)
        {
            // Set before rolling, so a failed roll is never retried.
            h = 1;
            rnd = UnityEngine.Random.Range(0, 3);
            {
                if (rnd == 0)
                {
                    DYNAMIC_EVENT.DYNAMIC_EVENT_ = true;
                    StartCoroutine(EXPLODE_TIMER());
                }
            }
        }
    }
}
