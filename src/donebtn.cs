/*
 * Finishes a design when clicked outside a dialogue. It counts toward an interstitial ad, then
 * completes the event, competition or free design according to the shared mode flags. Along the
 * way it advances the hand-holding tutorial step stored in PlayerPrefs and increments log
 * counters. PlayerPrefs is saved at the end of every click.
 */
using UnityEngine;

public class donebtn : MonoBehaviour {


	public GameObject eventScreen;
	public GameObject competitionScreen;
	public GameObject undobtn;

	public GameObject handHoldingTutorial;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2D(collider2D)&& !AppController.isDialogue){
			
			if(!PlayerPrefs.HasKey("handHoldingTutorial") || PlayerPrefs.GetInt("handHoldingTutorial")<=2){
			handHoldingTutorial.SetActive(true);
			}

			// On the third counted click, and only while RemoveAds is 0, an interstitial is shown
			// and the counter is reset. Chartboost is used if it has one ready; otherwise the
			// AdMob object's interstitial is shown.
			AppController.showAd ++;
			if(PlayerPrefs.GetInt("RemoveAds")==0 && AppController.showAd == 3)
			{
				AppController.showAd = 0;
				if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
				{
					ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
				}
				else{
					GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
				}
			}
			AppController.chartBoostMainMenu = true;
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall();
			}


		if(AppController.isEventPlaying){
			// The tutorial step moves from 2 to 3 on an event finish and from 1 to 2 on a
			// competition finish. Free design sets step 1 only when no step is stored yet.
			if(PlayerPrefs.GetInt("handHoldingTutorial") == 2)
			{
				PlayerPrefs.SetInt("handHoldingTutorial",3);
			}

			// The event completes only if both suns and diamonds reach eventSuns. For example, a
			// cost of 5 passes with 5 suns and 6 diamonds but fails with 4 suns. On failure the
			// first child is shown as a dialogue.
			if(AppController.totalSuns >= AppController.eventSuns && AppController.totaldiamonds >= AppController.eventSuns){
				undobtn.SetActive(false);
				AppController.isDesignComplete = true;
			Logs.LogIncrement("Artist");
			Logs.LogIncrement("IncredibleArtist");
			Logs.LogIncrement("PartyPerson");
			eventScreen.SetActive(true);
		

			}else
			{

		 	AppController.isDialogue = true;
  		 	transform.GetChild(0).gameObject.SetActive(true);

			}


		}else if(AppController.isCompetitionPlaying){
			if(PlayerPrefs.GetInt("handHoldingTutorial") == 1)
			{
				PlayerPrefs.SetInt("handHoldingTutorial",2);
			}
			undobtn.SetActive(false);
			Logs.LogIncrement("BestCreator");
			AppController.isDesignComplete = true;
			competitionScreen.SetActive(true);

		
		}else
		{
			if(!PlayerPrefs.HasKey("handHoldingTutorial")){
			PlayerPrefs.SetInt("handHoldingTutorial",1);
			PlayerPrefs.Save ();
			}
			Logs.LogIncrement("BestDesigner");
			if(AppController.nailPolishIndexNumber>0 && AppController.sponejewleryindexnumber >0)
			{
		    Logs.LogIncrement("SpectacularHands");
			Logs.LogIncrement("StunningBeauty");
			}
			AppController.isSimpleDesignComplete = true;
			undobtn.SetActive(false);
			transform.GetChild(1).gameObject.SetActive(true);
			transform.GetChild(2).gameObject.SetActive(true);
			transform.GetChild(3).gameObject.SetActive(true);
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<Collider2D>().enabled = false;
		}
			PlayerPrefs.Save ();
	}
	}
}
