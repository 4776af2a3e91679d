using UnityEngine;

public class newtriggerscript : MonoBehaviour {
	bool chk;
	public GameObject pointer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Plays once. chk stops repeats in this session, and the "firsttime" key stops them in
		// later sessions.
		if (!chk && !PlayerPrefs.HasKey("firsttime")&&AppController.isPointed) {
			gameObject.GetComponent<Animator>().SetTrigger("start");
			pointer.SetActive(false);
			chk = true;
				PlayerPrefs.SetInt("firsttime",0);
				}
	
	
	}
}
