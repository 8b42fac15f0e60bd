/*
 * Handles lane changes for a traffic car. A shift starts at random or when the horn sounds within
 * 60 units. It then blinks the LEFT or RIGHT indicator and slides the car along z for a few
 * seconds. Lanes are told apart by local z near 1155, 1150 and 1146. Any trigger contact blocks
 * new shifts, and a close pass by the camera at speed adds one to TRAFFIC_MANAGMENT.OBGON, at most
 * once per car through OBG.
 */
using UnityEngine;

public class TRAFFIC_LEFTRIGHT : MonoBehaviour {

	public GameObject LEFT;

	public GameObject RIGHT;
	
	int perestroy_rnd;

	int PR_;

	float mig;

	float per_;

	bool isEmpty;

	int side;

	float timer;

	public BoxCollider LEFT_COLL;

	public BoxCollider RIGHT_COLL;

	float distance;

	bool nned;

	bool OBG;

	void OnEnable()
	{
		isEmpty = true;
		
		if(gameObject.transform.localPosition.z == 1155.05f)
		{
			LEFT_COLL.enabled = false;
		}
		
		if(gameObject.transform.localPosition.z == 1146.08f)
		{
		   RIGHT_COLL.enabled = false;
		}
		
	}
	
	/// <summary>
	/// Setting perestroy_rnd to -2 stops blinking, and with isEmpty false both random and horn
	/// shifts are blocked.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		isEmpty = false;
		RIGHT.SetActive(false);
		LEFT.SetActive(false);
        perestroy_rnd = -2;

	}
		   
    void LETS_RIGHT()
	{
		
		if(perestroy_rnd == -1)
		{
		  
		   // mig climbs 2 per second. The indicator is on for 0.5 s while mig goes from 0 to 1,
		   // then mig resets to -1 for 0.5 s off, a 1 s blink.
		   mig += Time.deltaTime * 2f;
		   
		   if(mig > 0f & mig < 1f)
		   {
			   
			 RIGHT.SetActive(true);
		    
		   }else{
			   
			   RIGHT.SetActive(false);
		   }
		   
		   if(mig > 1f) {
			   
			   mig = -1f;
		   }
		   
		}
	  
	}
	
	void LETS_LEFT()
	{
		
		if(perestroy_rnd == -1)
		{
		  
		   mig += Time.deltaTime * 2f;
		   
		   if(mig > 0f & mig < 1f)
		   {
			   
			 LEFT.SetActive(true);
		    
		   }else{
			   
			   LEFT.SetActive(false);
		   }
		   
		   if(mig > 1f) {
			   
			   mig = -1f;
		   }
		   
		}
	  
	}
	
	

	// Update is called once per frame
	void Update () {

	  
	  
	  if(Time.frameCount % 70 == 0)
	  {
		  
		  distance = Vector3.Distance(Camera.main.transform.position,gameObject.transform.position);
		  
		  if(Camera.main.transform.position.x+20f > gameObject.transform.position.x & !OBG & distance < 11f & RCC_CarControllerV3.CAR_SPEED > 70)
		  {
			  TRAFFIC_MANAGMENT.OBGON ++;
			  OBG = true;
		  }
		  
	  }
	  

       // per_ falls from 2 by one unit per 2.4 s, so a shift lasts (2 - 0.1) * 2.4 = 4.56 s and
       // moves about 4.56 units. Side 1 goes toward lower z and side 2 toward higher z.
       if(per_ > 0f){

           per_-=Time.deltaTime/2.4f;

      if(side == 1){

       transform.position -= Vector3.forward * Time.deltaTime;
      
      }

      if(side == 2){

       transform.position -= Vector3.back * Time.deltaTime;
      
      }

      if(per_ < 0.1f)
      {
     
        per_ = 0f;
        
        LEFT.SetActive(false);
        
        RIGHT.SetActive(false);
        
        perestroy_rnd = -2;
     }
  }

   if(side == 1){LETS_RIGHT();}
   if(side == 2){LETS_LEFT();}

   

   timer += Time.deltaTime;

   // nned latches, so the horn moves a car only once. Horn shifts leave perestroy_rnd unchanged,
   // so the indicator blinks only if it is already -1 and otherwise stays lit.
   if(RCC_MobileButtons.GUDOK_PLAY > 0 & isEmpty & nned == false){

      distance = Vector3.Distance(Camera.main.transform.position,gameObject.transform.position);

      if(distance < 60){

      nned = true;

       if(gameObject.transform.localPosition.z > 1154 & gameObject.transform.localPosition.z < 1156)
       {
		   
        RIGHT.SetActive(true); side = 1; per_ = 2f; LETS_RIGHT();
        
       }
       if(gameObject.transform.localPosition.z > 1145 & gameObject.transform.localPosition.z < 1147)
       {
		 
        LEFT.SetActive(true); side = 2; per_ = 2f; LETS_LEFT();
        
       }
       
       if(gameObject.transform.localPosition.z > 1149 & gameObject.transform.localPosition.z < 1151)
       {
		   
		   PR_ = Random.Range(0,2);
		   if(PR_ == 1){
	     
		 RIGHT.SetActive(true); side = 1; per_ = 2f; LETS_RIGHT();
        }else{
		 LEFT.SetActive(true); side = 2; per_ = 2f; LETS_LEFT();
        }
       
       }
      }
    }

   // After 7 s, while the car is clear, a new value from 0 to 299 is rolled each frame. Rolling 1,
   // a 1 in 300 chance per frame, starts a shift, and -1 or -2 stops further rolls.
   if(isEmpty && perestroy_rnd != 1 && perestroy_rnd != -1 && perestroy_rnd != -2 && timer > 7){
	  perestroy_rnd = Random.Range(0,300);
   }

   if(perestroy_rnd == 1){

     


    // Lanes are matched by exact float equality, unlike the horn's ranges. Setting -1 afterwards
    // enables blinking and stops rerolls.
    if(gameObject.transform.localPosition.z == 1155.05f)
    {
        RIGHT.SetActive(true); side = 1; per_ = 2f; LETS_RIGHT();
    }
    if(gameObject.transform.localPosition.z == 1146.08f)
    {
        LEFT.SetActive(true); side = 2; per_ = 2f; LETS_LEFT();
    }
    
    if(gameObject.transform.localPosition.z == 1150.63f)
    {
	   PR_ = Random.Range(0,2);
		   if(PR_ == 1){
        RIGHT.SetActive(true); side = 1; per_ = 2f; LETS_RIGHT();
       }else{
        LEFT.SetActive(true); side = 2; per_ = 2f; LETS_LEFT();
       }
    }

    perestroy_rnd = -1;

   }
  
  }
}
