/*
 * Raises the shared dialogue flag on wake. A click hides the parent, or the grandparent for
 * competitions, according to the inspector flags. It then resets shared play state to free design.
 */
using UnityEngine;

public class crossclicked : MonoBehaviour {
	
	public bool isCompetition,isapplic,iseventchecker;
	public GameObject eventnames;
	public GameObject eventBtn;
	public GameObject competitionbtn;
	
	public bool isstart;
	
	
	public bool economyClass;
	
	void Awake()
	{
		AppController.isDialogue = true;
	}
	void Start () {
		
	}
	
	void Update () {
		
		if(Utility.isClicked_2D(collider2D,true))
		{
			
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall();
			}
			
			
			if(economyClass)
			{
				transform.parent.gameObject.SetActive(false);
			}
			
			
			
			
			if(isapplic){
				
				transform.parent.gameObject.SetActive (false);
				
			}
			
			if(isstart)
			{
				transform.parent.gameObject.SetActive(false);
			}
			
			if(iseventchecker)
			{
				eventnames.SetActive(false);
				
				transform.parent.gameObject.SetActive(false);
				competitionbtn.SetActive(true);
				
			}
			
			if(isCompetition)
			{
				// Both branches re-show the competition and event buttons. Only isDesignComplete
				// differs: it is true if an event or competition was playing.
				if(AppController.isEventPlaying || AppController.isCompetitionPlaying)
				{
					AppController.isDesignComplete = true;
					competitionbtn.SetActive(true);
					eventBtn.SetActive(true);
				}
				else{
					AppController.isDesignComplete = false;
					competitionbtn.SetActive(true);
					eventBtn.SetActive(true);
					
				}
				transform.parent.transform.parent.gameObject.SetActive(false);
			}
			
			// This reset runs on every click whatever flags are set. It ends any event or
			// competition and zeroes the five player and spawned brand and index slots.
			AppController.spawnNewHand = true;
			AppController.isDialogue =false;
			AppController.isParty =false;
			AppController.eventSuns = 0;
			AppController.isEventPlaying = false;
			AppController.isCompetitionPlaying = false;
			AppController.eventSuns = 0;
			AppController.isChangeColor=true;
			for(int i =0;i<5;i++)
			{
				AppController.playerBrandNumber[i] = 0 ;
				AppController.playerIndexNumber[i] = 0 ;
				AppController.sponeBrandNumber[i] = 0 ;
				AppController.sponeIndexNumber[i] = 0 ;
			}
		}	
		
	}
}
