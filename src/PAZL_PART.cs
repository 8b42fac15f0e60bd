using UnityEngine;

public class PAZL_PART : MonoBehaviour
{
  public int ID;

	void OnEnable ()
  {
  // A missing key reads as 0, so a piece never unlocked hides its sprite on every enable.
  if(PlayerPrefs.GetInt("PAZL_PART"+ID)==0)
  {
   gameObject.GetComponent<SpriteRenderer>().enabled=false;
  }
  else
  {
   gameObject.GetComponent<SpriteRenderer>().enabled=true;
  }
 }
}
