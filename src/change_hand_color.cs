/*
 * Shows a random hand sprite; Random.Range(0, 4) gives 0 to 3, so handcolors needs four entries.
 */
using UnityEngine;

public class change_hand_color : MonoBehaviour {

	public Sprite[] handcolors;
	// Use this for initialization
	void Awake () {

		int i = Random.Range (0, 4);
		gameObject.GetComponent<SpriteRenderer>().sprite = handcolors[i];
	}
	
	void Start () {
		
	}
	void Update () {
	
	}
}
