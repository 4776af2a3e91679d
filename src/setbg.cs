using UnityEngine;

public class setbg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {

		// Reads picClicked on every enable, so it shows the latest value.
		gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.picClicked;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
