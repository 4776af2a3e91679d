using UnityEngine;

public class gotoTutorialScene : MonoBehaviour {

	public int level;
	public Sprite offbtn;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Ignored while a dialogue is open. The button switches to offbtn before the scene at
		// index level loads.
		if(Utility.isClicked_2D(this.collider2D))
						if (!AppController.isDialogue) {
								this.gameObject.GetComponent<SpriteRenderer> ().sprite = offbtn;
								if (AppController.isSound) {
										Utility.SoundPollInitCall ();
								}
								Application.LoadLevel (level);
						}
	}
}
