/*
 * Keeps a shared value, peregrev_status, that rises while engineRPM is above 6500 with gas above
 * 0.5, and falls below 6500. Update maps it onto the fill bar, smoke, overhead panel, sound and
 * engine animator. Above 0.2 the panel and smoke show. Above 1, gas and brake are zeroed every
 * frame. That lasts until the value is under 0.001 with RPM below 6000. Awake resets the static
 * value for each new instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class PEREGREV : MonoBehaviour
{
 public GameObject smoke_particle;
 public RCC_CarControllerV3 currentCarController;
 public GameObject overhead;
 public GameObject sound;
 public static float peregrev_status;
 private int show_status;
 public Image polosa;
 public Image engine;
 private int peregrev_predel;
 public static int peregrev_UPD;




 private void Awake()
 {
  peregrev_status=0;
  overhead.SetActive(false);
  polosa.GetComponent<Image>().fillAmount=0;
  peregrev_predel=0;
  engine.GetComponent<Animator>().enabled=false;
 }
 void Update ()
 {
  if(overhead.activeInHierarchy)
  {
   polosa.GetComponent<Image>().fillAmount=peregrev_status;
  }

  if(peregrev_status>1)
  {
   smoke_particle.GetComponent<EllipsoidParticleEmitter>().minEmission=25;
   smoke_particle.GetComponent<EllipsoidParticleEmitter>().maxEmission=25;
   peregrev_predel=1;
   sound.SetActive(true);
   engine.GetComponent<Animator>().enabled=true;
  }
  if(peregrev_predel==1)
  {
   currentCarController.gasInput=0;
   currentCarController.brakeInput=0;
  }
  if(peregrev_status>0.2f)
  {
   smoke_particle.GetComponent<EllipsoidParticleEmitter>().emit=true;
   smoke_particle.GetComponent<EllipsoidParticleEmitter>().minEmission=15;
   smoke_particle.GetComponent<EllipsoidParticleEmitter>().maxEmission=15;
   overhead.SetActive(true);
  }else
  if(peregrev_status<0.001f && currentCarController.engineRPM<6000)
  {smoke_particle.GetComponent<EllipsoidParticleEmitter>().minEmission=0;
   smoke_particle.GetComponent<EllipsoidParticleEmitter>().maxEmission=0;
   smoke_particle.GetComponent<EllipsoidParticleEmitter>().emit=false;
   peregrev_predel=0;
   peregrev_status=0;
   sound.SetActive(false);
   engine.GetComponent<Animator>().enabled=false;
   engine.GetComponent<Image>().color=new Color(1,1,1,0.9f);
   overhead.SetActive(false);
  }
  if(currentCarController.engineRPM>6500f && currentCarController.gasInput>0.5f)
  {
   if(!DIRT_ZONE.GRAZZ)
   {
    // With peregrev_UPD 0 and DIRT_ZONE.GRAZZ false, values below 0.2 rise by 1/30+1/40, about
    // 0.058 per second, so about 3.4 s to reach 0.2. From there they rise by 1/30+1/8, about 0.158
    // per second, so about 5 s more to pass 1.
    peregrev_status+=Time.deltaTime/30-peregrev_UPD*8;
   }
   if(peregrev_status<0.2f)
   {
    peregrev_status+=Time.deltaTime/40-peregrev_UPD*8;
    smoke_particle.GetComponent<EllipsoidParticleEmitter>().minEmission=0;
    smoke_particle.GetComponent<EllipsoidParticleEmitter>().maxEmission=0;
    smoke_particle.GetComponent<EllipsoidParticleEmitter>().emit=false;
   }
   else
   {
    peregrev_status+=Time.deltaTime/8-peregrev_UPD*2;
   }
  }
  else
   if(peregrev_status>0 && currentCarController.engineRPM<6500)
  {
   // At 1/8 per second, cooling from 1 takes about 8 s. The value can dip below zero, and the
   // reset branch snaps it to 0.
   peregrev_status-=Time.deltaTime/8;
  }
 }
}
