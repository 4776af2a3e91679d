using UnityEngine;

public class quitGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {	
		
		// This button is not gated on the dialogue flag, so it quits even while a dialogue is
		// open.
		if (Utility.isClicked_2D (collider2D)) {
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall();
			}
		
			Application.Quit();
			}
	}

}
