using UnityEngine;

public class competitionconfirmed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if (Utility.isClicked_2D (collider2D)){


				if(AppController.isSound){
				Utility.SoundPollInitCall();
				}


						AppController.isDialogue = false;
						// Hides the grandparent, which is the whole popup, after clearing the
						// dialogue flag.
						gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive (false);

				
				}
	
	}
}
