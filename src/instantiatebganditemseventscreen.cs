/*
 * Builds a party or competition scene from a random background, a random item prefab and randomly
 * chosen auto hands, all parented here. In a party, OnEnable spawns three hands, each one 6
 * seconds after the last. Each hand gets a success tattoo after 2 seconds, which fills one score
 * bar, and is destroyed after 4. When Update first sees isDesignComplete, it schedules Eventresult
 * after 22 seconds or CompetitionResult after 4. Both pay coins into PlayerPrefs and parent a
 * victory or defeat object here. isParty stays true while this object is enabled.
 */
using UnityEngine;

public class instantiatebganditemseventscreen : MonoBehaviour {
	public GameObject[] scoreBar;
	public GameObject celebration;
	public GameObject successTattoe;
	public GameObject defeatTattoe;
	public Sprite[] backgrounds;
	int bginstantiater;
	public GameObject[] items;
	int itemNumber;
	public GameObject victory;
	public GameObject defeat;
	public bool isCompetition;
	public GameObject[] autohands;
	public Vector3[] sponPosHands;
	int handNumber;
	GameObject item;
	GameObject hand;
	bool chk;
	int matchednails;
	GameObject db;
	int j;
	void Awake () {
		if (isCompetition) {
				// Integer Random.Range excludes its upper bound, so this always yields 1 and the
				// first background.
				bginstantiater = Random.Range (1, 2);
				gameObject.GetComponent<SpriteRenderer> ().sprite = backgrounds [bginstantiater - 1];
	
			itemNumber = Random.Range (1, 9);
			item = Instantiate (items [itemNumber - 1], new Vector3 (0,0,0), Quaternion.identity)as GameObject;
			item.transform.parent = gameObject.transform;
			acteveHand ();
		}
	}

	void OnEnable () {
		// A finished competition design swaps the first child for the second.
		if(AppController.isDesignComplete && AppController.isCompetitionPlaying){
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			gameObject.transform.GetChild(1).gameObject.SetActive(true);
		}
		// Unity treats a destroyed object as null, so a new hand is spawned only when none is
		// alive. The first child is then restored.
		if (isCompetition && hand == null) {
			acteveHand ();
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			gameObject.transform.GetChild(1).gameObject.SetActive(false);
		}
			AppController.isParty=true;
			if(!isCompetition){
		bginstantiater = Random.Range (0, 2);
		gameObject.GetComponent<SpriteRenderer>().sprite = backgrounds [bginstantiater]; 
		
		itemNumber = Random.Range (1, 9);
		item = Instantiate (items [itemNumber - 1], new Vector3 (0,0,0), transform.rotation)as GameObject;
						item.transform.parent=gameObject.transform;
		
		// Party mode only: 5 seconds later the first hand of the three-hand chain appears.
		Invoke ("acteveHand" , 5f);}
	}

	void OnDisable() {
		AppController.isParty = false;
	}

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// chk makes the result be scheduled once. CompetitionResult also sets chk.
		if(!chk &&AppController.isDesignComplete){
			if(AppController.isEventPlaying)
				Invoke("Eventresult", 22f);
			else
				Invoke("CompetitionResult",4f);
			chk=true;
		}
	}

	void acteveHand(){
		handNumber = Random.Range (0, autohands.Length);
		hand = Instantiate (autohands [handNumber], sponPosHands[handNumber], transform.rotation)as GameObject;
		hand.transform.parent = gameObject.transform;
		hand.transform.localPosition = sponPosHands[handNumber];
	if(!isCompetition){
		
		// j counts the spawns. Hands come at 5, 11 and 17 seconds, leaving j at 1, 2 and then 2.
		// Their tattoos come at 7, 13 and 19 seconds. At 7, j is 1 and bar 0 fills. At 13, j is 2,
		// so bar 1 fills and j becomes 3. At 19, bar 2 fills. Without the increment in function,
		// the third tattoo would refill bar 1.
		if (j < 2) {
			Invoke ("acteveHand", 6f);
			j++;
		}
		
		Invoke ("function", 2f);
		
		Invoke ("DestroyHand", 4f);}
	}
	
	/// <summary>
	/// Indexes scoreBar with j - 1, so it must run after acteveHand has raised j to at least 1.
	/// </summary>
	void function(){
		
		Instantiate (successTattoe, new Vector3(0, 0, 0), transform.rotation);
		if(j==2){
		scoreBar[j - 1].SendMessage("changeImage", true);
		j++;
		}else
			scoreBar[j - 1].SendMessage("changeImage", true);
	}
	
	void DestroyHand() {
		// hand holds only the latest spawn, and each destroy comes 4 seconds after its own spawn,
		// before the next one.
		Destroy (hand);
	}


    // event end 
	void Eventresult(){
		GameObject r1;
		// The reward is eventSuns * 15: a target of 15 pays 225 coins. Victory needs both totals
		// strictly above the target.
		int noofcoins = (AppController.eventSuns * 5)+ (AppController.eventSuns*10);
		if (AppController.totalSuns > AppController.eventSuns && AppController.totaldiamonds > AppController.eventSuns) {
			AppController.isVictorConfirmed=true;
		}else{
			AppController.isVictorConfirmed=false;
		}
		if(AppController.isVictorConfirmed){
			AppController.No_Of_Coins+=noofcoins;
			PlayerPrefs.SetInt("totalCoins",AppController.No_Of_Coins);
			AppController.eventNumber++;
			PlayerPrefs.SetInt("eventswon", AppController.eventNumber);
			Logs.LogIncrement("EventAttender");
			PlayerPrefs.Save();
			if(AppController.isSound){
			audio.Play();}
			r1= Instantiate(victory,new Vector3(0,0,0),transform.rotation)as GameObject;
			r1.transform.parent=transform;
			Instantiate (celebration, new Vector3 (3.07f, 3.06f, 0), transform.rotation);
			int[]data2={noofcoins,1};
			r1.SendMessage("RewardText",data2);
		}else{
			
			// A failed event still wins on a coin flip. A value of 1 pays the full reward and
			// advances eventswon, just like a victory.
			int ran=Random.Range(0,2);
			if(ran==0){
			r1= Instantiate(defeat, new Vector3(0,0,0), transform.rotation)as GameObject;
			r1.transform.parent=transform;}else if(ran==1){
				AppController.No_Of_Coins+=noofcoins;
				PlayerPrefs.SetInt("totalCoins",AppController.No_Of_Coins);
				AppController.eventNumber++;
				PlayerPrefs.SetInt("eventswon", AppController.eventNumber);
				Logs.LogIncrement("EventAttender");
				PlayerPrefs.Save();
				if(AppController.isSound){
					audio.Play();}
				r1= Instantiate(victory,new Vector3(0,0,0),transform.rotation)as GameObject;
				Instantiate (celebration, new Vector3 (3.07f, 3.06f, 0), transform.rotation);
				r1.transform.parent=transform;
				int[]data2={noofcoins,1};
				r1.SendMessage("RewardText",data2);
			}
		}
		AppController.isEventCompleted=true;
	}
	

	void CompetitionResult(){
		int noofcoins=0;
		// Matching jewellery counts as a sixth match, on top of up to five nails, and each match
		// adds 50 coins at once. The shown jewellery's brand and index count from 0, the
		// player's from 1.
		if (AppController.sponeJewleryBrandnumber + 1 == AppController.playerJewleryBrandNumber && AppController.sponejewleryindexnumber + 1 == AppController.playerJewleryIndexNumber) {
			// Coins are saved for each match as it is found, not only once at the end.
			matchednails++;
			noofcoins+=50;
		AppController.No_Of_Coins+=50;
		PlayerPrefs.SetInt("totalCoins",AppController.No_Of_Coins);
		PlayerPrefs.Save();
		}
		for (int i = 0; i < 5; i++) {
			if(AppController.playerBrandNumber[i]==AppController.sponeBrandNumber[i] && AppController.playerIndexNumber[i]==AppController.sponeIndexNumber[i]){
				matchednails++;
				noofcoins+=50;
			AppController.No_Of_Coins+=50;
			PlayerPrefs.SetInt("totalCoins",AppController.No_Of_Coins);
			PlayerPrefs.Save();
			}
		}

		// More than five matches means all six match and adds 100 more. Six matches therefore pay
		// 400 coins and send reward tag 2. One to five matches send tag 3, and no match shows
		// defeat.
		if(matchednails>5){
			noofcoins+=100;
			AppController.No_Of_Coins+=100;
			PlayerPrefs.SetInt("totalCoins",AppController.No_Of_Coins);
			PlayerPrefs.Save();
			db=Instantiate(victory, new Vector3(0,0,0), Quaternion.identity)as GameObject;
			Instantiate (celebration, new Vector3 (3.07f, 3.06f, 0), transform.rotation);
			db.transform.parent = gameObject.transform;
			int[]data={noofcoins,2};
			db.SendMessage("RewardText",data);
			Logs.LogIncrement("Competitor");
			if(AppController.isSound){
			audio.Play();}
			//1st rewards
		}else if(matchednails>0){
			db=Instantiate(victory, new Vector3(0,0,0), Quaternion.identity)as GameObject;
			db.transform.parent = gameObject.transform;
			int[]data={noofcoins,3};
			db.SendMessage("RewardText",data);
			Logs.LogIncrement("Competitor");
			if(AppController.isSound){
			audio.Play();}
			//2nd rewards
		}else{
			db=Instantiate(defeat, new Vector3(0,0,0), Quaternion.identity)as GameObject;
			db.transform.parent = gameObject.transform;
			//3rd
		}
		
		AppController.isCompetitionCompleted = true;
		chk=true;
	}
}
