using UnityEngine;

public class croosbuttonDisqualifyEvents : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if(Utility.isClicked_2D(collider2D)){
			// Clears the dialogue flag so gated buttons respond once the popup is hidden.
			AppController.isDialogue =false;

			gameObject.transform.parent.gameObject.SetActive(false);
			
		}
	}
}
