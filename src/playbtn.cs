using UnityEngine;

public class playbtn : MonoBehaviour {

	public int scene;
	public Sprite offbtn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Taps are ignored while a dialogue is open.
		if(Utility.isClicked_2D(collider2D) && !AppController.isDialogue){

			if(AppController.isSound)
			{
				Utility.SoundPollInitCall();
			}
			// The pressed sprite is set just before the scene load starts.
			gameObject.GetComponent<SpriteRenderer>().sprite = offbtn;
			Application.LoadLevel (scene);
						 
		}
	}
}
