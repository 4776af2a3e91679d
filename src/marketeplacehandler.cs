using UnityEngine;

public class marketeplacehandler : MonoBehaviour {

	public GameObject MarketeHanbdHolder;
	// Use this for initialization
	void Awake () {
		if(PlayerPrefs.GetInt("handHoldingTutorial")==1 || PlayerPrefs.GetInt("handHoldingTutorial")==2){
			// Shows the holder 4.2 seconds after load for stages 1 or 2.
			Invoke("Fun",4.2f);
		}
	}

	void Start(){
		// Start runs after Awake, so the pending Fun is cancelled where the holder is hidden.
		if(AppController.item_Purchased>=2){
			MarketeHanbdHolder.SetActive(false);
			CancelInvoke("Fun");
		}
	}
	
	void Fun(){
		MarketeHanbdHolder.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
