/*
 * When a "Player2" collider enters this trigger while NIGHT_AMBIENT_ is inactive, no race runs and
 * GAME.PED is 1, it may clear every "PEDESTRIAN"-tagged object and spawn one prefab copy.
 */
using UnityEngine;

public class PEDESTRIAN_PREFAB : MonoBehaviour
{
 public GameObject NIGHT_AMBIENT_;
 public GameObject[] PREFAB;
 int rnd;
 int rnd2;

 private void OnTriggerEnter(Collider car)
 {
  if(car.gameObject.tag=="Player2" && !NIGHT_AMBIENT_.activeInHierarchy && !RACING_COMTROL.RACE_NOW && GAME.PED==1)
  {
   // Integer Random.Range excludes its maximum, so rnd2 is 0, 1 or 2, and one entry in three
   // respawns.
   rnd2=Random.Range(0,3);
   if(rnd2==1)
   {
    GameObject[] obj=GameObject.FindGameObjectsWithTag("PEDESTRIAN");
    foreach(GameObject pedestrian in obj)
    {
     Destroy(pedestrian);
    }
    // rnd is 0 or 1, so only PREFAB[0] or PREFAB[1] is copied, at that prefab's own stored pose.
    rnd=Random.Range(0,2);
    if(rnd==0)
    {
     GameObject GG= Instantiate(PREFAB[rnd], PREFAB[rnd].transform.position, PREFAB[rnd].transform.rotation) as GameObject;
    }
    else
    {
     GameObject GG= Instantiate(PREFAB[rnd], PREFAB[rnd].transform.position, PREFAB[rnd].transform.rotation) as GameObject;
    }
   }
  }
 }

}
