/*
 * When shown, charges the lost-cargo penalty: half the cargo value, or a quarter once
 * PLAYER_XP_ELOQ reaches 3. It reports an achievement and resets the body choice so a new cargo is
 * generated.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;


 
  
  public class CARGO_FALIED : MonoBehaviour {
  
public	Text GRUZ_COST;
public	Text MY_MONEY;
public	Text ITOG;
public	Text info;


 
  
  
 void OnEnable () {
  
   if (Social.localUser.authenticated) {
      Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CARGO_LOST", 100.0d, (bool success) => { 
      }); 
   }

  
  
  GRUZ_COST.text = CARGO_MODE.MONEY + " Руб";
  // The balance shown is read before the penalty is taken off.
  MY_MONEY.text = GAME.PLAYER_MONEY + " Руб";
  // The shown total is half the value; the branch below shows a quarter when a quarter is charged.
  ITOG.text = "-"+ CARGO_MODE.MONEY/2 + " Руб";
  
  if(GAME.PLAYER_XP_ELOQ < 3){
  if(!CARGO_MODE.MAFIA_CARGO_){
  info.text = "В связи с этим событием, вам необходимо выплатить неустойку в размере 50% от стоимости груза";
  }else{
   info.text = "Ты потерял очень важный и дорогой нам груз, мы доставим его сами, но 50% от стоимости груза с тебя!";
  }
  GAME.PLAYER_MONEY -= CARGO_MODE.MONEY/2; 
  }else{
   GAME.PLAYER_MONEY -= CARGO_MODE.MONEY/4;
   ITOG.text = "-"+ CARGO_MODE.MONEY/4 + " Руб";
  if(!CARGO_MODE.MAFIA_CARGO_){
  info.text = "В связи с этим событием, вам необходимо выплатить неустойку в размере 25% от стоимости груза";
  }else{
   info.text = "Ты потерял очень важный и дорогой нам груз, мы доставим его сами, но 25% от стоимости груза с тебя!";
  }	  
  }
   // Clears the chosen body and asks CARGO_MANAGER for a new cargo.
   GAME.KUZOV_SELECT = 0;
   CARGO_MANAGER.GENERATE = 1;
 }
 
 
}
