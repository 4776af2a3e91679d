using UnityEngine;

public class Selected_nail_activation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable() {
		// Needs at least five children. Every enable reactivates all five.
		for (int i =0; i<5; i++) {
						gameObject.transform.GetChild(i).gameObject.SetActive(true);
				}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
