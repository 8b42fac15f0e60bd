/*
 * Any collision marks this object dead and plays "idle". A "Player" trigger entry above speed 5
 * instead disables the collider and plays "death" at a random yaw. It also plays DIE_SND at the
 * camera.
 */
using UnityEngine;

 public class PED_DIE : MonoBehaviour
{
 public bool DIE;
 public BoxCollider collider;

 public AudioClip DIE_SND;


void OnCollisionEnter(Collision car)
{
  DIE=true;
  gameObject.GetComponent<Animation>().clip=gameObject.GetComponent<Animation>().GetClip("idle");
  gameObject.GetComponent<Animation>().enabled=true;
  gameObject.GetComponent<Animation>().Play();
}

 private void OnTriggerEnter(Collider car)
 {
  if(car.gameObject.tag=="Player" && !DIE && RCC_CarControllerV3.CAR_SPEED>5)
  {
   // SHOW_SHTRAF_UI blocks a second addition until that flag is cleared.
   if(DPS_PATRUL.IN_VIEW_ZONE==true && !DPS_PATRUL.SHOW_SHTRAF_UI)
   {
    // The integer range adds 2500 to 3999.
    SHTRAF.NAEZD_+=Random.Range(2500,4000);

    DPS_PATRUL.SHOW_SHTRAF_UI=true;

   }
   collider.enabled=false;
   DIE=true;
   gameObject.transform.localRotation=Quaternion.Euler(0,Random.Range(0,360),0);
   gameObject.GetComponent<Animation>().clip=gameObject.GetComponent<Animation>().GetClip("death");
   gameObject.GetComponent<Animation>().enabled=true;
   gameObject.GetComponent<Animation>().Play();
   if(DIE_SND!=null)
   {AudioSource.PlayClipAtPoint(DIE_SND,Camera.main.transform.position);}
  }
 }

}
