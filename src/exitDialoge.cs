using UnityEngine;

public class exitDialoge : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Closes the parent dialogue and releases the dialogue lock.
		if(Utility.isClicked_2D(collider2D)){
			if(AppController.isSound){
				Utility.SoundPollInitCall();
			}
			AppController.isDialogue=false;
			gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
