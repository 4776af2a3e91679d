/*
 * A click selects this object's nailNumber as the nail design and flags the change.
 */
using UnityEngine;

public class nailidentifier : MonoBehaviour {

	public int nailNumber;

	void Start () {
	
	}
	

	void Update () {

		if(Utility.isClicked_2D(collider2D))
		{
			AppController.isNailChanged = true;
			AppController.nail_Design_Selected = nailNumber;
		}
	
	}
}
