/*
 * Moves the MANS objects as one group. Every 100th frame, the group destroys itself once it is
 * beyond 250 units from the main camera. Until walking starts, those frames also cast a ray from
 * RAY_POS; when nothing is hit within 40 units, walking begins. The group then walks for nine
 * seconds before turning idle at random headings. Members whose PED_DIE.DIE is set are skipped at
 * each step.
 */
using UnityEngine;


public class PED_CONTROL : MonoBehaviour
{
 public GameObject RAY_POS;
 public GameObject[] MANS;
 private bool walk;
 private float timer;
 public bool LEFT_WALK;
 private int left;
 private float distance;

 void Update()
 {





  if(walk)
  {
   timer+=Time.deltaTime;
   if(timer>9)
   {for(int i=0;i<MANS.Length;i++){if(!MANS[i].GetComponent<PED_DIE>().DIE)
    {
    MANS[i].GetComponent<Animation>().clip=MANS[i].GetComponent<Animation>().GetClip("idle");
    MANS[i].GetComponent<Animation>().Play();
    MANS[i].transform.localRotation=Quaternion.Euler(0,Random.Range(0,360),0);
   }}
    // Pushing timer far below zero keeps both the idle branch and the move branches off for about
    // 99999 seconds after this one-time switch.
    timer=-99999;
   }
   else
   {
    if(!LEFT_WALK && timer>0)
    {
     for(int i=0;i<MANS.Length;i++){
     if(!MANS[i].GetComponent<PED_DIE>().DIE)
     {
      MANS[i].transform.localPosition-=Vector3.forward*Time.deltaTime*1.7f;
     }}
    }
    // LEFT_WALK flips direction, and each member moves 1.7 local units per second.
    if(LEFT_WALK==true && timer>0)
    {
     for(int i=0;i<MANS.Length;i++){if(!MANS[i].GetComponent<PED_DIE>().DIE)
     {
      MANS[i].transform.localPosition-=Vector3.back*Time.deltaTime*1.7f;
     }}
    }
   }
  }
  if(Time.frameCount%100==0)
  {
   distance=Vector3.Distance(gameObject.transform.position,Camera.main.transform.position);
   if(distance>250){Destroy(gameObject);}


   if(!walk)
   {
    Vector3 right;
    // The ray points the way the group will walk, so the way ahead must be clear.
    if(!LEFT_WALK)
    {right = transform.TransformDirection(Vector3.back);}
    else
    {right = transform.TransformDirection(Vector3.forward);}
    if(!Physics.Raycast(RAY_POS.transform.position, right, 40))
    {
     Debug.DrawRay(RAY_POS.transform.position, Quaternion.AngleAxis(6, transform.up) * right*2, Color.green);
     for(int i=0;i<MANS.Length;i++)
     {
      if(!MANS[i].GetComponent<PED_DIE>().DIE)
      {
       MANS[i].GetComponent<Animation>().enabled=true;
      }
     }
     walk=true;
    }
   }
  }
 }

}
