using UnityEngine;

public class cancelbtnforSpa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if(Utility.isClicked_2D(collider2D,true))
		{
			// Closes the spa confirmation and clears the dialogue flag.
			AppController.isDialogue=false;
			gameObject.transform.parent.gameObject.SetActive(false);
		}

	
	}
}
