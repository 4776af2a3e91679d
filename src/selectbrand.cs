/*
 * Loads a brand scene on click when no dialogue is open, storing brandNumber in
 * AppController.brandSelected first. Ordinary buttons need tutorial step 3. isSendy buttons skip
 * that check but not during step 2. Jewelry buttons need only that the tutorial key exists.
 */
using UnityEngine;

public class selectbrand : MonoBehaviour {

	public int scene,brandNumber;
	public bool isSendy,isJewlerybtn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClicked_2D(collider2D)&& AppController.isDialogue==false){

			if(AppController.isSound){
				Utility.SoundPollInitCall();
			}

			if(PlayerPrefs.GetInt("handHoldingTutorial")==3 || isSendy ){

				if(PlayerPrefs.GetInt("handHoldingTutorial") != 2){
					AppController.brandSelected = brandNumber;
					Application.LoadLevel(scene);
				}
			}

			if(isJewlerybtn && PlayerPrefs.HasKey("handHoldingTutorial") ){
				AppController.brandSelected = brandNumber;
				Application.LoadLevel(scene);
			}


		}
	}
}
