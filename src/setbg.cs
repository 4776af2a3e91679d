using UnityEngine;

public class setbg : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable () {

		// Reads createdSprite on every enable, so it shows the latest photo.
		gameObject.GetComponent<SpriteRenderer> ().sprite = AppController.createdSprite;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
