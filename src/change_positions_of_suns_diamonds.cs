using UnityEngine;

public class change_positions_of_suns_diamonds : MonoBehaviour {
	public bool isCoin;
	// Use this for initialization
	void Awake () {
		if (isCoin) {
			// Coins drop 1.3 units in total, and others 0.8.
			gameObject.transform.position=new Vector3(gameObject.transform.position.x,gameObject.transform.position.y-0.5f,0);
		}
		gameObject.transform.position=new Vector3(gameObject.transform.position.x,gameObject.transform.position.y-0.8f,0);
	}
	
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
