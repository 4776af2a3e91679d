using UnityEngine;

public class inshowroomscene : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		// Hidden once any stage is stored or two items are purchased.
		if(PlayerPrefs.HasKey("handHoldingTutorial") || AppController.item_Purchased>=2){
			gameObject.SetActive(false);
		}
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
