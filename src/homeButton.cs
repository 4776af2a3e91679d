/*
 * Returns to scene 1 when tapped with no dialogue open. It first plays the click sound if sound is
 * on, then resets the shared AppController mode flags, the event sun count and the five player and
 * opponent selection slots, so the menu opens with no game in progress.
 */
using UnityEngine;

public class homeButton : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Utility.isClicked_2D (collider2D) && AppController.isDialogue == false) {
            if (AppController.isSound)
            {
                Utility.SoundPollInitCall();
            }
            AppController.chartBoostMainMenu = true;
            AppController.isJewel = false;
			AppController.isVictorConfirmed = false;
            AppController.isSimpleDesignComplete = false;
			AppController.isEventPlaying = false;
			AppController.isCompetitionPlaying = false;
			AppController.isEventCompleted = false;
			AppController.isCompetitionCompleted = false;
			AppController.isceneChanged = true;
			AppController.eventSuns = 0;
			AppController.isApp = false;
			AppController.isDialogue = false;
			AppController.isParty = false;
			// Each of these arrays needs at least five entries.
			for (int i = 0; i < 5; i++) {
				AppController.playerBrandNumber [i] = 0;
				AppController.playerIndexNumber [i] = 0;
				AppController.sponeBrandNumber [i] = 0;
				AppController.sponeIndexNumber [i] = 0;
			}
			Application.LoadLevel (1);
		}
	}
}
