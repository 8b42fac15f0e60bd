/*
 * Builds one randomly generated cargo offer card in a Unity UI list and, when the card is picked,
 * hands its data to the shared static CARGO_MODE state. Start rolls a cargo type (0..7) and a
 * speed bonus, calls GENERATE_DESTANATION to pick a destination and fill KM and TIME from
 * per-place distance tables, then computes the payout from weight and distance, fills the labels
 * in Russian or English, and finally calls CLOSE_ITEM to lock the card behind a driving level.
 * SELECT_ recolours every card tagged "ITEM", highlights this one and copies its name,
 * destination, time, mass, fragility, money, body type and bonuses into CARGO_MODE. Destination
 * tables depend on BASE_SERVICE.CURRENT_PLACE and on MAP_CHANGER.CURRENT_MAP_SNOW.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class ITEM_6 : MonoBehaviour

{

	/// <summary>
	/// Filled by SELECT_ with every object tagged "ITEM", so all cards can be reset to the
	/// unselected tint.
	/// </summary>
	GameObject[] GRUZ;
	 
	public AudioClip SELECT_SND;

	/// <summary>
	/// Bonus icons: Start dims all four to 10% alpha and makes an icon fully opaque only when its
	/// bonus applies to the rolled cargo.
	/// </summary>
	public Image CARGO_HEIGHT;
	public Image CARGO_DANGER;
	public Image CARGO_SPEED_TIME;
	public Image CARGO_XRUPK;
	
	/// <summary>
	/// One sprite per cargo type; types 0..5 use TEX1..TEX6 in order, type 6 uses TEX8 and type 7
	/// uses TEX7.
	/// </summary>
	public Sprite CARGO_TEX1;
	public Sprite CARGO_TEX2;
	public Sprite CARGO_TEX3;
	public Sprite CARGO_TEX4;
	public Sprite CARGO_TEX5;
	public Sprite CARGO_TEX6;
	public Sprite CARGO_TEX7;
	public Sprite CARGO_TEX8;
    
	public Image CARGO_IMAGE;
    public Text CARGO_NAME;
	public Text CARGO_MONEY;
	public Text CARGO_MASSA;
	public Text CARGO_XRUPKOST;
	public Text CARGO_DESTANATION;
	public Text CARGO_KM;
	public Text CARGO_TIME;
    /// <summary>
    /// Set to 1 for the two heavy cargo types 6 and 7; SELECT_ derives the height bonus from
    /// CARGO_WEIGHT instead.
    /// </summary>
    int HEIGHT_BONUS_ACTIVE;
	int DANGER_BONUS_ACTIVE;

	public GameObject CLOSED;
	public Text CLOSED_text;
    
    int LEVEL_NEDEED;
	
	/// <summary>
	/// Rolled cargo type 0..7; picks which block of Start runs and is passed on as
	/// CARGO_MODE.CARGO_ID.
	/// </summary>
	int GENERATE_GRUZ;
    public int MONEY_;
	int CARGO_WEIGHT;
	int CARGO_KRUPKOST;
	int DESTANATION;
    /// <summary>
    /// KM and TIME are written only by GENERATE_KM_TIME, and only when its place matches the
    /// current place; otherwise they keep their previous values.
    /// </summary>
    int KM;
    int TIME;
	public int CATEGORY;
	int KUZOV_TYPE;
	public int need_level;
	/// <summary>
	/// 1 when the delivery time is halved, else 0; passed on as CARGO_MODE.CARGO_BONUS_SPEED.
	/// </summary>
	int SPEED_BONUS_ACTIVE;
	
	/// <summary>
	/// Locks the card when the player's level is below LEVEL: shows the overlay with the required
	/// level, disables the Button and moves the card down the list. Unlocked cards are moved to the
	/// top instead.
	/// </summary>
	public void CLOSE_ITEM(int LEVEL) 
	{
     if (GAME.PLAYER_LEVEL < LEVEL)
      {
        need_level = LEVEL;
        CLOSED.SetActive(true);
        
        if (GAME.LANGUAGE == "RUSSIAN") CLOSED_text.text = "Необходим " + LEVEL + " уровень вождения!";
        else CLOSED_text.text = "Required " + LEVEL + " driving level!";
        
		gameObject.GetComponent<Button>().interactable = false;
        
        // Index LEVEL+1 orders locked cards by required level, so a level-5 card (index 6) sits
        // above a level-11 card (index 12).
        gameObject.transform.SetSiblingIndex(LEVEL+1);
      }
      else
      {
		gameObject.transform.SetAsFirstSibling();
      }
    }

    /// <summary>
    /// Order matters: the speed bonus is rolled before the cargo blocks because each block uses it
    /// to format CARGO_TIME, and GENERATE_DESTANATION runs before MONEY_ because the payout uses
    /// KM.
    /// </summary>
    void Start() 
 {
   
    CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
    CARGO_DANGER.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
	CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
	CARGO_XRUPK.GetComponent<Image>().color = new Color(1f,1f,1f,0.1f);
	 
       // Default unselected card tint; SELECT_ resets every card back to this same colour.
       gameObject.GetComponent<Image>().color = new Color(0.9f,0.9f,0.9f,0.25f);

       CLOSED.SetActive(false);

       LEVEL_NEDEED = UnityEngine.Random.Range(0, 3);
       // Random.Range with ints excludes the upper bound, so this gives 0..7 and exactly one of
       // the eight blocks below runs.
       GENERATE_GRUZ = UnityEngine.Random.Range(0,8);
	    

	   // Range(0, 6) yields 0..5, so only a roll of 1 (one chance in six) turns on the halved
	   // time.
	   SPEED_BONUS_ACTIVE = UnityEngine.Random.Range(0, 6);
       if (SPEED_BONUS_ACTIVE == 1)
	   {
		CARGO_SPEED_TIME.GetComponent<Image>().color = new Color(1f,1f,1f,1f);        
        SPEED_BONUS_ACTIVE = 1;
	   }
	   else
	   {
         SPEED_BONUS_ACTIVE = 0;  
	   }
	   


	   if (GENERATE_GRUZ == 0)
	      { 

           // Sets the destination label plus KM and TIME; it may also destroy this card if the
           // first pick matched the current place.
           GENERATE_DESTANATION();   
		   
           // Range(2, 5) yields 2, 3 or 4.
           CARGO_WEIGHT = UnityEngine.Random.Range(2, 5);
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX1;
		   
           // Payout is base ± offset plus 200 per weight unit and 100 per km. Example: offset
           // +100, weight 3, KM 14 gives 6300 + 600 + 1400 = 8300.
           MONEY_ = 6200 + UnityEngine.Random.Range(-600, 600);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);
		   
		   // CARGO_MODE is shared by every card; the card that is selected sets this flag again
		   // for its own cargo.
		   CARGO_MODE.CARGO_BONUS_XRUPK = 1;
		   CARGO_XRUPK.GetComponent<Image>().color = new Color(1f,1f,1f,1f);
		   
		    CARGO_KRUPKOST = 70;
		     
			if (GAME.LANGUAGE == "RUSSIAN")
			{
			CARGO_KM.text = KM + " км";  
	        CARGO_MONEY.text = MONEY_ + " Руб";
		    // Both operands are ints, so they are added before joining the string: weight 3 and
		    // roll 150 show as "153 kg".
		    CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(120, 180) + " кг";
		    CARGO_NAME.text = "Б/У Телевизоры";
			}
			else
			{
			CARGO_KM.text = KM + " km";	
	        CARGO_MONEY.text = MONEY_ + " Rub";
		    CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(120, 180) + " kg";
		    CARGO_NAME.text = "SECOND-HAND TVs";
			}
		     
			CARGO_XRUPKOST.text = "70 %";

           // Integer division: TIME 15 shows as "7:00" with the speed bonus, "15:00" without.
           if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
			
		   
		   
		   KUZOV_TYPE = 1;

		 // Argument is the driving level needed for this cargo type; each block passes its own
		 // threshold (5 to 11).
		 CLOSE_ITEM(5);   
		 
	      }



       if (GENERATE_GRUZ == 1)
	      {

           GENERATE_DESTANATION(); 
           
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX2;

		   CARGO_WEIGHT = UnityEngine.Random.Range(4, 6);
           MONEY_ = 7000 + UnityEngine.Random.Range(-700, 700);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);
		   
		   CARGO_KRUPKOST = 40;

           if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
		   
		   if (GAME.LANGUAGE == "RUSSIAN")
		   {
		   CARGO_MONEY.text = MONEY_ + " Руб";
		   CARGO_XRUPKOST.text = "40 %";
		   CARGO_NAME.text = "Кондиционеры";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(170, 250) + " кг";
		   CARGO_KM.text = KM + " км";
		   }
		   else
		   {
		   CARGO_MONEY.text = MONEY_ + " Rub";
		   CARGO_XRUPKOST.text = "40 %";
		   CARGO_NAME.text = "Conditioner";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(170, 250) + " kg";
		   CARGO_KM.text = KM + " km";
		   }
		   
		   KUZOV_TYPE = 1;

		  CLOSE_ITEM(5);   
		  
	     }

		
		if (GENERATE_GRUZ == 2)
	      {

           GENERATE_DESTANATION(); 
           
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX3;

		   // Range(1, 2) always returns 1.
		   CARGO_WEIGHT = UnityEngine.Random.Range(1, 2);
		   CARGO_MODE.CARGO_BONUS_XRUPK = 1;
		   CARGO_XRUPK.GetComponent<Image>().color = new Color(1f,1f,1f,1f);
           MONEY_ = 8000 + UnityEngine.Random.Range(-800, 800);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);

           if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
		   
		    CARGO_KRUPKOST = 80;
			
		   if (GAME.LANGUAGE == "RUSSIAN")
		   {
		   CARGO_MONEY.text = MONEY_ + " Руб";
		   CARGO_XRUPKOST.text = "80 %";
		   CARGO_NAME.text = "Радиодетали";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(30, 50) + " кг";
		   CARGO_KM.text = KM + " км";
		   }
		   else
		   {
		   CARGO_MONEY.text = MONEY_ + " Rub";
		   CARGO_XRUPKOST.text = "80 %";
		   CARGO_NAME.text = "Radio components";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(30, 50) + " kg";
		   CARGO_KM.text = KM + " km";
		   }
		   
		   KUZOV_TYPE = 1;

		  CLOSE_ITEM(6);   
		  
	     }



	   if (GENERATE_GRUZ == 3)
	      { 

           GENERATE_DESTANATION();   
		   
           // Range(5, 6) always returns 5.
           CARGO_WEIGHT = UnityEngine.Random.Range(5, 6);
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX4;
		   
           MONEY_ = 9000 + UnityEngine.Random.Range(-900, 900);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);
		   
		    CARGO_KRUPKOST = 50;
           
		   if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
		   
		   if (GAME.LANGUAGE == "RUSSIAN")
		   {
		   CARGO_MONEY.text = MONEY_ + " Руб";
		   CARGO_XRUPKOST.text = "50 %";
		   CARGO_NAME.text = "Эл.оборудование";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(600, 850) + " кг";
		   CARGO_KM.text = KM + " км";
		   }
		   else
		   {
		   CARGO_MONEY.text = MONEY_ + " Rub";
		   CARGO_XRUPKOST.text = "50 %";
		   CARGO_NAME.text = "Electro equipment";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(600, 850) + " kg";
		   CARGO_KM.text = KM + " km";
		   }
		   
		   KUZOV_TYPE = 1;

		  CLOSE_ITEM(7);   
		 
	      }
		  
		  if (GENERATE_GRUZ == 4)
	      {

           GENERATE_DESTANATION(); 
           
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX5;

		   CARGO_WEIGHT = UnityEngine.Random.Range(4, 6);
		   CARGO_MODE.CARGO_BONUS_XRUPK = 1;
		   CARGO_XRUPK.GetComponent<Image>().color = new Color(1f,1f,1f,1f);
           MONEY_ = 10000 + UnityEngine.Random.Range(-1000, 1000);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);
		   
		    CARGO_KRUPKOST = 85;
		   
		   if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
		   
		   if (GAME.LANGUAGE == "RUSSIAN")
		   {
		   CARGO_MONEY.text = MONEY_ + " Руб";
		   CARGO_XRUPKOST.text = "85 %";
		   CARGO_NAME.text = "Комплектующие";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(500, 850) + " кг";
		   CARGO_KM.text = KM + " км";
		   }
		   else
		   {
		   CARGO_MONEY.text = MONEY_ + " Rub";
		   CARGO_XRUPKOST.text = "85 %";
		   CARGO_NAME.text = "Accessories";
		   CARGO_MASSA.text = CARGO_WEIGHT + UnityEngine.Random.Range(500, 850) + " kg";
		   CARGO_KM.text = KM + " km";
		   }
		   
		   KUZOV_TYPE = 1;

		  CLOSE_ITEM(9);   
		  
	     }


       if (GENERATE_GRUZ == 5)
	      {

           GENERATE_DESTANATION(); 
           
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX6;

		   // Range(1, 3) yields 1 or 2; unlike the lighter types, the mass label here shows the
		   // weight alone in tons.
		   CARGO_WEIGHT = UnityEngine.Random.Range(1, 3);
		  
           MONEY_ = 11000 + UnityEngine.Random.Range(-1100, 1100);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);
		   
		   CARGO_KRUPKOST = 20;
		   
		   if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
		   
		   if (GAME.LANGUAGE == "RUSSIAN")
		   {
		   CARGO_MONEY.text = MONEY_ + " Руб";
		   CARGO_XRUPKOST.text = "20 %";
		   CARGO_NAME.text = "Эл. Кабель";
		   CARGO_MASSA.text = CARGO_WEIGHT + " тонн"; 
		   CARGO_KM.text = KM + " км";
		   }
		   else
		   {
		   CARGO_MONEY.text = MONEY_ + " Rub";
		   CARGO_XRUPKOST.text = "20 %";
		   CARGO_NAME.text = "Electro cable";
		   CARGO_MASSA.text = CARGO_WEIGHT + " tons"; 
		   CARGO_KM.text = KM + " km";
		   }
		   
		   KUZOV_TYPE = 1;

		  CLOSE_ITEM(10);   
		  
	     }
		 
		 
		  if (GENERATE_GRUZ == 6)
	      {

           GENERATE_DESTANATION(); 
           
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX8;

		   // Weight 8 exceeds 6, so SELECT_ also sets the height bonus for this cargo.
		   CARGO_WEIGHT = 8;

            HEIGHT_BONUS_ACTIVE = 1;			
		   CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
		   CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f,1f,1f,1f);
           MONEY_ = 13000 + UnityEngine.Random.Range(-1200, 1200);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);
		   
		   CARGO_KRUPKOST = 60;
		   
		   if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
			
			
		   if (GAME.LANGUAGE == "RUSSIAN")
		   {
		   CARGO_MASSA.text = CARGO_WEIGHT + " тонн";  
		   CARGO_MONEY.text = MONEY_ + " Руб";
		   CARGO_XRUPKOST.text = "60 %"; 
		   CARGO_NAME.text = "Турбина"; 
		   CARGO_KM.text = KM + " км";
		   }
		   else
		   {
		   CARGO_MASSA.text = CARGO_WEIGHT + " tons"; 
		   CARGO_MONEY.text = MONEY_ + " Rub";
		   CARGO_XRUPKOST.text = "60 %"; 
		   CARGO_NAME.text = "Turbine"; 
		   CARGO_KM.text = KM + " km";
		   }
		   
		   // Only this cargo type sets body type 2; all others use 1.
		   KUZOV_TYPE = 2;

		  CLOSE_ITEM(11);   
		  
	     }
		 
		 
		  if (GENERATE_GRUZ == 7)
	      {

		   // Type 7 skips GENERATE_DESTANATION: the destination is fixed and the label is Russian
		   // whatever the language, so DESTANATION is left unset.
		   CARGO_DESTANATION.text = "Военная база " + '\u0022' + "Заря" + '\u0022'.ToString();
		   // Distance to the fixed base from each starting place; only the pair matching
		   // BASE_SERVICE.CURRENT_PLACE takes effect.
		   GENERATE_KM_TIME(1, 20);
		   GENERATE_KM_TIME(2, 14);
		   GENERATE_KM_TIME(3, 15);
		   GENERATE_KM_TIME(4, 6);
		   GENERATE_KM_TIME(5, 34);
		   GENERATE_KM_TIME(6, 20);
		   GENERATE_KM_TIME(9, 22);
		   GENERATE_KM_TIME(10, 25);

           // On the snow map this cargo is not offered; Unity destroys the object at the end of
           // the frame, so the rest of Start still runs.
           if (MAP_CHANGER.CURRENT_MAP_SNOW) Destroy(gameObject);
		   
           CARGO_IMAGE.GetComponent<Image>().sprite = CARGO_TEX7;

		   CARGO_WEIGHT = 9;

            HEIGHT_BONUS_ACTIVE = 1;			
		   CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
		   CARGO_HEIGHT.GetComponent<Image>().color = new Color(1f,1f,1f,1f);
           MONEY_ = 14000 + UnityEngine.Random.Range(-1300, 1300);
           MONEY_ = MONEY_ + (CARGO_WEIGHT*200)+(KM*100);
		   
		   CARGO_KRUPKOST = 35;
		   
		   if (SPEED_BONUS_ACTIVE == 1)
		    CARGO_TIME.text = TIME / 2 + ":00";
           else
		    CARGO_TIME.text = TIME + ":00";
			
		   // Labels in this block are written only in Russian, unlike the other types.
		   CARGO_MONEY.text = MONEY_ + " Руб";
		   CARGO_XRUPKOST.text = "35 %";
		   CARGO_NAME.text = "Антенна FZ1200";
		   CARGO_MASSA.text = CARGO_WEIGHT + " тонн"; 
		   CARGO_KM.text = KM + " км";
		   
		   KUZOV_TYPE = 1;

		  CLOSE_ITEM(11);   
		  
	     }

		 
	 
 }//START
//#########################################
	public void GENERATE_KM_TIME(int CUR_PLACE, int KM_)
	{
      // Applies this distance only if CUR_PLACE is the player's current place. TIME is KM_ plus a
      // roll of -2..2, so KM_ 14 gives TIME between 12 and 16.
      if (BASE_SERVICE.CURRENT_PLACE == CUR_PLACE)
	  {
      KM = KM_;
      TIME = KM_ + UnityEngine.Random.Range(-2, 3);
	  }
	  
	}

    /// <summary>
    /// Picks a destination, writes its localized label and, through GENERATE_KM_TIME, the KM and
    /// TIME from the current place. On the snow map the normal pick is replaced by a snow-only
    /// list.
    /// </summary>
    public void GENERATE_DESTANATION() 
   {

    // Range(1, 13) yields destinations 1..12.
    DESTANATION = UnityEngine.Random.Range(1, 13);
	
	// A pick equal to the current place triggers a fresh recursive pick (which sets label, KM and
	// TIME) and then destroys this card.
	if(DESTANATION == BASE_SERVICE.CURRENT_PLACE){
	GENERATE_DESTANATION();
    Destroy(gameObject);                      
    }
	
	//#####################################################################################
	if (!MAP_CHANGER.CURRENT_MAP_SNOW)
	{
	// The second condition keeps a destination from ever matching the current place; the single &
	// evaluates both sides.
	if (DESTANATION == 1 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                       
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "с.Нижнегорское"; 
	else CARGO_DESTANATION.text = "v. Nizhnegorskoye"; 
	
	// Example: starting at place 3, destination 1 gives KM 9 and TIME 7..11.
	GENERATE_KM_TIME(2, 18);
    GENERATE_KM_TIME(3, 9);
    GENERATE_KM_TIME(4, 14);
    GENERATE_KM_TIME(5, 16);
    GENERATE_KM_TIME(6, 6);
    GENERATE_KM_TIME(9, 21);
    GENERATE_KM_TIME(10, 12);

    }

    if (DESTANATION == 2 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "г. Южный"; 
	else CARGO_DESTANATION.text = "South city"; 
	
	GENERATE_KM_TIME(1, 18);
    GENERATE_KM_TIME(3, 9);
    GENERATE_KM_TIME(4, 12);
    GENERATE_KM_TIME(5, 25);
    GENERATE_KM_TIME(6, 22);
    GENERATE_KM_TIME(9, 8);
    GENERATE_KM_TIME(10, 15);

    }
  
    if (DESTANATION == 3 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "г. Озерск"; 
	else CARGO_DESTANATION.text = "Ozersk city"; 
	
	GENERATE_KM_TIME(1, 8);
    GENERATE_KM_TIME(2, 10);
    GENERATE_KM_TIME(4, 10);
    GENERATE_KM_TIME(5, 19);
    GENERATE_KM_TIME(6, 13);
    GENERATE_KM_TIME(9, 14);
    GENERATE_KM_TIME(10, 10);
    }

      
    if (DESTANATION == 4 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Месторождение " + '\u0022' +"Северное" + '\u0022'.ToString();
	else CARGO_DESTANATION.text = "North oilfield"; 
	
	GENERATE_KM_TIME(1, 14);
    GENERATE_KM_TIME(2, 13);
    GENERATE_KM_TIME(3, 10);
    GENERATE_KM_TIME(5, 28);
    GENERATE_KM_TIME(6, 14);
    GENERATE_KM_TIME(9, 20);
    GENERATE_KM_TIME(10, 20);
    }

  
    if (DESTANATION == 5 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Морской порт"; 
	else CARGO_DESTANATION.text = "Sea port"; 
	
	GENERATE_KM_TIME(1, 16);
    GENERATE_KM_TIME(2, 25);
    GENERATE_KM_TIME(3, 18);
    GENERATE_KM_TIME(4, 28);
    GENERATE_KM_TIME(6, 21);
    GENERATE_KM_TIME(9, 24);
    GENERATE_KM_TIME(10, 11);
    // The sea port table is the only one with a distance from place 12.
    GENERATE_KM_TIME(12, 24);
    }


    if (DESTANATION == 6 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Медвежья гора"; 
	else CARGO_DESTANATION.text = "Bear mountain"; 
	
	GENERATE_KM_TIME(1, 7);
    GENERATE_KM_TIME(2, 22);
    GENERATE_KM_TIME(3, 13);
    GENERATE_KM_TIME(4, 14);
    GENERATE_KM_TIME(5, 21);
    GENERATE_KM_TIME(9, 27);
    GENERATE_KM_TIME(10, 19);
    }

   
    if (DESTANATION == 7 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Военная база " + '\u0022' +"Заря" + '\u0022'.ToString();
	else CARGO_DESTANATION.text = "Military base"; 
	
	GENERATE_KM_TIME(1, 20);
    GENERATE_KM_TIME(2, 14);
    GENERATE_KM_TIME(3, 15);
    GENERATE_KM_TIME(4, 6);
    GENERATE_KM_TIME(5, 34);
    GENERATE_KM_TIME(6, 20);
    GENERATE_KM_TIME(9, 22);
    GENERATE_KM_TIME(10, 25);
    }

      
    if (DESTANATION == 8 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "д. Лесная роща"; 
	else CARGO_DESTANATION.text = "v. Forest grove"; 
	
	GENERATE_KM_TIME(1, 8);
    GENERATE_KM_TIME(2, 16);
    GENERATE_KM_TIME(3, 10);
    GENERATE_KM_TIME(4, 7);
    GENERATE_KM_TIME(5, 24);
    GENERATE_KM_TIME(6, 7);
    GENERATE_KM_TIME(9, 23);
    GENERATE_KM_TIME(10, 18);
    }

  
    if (DESTANATION == 9 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Карьер " + '\u0022' +"Дружба" + '\u0022'.ToString();
	else CARGO_DESTANATION.text = "Career"; 
	
	GENERATE_KM_TIME(1, 7);
    GENERATE_KM_TIME(2, 9);
    GENERATE_KM_TIME(3, 14);
    GENERATE_KM_TIME(4, 20);
    GENERATE_KM_TIME(5, 24);
    GENERATE_KM_TIME(6, 27);
    GENERATE_KM_TIME(10, 13);
    }

    if (DESTANATION == 10 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "с. Каменное"; 
	else CARGO_DESTANATION.text = "v. Stone"; 
	
	GENERATE_KM_TIME(1, 12);
    GENERATE_KM_TIME(2, 14);
    GENERATE_KM_TIME(3, 10);
    GENERATE_KM_TIME(4, 20);
    GENERATE_KM_TIME(5, 11);
    GENERATE_KM_TIME(6, 19);
    GENERATE_KM_TIME(9, 13);

    }

  
	if (DESTANATION == 11 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Леспромхоз " + '\u0022' +"Южный" + '\u0022'.ToString();
	else CARGO_DESTANATION.text = "South Sawmill"; 
	
	GENERATE_KM_TIME(1, 12);
    GENERATE_KM_TIME(2, 9);
    GENERATE_KM_TIME(3, 6);
    GENERATE_KM_TIME(4, 4);
    GENERATE_KM_TIME(5, 14);
    GENERATE_KM_TIME(6, 14);
    GENERATE_KM_TIME(9, 16);
    GENERATE_KM_TIME(10, 16);
    }


   
	if (DESTANATION == 12 & !(BASE_SERVICE.CURRENT_PLACE == DESTANATION))
	{                        
	if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Леспромхоз " + '\u0022' +"Восточный" + '\u0022'.ToString();
	else CARGO_DESTANATION.text = "East Sawmill"; 
	
	GENERATE_KM_TIME(1, 10);
    GENERATE_KM_TIME(2, 11);
    GENERATE_KM_TIME(3, 6);
    GENERATE_KM_TIME(4, 16);
    GENERATE_KM_TIME(5, 24);
    GENERATE_KM_TIME(6, 16);
    GENERATE_KM_TIME(9, 12);
    GENERATE_KM_TIME(10, 4);

    }//12
	}
    //#####################################################################################
  
  //#####################################################################################SNOW 
  if (MAP_CHANGER.CURRENT_MAP_SNOW)
  {
    // Snow map: the destination is re-rolled from 0..5 and overrides the label set by the
    // normal-map pick above.
    DESTANATION = UnityEngine.Random.Range(0, 6);
	
	
     if (DESTANATION == 0)
	  {
	   if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "с. Приморское"; 
	   else CARGO_DESTANATION.text = "Seaside village"; 
	 
	   // Distances here apply only when the current place is 99.
	   GENERATE_KM_TIME(99, 12);

      }

    if (DESTANATION == 1)
	  {
	   if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Морской порт"; 
	   else CARGO_DESTANATION.text = "Seaport"; 
	 
	   GENERATE_KM_TIME(99, 14);

      }


     if (DESTANATION == 2)
	  {
	   if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "с. Северное"; 
	   else CARGO_DESTANATION.text = "Northern village"; 
	 
	   GENERATE_KM_TIME(99, 11);

      }

    if (DESTANATION == 3)
	  {
	   if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Месторождение " + '\u0022' +"Русское" + '\u0022'.ToString();
	   else CARGO_DESTANATION.text = "OilField " + '\u0022' +" Russian" + '\u0022'.ToString(); 
	 
	   GENERATE_KM_TIME(99, 9);

      }

       if (DESTANATION == 4)
	  {
	   if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Метеостанция"; 
	   else CARGO_DESTANATION.text = "Weather station"; 
	 
	   GENERATE_KM_TIME(99, 11);

      }



      if (DESTANATION == 5)
	  {
	   if (GAME.LANGUAGE == "RUSSIAN") CARGO_DESTANATION.text = "Фабрика"; 
	   else CARGO_DESTANATION.text = "Factory"; 
	 
	   GENERATE_KM_TIME(99, 8);

      }
	  
	  
	}
	//#####################################################################################
	
 }	//#########################################
	
	/// <summary>
	/// Card click handler: plays the select sound, dims all "ITEM" cards, highlights this one green
	/// and copies this card's data into CARGO_MODE, overwriting whatever an earlier card wrote
	/// there.
	/// </summary>
	public void SELECT_() 
	{
	AudioSource.PlayClipAtPoint(SELECT_SND, Camera.main.transform.position);
	GRUZ = GameObject.FindGameObjectsWithTag("ITEM");
    foreach (GameObject search in GRUZ)
     {
		search.GetComponent<Image>().color = new Color(0.9f,0.9f,0.9f,0.25f);
     }

    // Marks that a cargo has been chosen.
    CARGO_MANAGER.SELECT_GRUZ = 1;
    gameObject.GetComponent<Image>().color = new Color(0f,1f,0f,1f);

          CARGO_MODE.GRUZ_KUDA = CARGO_DESTANATION.text;
          CARGO_MODE.GRUZ_NAME = CARGO_NAME.text;

          // Both start from the same generated time; any countdown happens outside this class.
          CARGO_MODE.TIME = TIME;
          CARGO_MODE.MAX_TIME = TIME;

          CARGO_MODE.MASSA = CARGO_WEIGHT;
          CARGO_MODE.XRUPKOST = CARGO_KRUPKOST;
          CARGO_MODE.MONEY = MONEY_;
          CARGO_MODE.KUZOV = KUZOV_TYPE;
		  CARGO_MODE.CARGO_ID = GENERATE_GRUZ;
		  CARGO_MODE.CARGO_BONUS_SPEED = SPEED_BONUS_ACTIVE;
		  // Category is a fixed 7 for every card of this class.
		  CARGO_MODE.CARGO_CATERGORY = 7;
		  
		  //bonus
		  CARGO_MODE.CARGO_BONUS_DANGER = DANGER_BONUS_ACTIVE;
		  // Recomputed from the cargo type so only this card's fragility bonus counts: types 0, 2
		  // and 4 set it in Start.
		  CARGO_MODE.CARGO_BONUS_XRUPK = (GENERATE_GRUZ == 0 || GENERATE_GRUZ == 2 || GENERATE_GRUZ == 4) ? 1 : 0;
		  
		  // Only types 6 (weight 8) and 7 (weight 9) exceed 6; all other types roll at most 5.
		  if (CARGO_WEIGHT > 6)
	       CARGO_MODE.CARGO_BONUS_HEIGHT = 1;
	      else
           CARGO_MODE.CARGO_BONUS_HEIGHT = 0;//без бонуса
		  
	}
	
}
