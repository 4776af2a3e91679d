/*
 * A click, once the hand-holding tutorial step is 1 or above 2, shows a tutorial and later runs
 * Fun2. Fun2 closes the tutorial and clears the dialogue flag. If any brand is purchased, it also
 * switches shared state into competition mode and opens the competition screen. CancelingInvoke
 * runs Fun2 at once instead of waiting.
 */
using UnityEngine;

public class competitionclicked : MonoBehaviour {
	
	public GameObject competitionScreen;
	public GameObject compBtn;
	public GameObject eventBtn;

	public GameObject tutorial;
	
	public bool mainBtn;
	
	// Use this for initialization
	void Start () {
		
	}
	public void CancelingInvoke()
	{
		CancelInvoke("Fun2");
		Fun2();
	}

	void Update () {

		if(Utility.isClicked_2D(collider2D)&& !AppController.isApp)
		{
			// A step of 2, or 0 when the key is missing, makes the click do nothing.
			if(PlayerPrefs.GetInt("handHoldingTutorial") == 1 ||PlayerPrefs.GetInt("handHoldingTutorial") > 2 )
			{
				if(AppController.isSound)
				{
					Utility.SoundPollInitCall();
				}
						if(mainBtn)
						{
							if(!AppController.isDialogue)
							{
								AppController.iscompetitionClicked =true;
								AppController.isDialogue = true;
								tutorial.SetActive(true);
								Invoke("Fun2",3);
								
								
							}
						}
			else
			{
			// Buttons with mainBtn false skip the dialogue check, use a two-second delay and hide
			// their parent.
			AppController.isDialogue = true;
			tutorial.SetActive(true);
			Invoke("Fun2",2);
				if(!mainBtn){
					gameObject.transform.parent.gameObject.SetActive (false);
				}
			}
			}
		}
	}
	void fun()
	{
		if(AppController.purchasedBrands.Count >0)
		{
			eventBtn.SetActive(false);
			compBtn.SetActive(false);
			AppController.spawnNewHand = true;
			AppController.isCompetitionPlaying = true;
			AppController.isDialogue=true;
			AppController.isEventPlaying = false;
			AppController.isEventCompleted = false;
			AppController.isChangeColor=true;
			AppController.isDesignComplete = false;
			competitionScreen.SetActive(true);
			
		}
	}
	void Fun2()
	{
		AppController.isDialogue = false;
		fun();
		tutorial.SetActive(false);
		
	}
}
