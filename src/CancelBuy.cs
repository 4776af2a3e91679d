/*
 * Closes the purchase dialogue on click. It clears the less-coins, less-pace and dialogue-open
 * flags, hides the backdrop sprite and deactivates this button's parent.
 */
using UnityEngine;

public class CancelBuy : MonoBehaviour {

	public GameObject dialogueParent;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Utility.isClicked_2D(collider2D,true)){

				if(AppController.isSound){
					Utility.SoundPollInitCall();
				}



			AppController.lessCoins = false;
			AppController.lessPace = false;
			AppController.isDialogue =false;
			dialogueParent.GetComponent<SpriteRenderer>().enabled=false;
			transform.parent.gameObject.SetActive(false);
		}
	}
}
