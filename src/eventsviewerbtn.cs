/*
 * On a click, when no app or dialogue is open and the saved handHoldingTutorial step is at least
 * 2, this shows the tutorial and marks a dialogue as open. Three seconds later Fun hides the
 * tutorial and shows either dialogeToPlayEvent or the first child.
 */
using UnityEngine;

public class eventsviewerbtn : MonoBehaviour {

	public bool isMakeupRoom;
	public GameObject tutorial;
	public GameObject dialogeToPlayEvent;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D) && !AppController.isApp && !AppController.isDialogue && PlayerPrefs.GetInt("handHoldingTutorial")>=2){
				// Only step 2 exactly also sets iseventClicked.
				if(PlayerPrefs.GetInt("handHoldingTutorial")==2){
					AppController.iseventClicked=true;
				}
			tutorial.SetActive(true);
			AppController.isDialogue=true;
			Invoke("Fun",3f);
		}
		}
	/// <summary>
	/// Skips the remaining wait by cancelling the pending Fun and running it at once.
	/// </summary>
	public void CancelingInvoke(){
		CancelInvoke("Fun");
		Fun();
	}
	void Fun(){
		AppController.isDialogue=true;
		if(isMakeupRoom){
			dialogeToPlayEvent.SetActive(true);
		}
		else{
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
		}
		tutorial.SetActive(false);
	}
}
