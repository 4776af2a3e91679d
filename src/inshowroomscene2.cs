using UnityEngine;

public class inshowroomscene2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(!PlayerPrefs.HasKey("handHoldingTutorial") && AppController.istickDone){
			// Only enabled here, never disabled; this needs no stored stage and istickDone set.
			gameObject.GetComponent<SpriteRenderer>().enabled =true;
		}
	}
}
