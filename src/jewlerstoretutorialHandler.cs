using UnityEngine;

public class jewlerstoretutorialHandler : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Clears istickDone on entry, before the hide check, so a flag left over from an earlier
		// visit doesn't hide the hint at once.
		AppController.istickDone = false;
		if(PlayerPrefs.GetInt("handHoldingTutorial")>2 || AppController.item_Purchased>=2){
			gameObject.SetActive(false);
		}
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	
			if(AppController.istickDone){
			gameObject.SetActive(false);
			}
	}

}
