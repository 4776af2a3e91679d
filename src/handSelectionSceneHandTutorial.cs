using UnityEngine;

public class handSelectionSceneHandTutorial : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Any stored stage, even 0, means this hint is no longer needed.
		if(PlayerPrefs.HasKey("handHoldingTutorial")){
			gameObject.SetActive(false);
		}
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
