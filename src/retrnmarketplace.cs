/*
 * Loads the scene set in scene when tapped with no dialogue or app panel open. It first spawns the
 * loading prefab, moves the main camera to the origin at z -10, and plays the click sound if sound
 * is on. It then resets the event, competition and design flags and the five selection slots.
 */
using UnityEngine;

public class retrnmarketplace : MonoBehaviour
{
	public int scene;
	public GameObject loading;
	private GameObject temp;
	public bool mainBtn=true;
	// Use this for initialization
	void Start ()
    {
	}
	// Update is called once per frame
	void Update ()
    {
		if (Utility.isClicked_2D (collider2D) && AppController.isDialogue == false && AppController.isApp==false)
			
		{
            // Buttons with mainBtn set always proceed; others wait until handHoldingTutorial is
            // saved as 3.
            if (PlayerPrefs.GetInt("handHoldingTutorial") == 3 || mainBtn)
            {
                temp = Instantiate(loading, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                Camera.main.transform.position = new Vector3(0, 0, -10);
                if (AppController.isSound)
                {
                    Utility.SoundPollInitCall();
                }
                AppController.isEventPlaying = false;
                AppController.isCompetitionPlaying = false;
                AppController.eventSuns = 0;
                AppController.isceneChanged = true;
                AppController.isChangeColor = true;
                AppController.isceneChanged = true;
                // Each of these arrays needs at least five entries.
                for (int i = 0; i < 5; i++)
                {
                    AppController.isDesignComplete = false;


                    AppController.playerBrandNumber[i] = 0;
                    AppController.playerIndexNumber[i] = 0;
                    AppController.sponeBrandNumber[i] = 0;
                    AppController.sponeIndexNumber[i] = 0;
                }
                Application.LoadLevel(scene);
            }
		}

    }
}
