/*
 * Gives up the current event on click. It resets the shared AppController flags for event,
 * competition, party and design progress, and zeroes the first five player and spawn brand and
 * index slots. It then reloads the active scene so play restarts with a new hand.
 */
using UnityEngine;

public class DisqualifyEventGiveUp : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D(collider2D,true)) {

			if(AppController.isSound){
				Utility.SoundPollInitCall();
			}
			AppController.chartBoostMainMenu = true;

			AppController.spawnNewHand=true;

			AppController.isceneChanged = true;
			AppController.isDialogue = false;

			AppController.isApp=false;
			AppController.isSimpleDesignComplete = false;
			AppController.isParty = false;
			AppController.eventSuns = 0;

			AppController.isEventPlaying = false;
			AppController.isCompetitionPlaying = false;
			AppController.eventSuns = 0;
			AppController.isChangeColor =true;


			// All four arrays must hold at least five entries, or this loop throws.
			for(int index = 0;index<5;index++)
			{				
				AppController.playerBrandNumber[index] = 0;
				AppController.playerIndexNumber[index] = 0;

				AppController.sponeBrandNumber[index] = 0;
				AppController.sponeIndexNumber[index] = 0;
			}




			Application.LoadLevel(Application.loadedLevel);

		}
	}
}
