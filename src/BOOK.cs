/*
 * A collectible that shows page ID_, saves that it was taken and counts all collected books. It
 * reports an achievement on the 17th and destroys itself on pickup, or on enable if it was already
 * taken.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

 
public class BOOK : MonoBehaviour {


public int ID_;
int this_ID;

 
public GameObject UI_;
public AudioClip OPEN_;

private int ALL_;

void OnTriggerEnter (Collider car2){

 if(car2.gameObject.tag == "Player"){
	 
	 
	 PHOTO_COLLAGE.SHOW_PAGE = ID_;
	 
	 	   
	 AudioSource.PlayClipAtPoint(OPEN_, Camera.main.transform.position); 
	 
	 UI_.gameObject.SetActive(true);
	 
	 
	 
	 PlayerPrefs.SetInt("BOOK_"+ID_, 1);
	 
	 
     
	 // The running total is stored apart from the per-book keys and only ever goes up. It is saved
	 // right after the check.
	 ALL_ = PlayerPrefs.GetInt("ALL_BOOK");
	 
	 ALL_ = ALL_ + 1;
	 
	 if(ALL_ == 17){
		 
		                  if (Social.localUser.authenticated) {
                          Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ALL_BOOKS", 100.0d, (bool success) => { 
                          }); 
                          }
		 
	 }
	 
	 
	 PlayerPrefs.SetInt("ALL_BOOK", ALL_);

                          PlayerPrefs.Save();
	 
	 
	 
	 Destroy(this.gameObject);

 }
}
 
 
 void OnEnable () {
	 
	 
	 
	 
	 this_ID = PlayerPrefs.GetInt("BOOK_"+ID_);
	 
	 // An already collected book removes itself as soon as it is enabled.
	 if(this_ID == 1){
		 
		 Destroy(this.gameObject);
	 }
	 
	 
	 
	 
 }
 
}
