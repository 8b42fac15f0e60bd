/*
 * Lets the player choose a bribe in steps of 500, shows the success chance that amount gives
 * against the cargo's value, and on accept rolls the outcome. The static Success holds the result
 * for other code.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
 
  
  public class BRIBE_UI_ : MonoBehaviour { 

public static bool Success;

private int money;

public Text MONEY_;
public Text CNANCE_;
public Image PERCENT_;
private float chance;

private int rnd;

 
 public void BRIBE_ACCEPT() {
	// The roll is drawn from chance to 99, so a higher offer raises the lowest possible roll. For
	// example, at chance 50 every roll is at least 50, which beats the RESPECT 0 threshold.
	rnd = UnityEngine.Random.Range((int)chance, 100);
	 
	  // With RESPECT 0 the threshold is 49; with RESPECT 1 it is 99, which only a full offer exceeds.
	  if(rnd > 50 + GAME.RESPECT * 50-1){
		// Money is taken only when the bribe succeeds.
		GAME.PLAYER_MONEY -= money;
		GAME.SAVE_GAME = true;
		Success = true;
	}else{
		Success = false;
	}
 }
 
 
/// <summary>
/// Resets the offer and its chance, so a new stop starts from nothing.
/// </summary>
void OnEnable () {
	
  Success = false;
	
	 money = 0;
	 chance = 0;
	 CNANCE_.GetComponent<Text>().text =  "" + chance + " %";
	 PERCENT_.GetComponent<Image>().fillAmount = 0;
	 
	 if(GAME.LANGUAGE == "RUSSIAN"){
		 MONEY_.GetComponent<Text>().text =  "" +money+ " руб";
	 }else{
		 MONEY_.GetComponent<Text>().text =  "" +money+ " Rub";
	 }
 }
 
 /// <summary>
 /// Lowers the offer by 500, never below 0, and recalculates the chance.
 /// </summary>
 public void LEFT_() {
	 
	 money = money - 500;
	 
	 if(money < 0){
		 money = 0;
	 }
	 
	 // The chance is 450 per cent of the offer relative to the cargo value, capped at 100. For
	 // example, an offer of 1000 on cargo worth 9000 gives 50 %.
	 chance = money*450 / CARGO_MODE.MONEY;
	 
	 
	 if(chance > 100){
		 chance = 100;
	 }
	 if(chance < 0){ 
		 chance = 0;
	 }
	 
	 if(GAME.LANGUAGE == "RUSSIAN"){
		 MONEY_.GetComponent<Text>().text =  "" +money+ " руб";
	 }else{
		 MONEY_.GetComponent<Text>().text =  "" +money+ " Rub";
	 }

	 CNANCE_.GetComponent<Text>().text =  "" + chance + " %";
	 PERCENT_.GetComponent<Image>().fillAmount = chance/100;
	 
 }
 
  /// <summary>
  /// Raises the offer by 500, never above the player's current money, and recalculates the chance.
  /// </summary>
  public void RIGHT_() {
	 
	 money = money + 500;
	 
	 if(money > GAME.PLAYER_MONEY){
		 money = GAME.PLAYER_MONEY;
	 }
	 
	 chance = money*450 / CARGO_MODE.MONEY;
	 
	 if(chance > 100){
		 chance = 100;
	 }
	 if(chance < 0){ 
		 chance = 0;
	 }
	 
	 if(GAME.LANGUAGE == "RUSSIAN"){
		 MONEY_.GetComponent<Text>().text =  "" +money+ " руб";
	 }else{
		 MONEY_.GetComponent<Text>().text =  "" +money+ " Rub";
	 }
	 
	 CNANCE_.GetComponent<Text>().text =  "" + chance + " %";
	 PERCENT_.GetComponent<Image>().fillAmount = chance/100;
	 
 }
 
}
