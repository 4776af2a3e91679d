using UnityEngine;

public class selected_nail_visible : MonoBehaviour {

	public Sprite[] design;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		// The design number is 1-based, so design[0] is design 1 and a value of 0 would be out of
		// range.
		gameObject.GetComponent<SpriteRenderer>().sprite = design[AppController.nail_Design_Selected-1];
	}

	// Update is called once per frame
	void Update () {
	
	}
}
