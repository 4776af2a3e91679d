using UnityEngine;

public class eventclicked : MonoBehaviour {

	public GameObject eventsviewer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
		
		// There is no dialogue check here; the tap opens the events viewer and hides this button's
		// parent.
		if (Utility.isClicked_2D (collider2D)) {
			if(AppController.isSound)
			{
					Utility.SoundPollInitCall();
			}
			eventsviewer.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}
		
	}
}
