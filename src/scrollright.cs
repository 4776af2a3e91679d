/*
 * Pans the camera 12.8 world units right when this object is clicked, if no dialogue is open, no
 * pan is running and handHoldingTutorial equals 3. Update lerps x from the start toward the target
 * with a growing factor, then snaps to it. A target beyond AppController.Max_POS cancels the pan
 * without moving.
 */
using UnityEngine;

public class scrollright : MonoBehaviour {
	public GameObject cam;
	private float xpos;
	private bool isMoving;
	private float initialPos;
	private float speed;


	// Use this for initialization
	void Start () {
		initialPos = cam.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D(this.collider2D))
						if (!AppController.isDialogue)
								if (!isMoving)
										if (PlayerPrefs.GetInt ("handHoldingTutorial") == 3) {
												if (AppController.isSound) {
														Utility.SoundPollInitCall ();
												}
												initialPos = cam.transform.position.x;
												xpos = initialPos + 12.8f;
												isMoving = true;
										}
		
		if (isMoving) {
						if (xpos <= AppController.Max_POS) {
								if (cam.transform.position.x < xpos) {
										// Speed doubles plus deltaTime each frame; at 0.02 s
										// frames it goes 0.02, 0.06, 0.14, 0.30, 0.62, 1.26. Lerp
										// clamps at 1, so the pan takes about six frames.
										speed += speed + Time.deltaTime;
										// Y and z are fixed at 0 and -10 on every step.
										cam.transform.position = new Vector3 (Mathf.Lerp (initialPos, xpos, speed), 0f, -10f);
								} else {
										// Resetting speed and initialPos makes the next pan start
										// fresh from the new position.
										speed = 0f;
										cam.transform.position = new Vector3 (xpos, 0f, -10f);
										initialPos = cam.transform.position.x;
										isMoving = false;
								}
						} else {
								isMoving = false;
						}
				}
	}
}
