using UnityEngine;

public class cancelPurchase : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(collider2D,true)){

			if(AppController.isSound){
				Utility.SoundPollInitCall();
			}
			// Resets the same flags as CancelBuy so dialogue-gated buttons respond again.
			AppController.lessCoins = false;
			AppController.lessPace = false;
			AppController.isDialogue =false;

			Destroy(transform.parent.gameObject);
		}
	}
}
