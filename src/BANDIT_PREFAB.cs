/*
 * At night, with no chase, cargo mode 0 and no active mission, a Player-tagged collider entering
 * this trigger has a one-in-two chance to replace every MAFIA-tagged object with a new PREFAB at
 * POSITION.
 */
using UnityEngine;

public class BANDIT_PREFAB : MonoBehaviour
{
    public Vector3 POSITION;
    public Vector3 ROTATION;
    public GameObject PREFAB;
    private int rnd;
    private void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player" && !DPS_PATRUL.CHASE && GAME.CARGO_MODE == 0 && TOD_Sky.Instance.IsNight && !MISSION_MANAGER.IN_MISSION)
        {
            this.rnd = UnityEngine.Random.Range(0, 2);
            if (this.rnd == 1)
            {
                GameObject[] array = GameObject.FindGameObjectsWithTag("MAFIA");
                foreach (GameObject gameObject in array)
                {
                    UnityEngine.Object.Destroy(gameObject);
                }
                GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.PREFAB, this.POSITION, base.transform.rotation);
                // The fixed ROTATION euler angles override the rotation copied from this trigger's
                // transform.
                gameObject2.gameObject.transform.eulerAngles = this.ROTATION;
            }
        }
    }
}
