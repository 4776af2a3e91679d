/*
 * Opens the coin store dialogue when this 2D collider is clicked and no app overlay is active. The
 * click instantiates the store prefab, parents it to the main camera 10 units in front, clears the
 * less-coins flag and hides the dialogue backdrop sprite. With btnchk set, the click works only
 * when no dialogue is open, and it then marks a dialogue as open. Without btnchk, it works only
 * while a dialogue is open, and it then deactivates this button's parent.
 */
using UnityEngine;

public class BuyCoins : MonoBehaviour {

	public GameObject dialogueParent;
	public GameObject storeDialogue;

	public bool btnchk;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (collider2D,true) && !AppController.isApp) {
			if (btnchk && AppController.isDialogue==false) {

				if(AppController.isSound){
					Utility.SoundPollInitCall();
				}

				AppController.lessCoins = false;
				GameObject UIprefab = Instantiate(storeDialogue,new Vector3(0,0,0),Quaternion.identity) as GameObject;
				UIprefab.transform.parent = Camera.main.transform;
				UIprefab.transform.localPosition = new Vector3(0,0,10);
				dialogueParent.GetComponent<SpriteRenderer>().enabled=false;
				if(btnchk==false ){
					
					transform.parent.gameObject.SetActive(false);
				}
				
				else { AppController.isDialogue=true; }
			}
			
			else if(btnchk==false && AppController.isDialogue){

				if(AppController.isSound){
					Utility.SoundPollInitCall();
				}
				AppController.lessCoins = false;
				GameObject UIprefab = Instantiate(storeDialogue,new Vector3(0,0,0),Quaternion.identity) as GameObject;
				UIprefab.transform.parent = Camera.main.transform;
				UIprefab.transform.localPosition = new Vector3(0,0,10);
				dialogueParent.GetComponent<SpriteRenderer>().enabled=false;
				if(btnchk==false ){
					
					transform.parent.gameObject.SetActive(false);
				}
				
				else { AppController.isDialogue=true; }
			}
		}
	}
}
