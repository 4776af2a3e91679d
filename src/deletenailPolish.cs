/*
 * Toggles delete mode on a click outside dialogues and apps. The first click plays "popup" and
 * sets the shared readyToDel flag, and the next plays "popdown" and clears it.
 */
using UnityEngine;

public class deletenailPolish : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Utility.isClicked_2D (collider2D)&& !AppController.isDialogue && !AppController.isApp){
			
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall();
			}
			
			if(!AppController.readyToDel){
				
				gameObject.GetComponent<Animator>().SetTrigger("popup");
				AppController.readyToDel =true;
			}
			else
			{
				gameObject.GetComponent<Animator>().SetTrigger("popdown");
				AppController.readyToDel =false;
			}
		}
		
	}
}
