using UnityEngine;

public class emptyscript : MonoBehaviour {

	public GameObject refrence2;
	void Awake () {
	// The reference is published in Awake so the delayed reparenting in changelayer can read it.
	AppController.refrence = refrence2;
		
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
