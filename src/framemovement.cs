using UnityEngine;

public class framemovement : MonoBehaviour {
	public GameObject[] handtypes;
	// Use this for initialization
	void Start () {
	
		// handTypeSelected is 1-based, so handtypes[0] is type 1. The flag is cleared here so
		// Update doesn't move the frame again.
		gameObject.transform.position = handtypes [AppController.handTypeSelected-1].transform.position;
		AppController.isFrameMoved = false;
	

	}
	
	// Update is called once per frame
	void Update () {
	
		if(AppController.isFrameMoved){
			gameObject.transform.position = handtypes [AppController.handTypeSelected-1].transform.position;
			AppController.isFrameMoved = false;
		}
	}
}
