/*
 * A button handler that stores this horn's ID_ in the static GUDOK_.ID.
 */
using UnityEngine;

public class HORN_ : MonoBehaviour {
public int ID_;

	public void SELECT_HORN (){
		GUDOK_.ID = ID_;
	}
}
