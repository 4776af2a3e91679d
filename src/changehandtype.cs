/*
 * Hand type and skin tone picker, active only once the "handHoldingTutorial" key exists or on the
 * first-hand instance. A click on this object selects its handTypeNumber, resets the tone to 1 and
 * flags the selection frame to move. The arrows and tick respond only on the instance whose number
 * is selected.
 */
using UnityEngine;

public class changehandtype : MonoBehaviour {

	public int handTypeNumber;
	SpriteRenderer tickrender;
	public Sprite offbtn;
	public GameObject hand;
	public Sprite[] handshapes;
	public GameObject leftarrow,rightarrow,tickbtn;
	public int scene;
	public GameObject loadingbg;
	public bool firstHand;

	void Awake(){
	
		tickrender = tickbtn.GetComponent<SpriteRenderer>();
	
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if (PlayerPrefs.HasKey ("handHoldingTutorial") || firstHand) {

				if (Utility.isClicked_2D (collider2D)) {
				
						hand.GetComponent<SpriteRenderer> ().sprite = handshapes [0];
						AppController.handColorSelected = 1;
				
							if(AppController.isSound){
								Utility.SoundPollInitCall();
									}
						AppController.handTypeSelected = handTypeNumber;
						AppController.isFrameMoved = true;
				

				}
				if (AppController.handTypeSelected == handTypeNumber) {
						// Tones run 1 to 4 and wrap: left from 1 goes to 4, and right from 4 goes
						// to 1. The sprite index is the tone minus one, so tone 3 shows
						// handshapes[2].
						if (Utility.isClicked_2D (leftarrow.collider2D)) {
								if (AppController.handColorSelected <= 1) {
										AppController.handColorSelected = 4;
								} else {
										AppController.handColorSelected--;
								}
								hand.GetComponent<SpriteRenderer> ().sprite = handshapes [AppController.handColorSelected - 1];
						}
						
						if (Utility.isClicked_2D (rightarrow.collider2D)) {
								if (AppController.handColorSelected >= 4) {
										AppController.handColorSelected = 1;
								} else {
										AppController.handColorSelected++;
								}
								hand.GetComponent<SpriteRenderer> ().sprite = handshapes [AppController.handColorSelected - 1];
						}
						
						// The tick spawns the loading background, recenters the camera at z -10,
						// shows the off sprite and loads the scene.
						if (Utility.isClicked_2D (tickbtn.collider2D)) {
										Instantiate (loadingbg, new Vector3 (0,0,0), Quaternion.identity);
										Camera.main.transform.position = new Vector3(0,0,-10);
								tickrender.sprite=offbtn;
								Application.LoadLevel (scene);
						}
				}

		}

	}
}
