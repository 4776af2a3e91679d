using UnityEngine;

public class loadcamerascene : MonoBehaviour {

	public int scene;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Loads by build index on click without checking isDialogue.
		if(Utility.isClicked_2D(collider2D)){

			Application.LoadLevel(scene);
		}
	}
}
