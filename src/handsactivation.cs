using UnityEngine;

public class handsactivation : MonoBehaviour {
	public Sprite [] hand;
	// Use this for initialization
	void Awake () {
	// handColorSelected is 1-based; it must be set before this object is created.
	gameObject.GetComponent<SpriteRenderer>().sprite=hand[AppController.handColorSelected-1];
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
