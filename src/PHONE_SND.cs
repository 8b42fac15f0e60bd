/*
 * Each enable plays SND at the main camera and, on mobile with GAME.VIBRATE 1, calls Vibrate(600).
 */
using UnityEngine;

public class PHONE_SND : MonoBehaviour
{
 public AudioClip SND;

 void OnEnable ()
 {
  AudioSource.PlayClipAtPoint(SND,Camera.main.transform.position);
  if(GAME.VIBRATE==1 && Application.isMobilePlatform)
  {
   IntenseVibration.Instance.Vibrate(600);
  }
 }

}
