/*
 * Handles a click on one of up to four event slots, picked by the chk flags, after clearing the
 * competition, design and dialogue flags. chk1 starts the current event at once when at least one
 * brand and one jewellery brand are purchased. Otherwise it shows a not-enough-accessories
 * message, which Fun closes after 2 seconds. chk2 to chk4 set a higher sun target and open db.
 */
using UnityEngine;

public class gotoevent : MonoBehaviour {
	public bool chk1;
	public bool chk2;
	public bool chk3;
	public bool chk4;
	public GameObject competition;
	public GameObject db;
	public GameObject dialogeNotEnoughtAccessories;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Runs 2 seconds after chk1 opens the message, closing it and letting clicks through again.
	/// </summary>
	void Fun(){
		AppController.isDialogue=false;
		dialogeNotEnoughtAccessories.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D)){
			AppController.isCompetitionPlaying=false;
			AppController.isDesignComplete=false;
			AppController.isDialogue=false;
			if(chk1){
				if(AppController.purchasedBrands.Count>0 && AppController.jewleryPurchasedBrands.Count>0){
					AppController.spawnNewHand=true;
					// The sun target rises by 5 per event: with eventNumber 2, chk1 aims for 2*5+5
					// = 15.
					AppController.eventSuns=AppController.eventNumber * 5 +5;
					AppController.eventSelectedForPlaying=AppController.eventNumber;
					AppController.isEventPlaying=true;
					// A new event is judged on its own design only.
					AppController.totalSuns=0;
					AppController.totaldiamonds=0;
					System.Array.Clear(AppController.sunOnFinger,0,5);
					System.Array.Clear(AppController.trendOnFinger,0,5);
					gameObject.transform.parent.parent.gameObject.SetActive(false);
					competition.SetActive(false);
					gameObject.transform.parent.gameObject.SetActive(false);
				}else {
					// Other click handlers check isDialogue, so they stay idle until Fun clears
					// it.
					AppController.isDialogue=true;
					dialogeNotEnoughtAccessories.SetActive(true);
					Invoke("Fun",2f);
					gameObject.transform.parent.gameObject.SetActive(false);
				}
			}
			if(chk2){
				// Each later slot aims one event higher: with eventNumber 2, chk2 gives 20, chk3
				// 25 and chk4 30. All of them still record eventNumber as the selected event.
				AppController.eventSuns=(AppController.eventNumber+1) * 5 +5;
				AppController.eventSelectedForPlaying=AppController.eventNumber;
				db.SetActive(true);
				gameObject.transform.parent.gameObject.SetActive(false);
			}
			if(chk3){
				AppController.eventSuns=(AppController.eventNumber+2) * 5 +5;
				AppController.eventSelectedForPlaying=AppController.eventNumber;
				AppController.isCompetitionPlaying=false;
				AppController.isChangeColor=true;
				db.SetActive(true);
				gameObject.transform.parent.gameObject.SetActive(false);
			}
			if(chk4){
				AppController.eventSuns=(AppController.eventNumber+3) * 5 +5;
				AppController.eventSelectedForPlaying=AppController.eventNumber;
				AppController.isCompetitionPlaying=false;
				db.SetActive(true);
				gameObject.transform.parent.gameObject.SetActive(false);
			}
		}
	}
}
