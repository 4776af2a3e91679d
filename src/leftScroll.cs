/*
 * On a click, once the tutorial value is 3, scrolls the camera one 12.8-unit screen left with an
 * accelerating Lerp. A target below x = 0 cancels the move, so the camera stays put.
 */
using UnityEngine;

public class leftScroll : MonoBehaviour 
{
	public GameObject cam;
	float xpos;
	bool isMoving;
	float initialPos;
	float speed;

	void Start () {
		initialPos = cam.transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(collider2D) && !AppController.isDialogue && !isMoving)
		{
			if (PlayerPrefs.GetInt("handHoldingTutorial")==3)
			{
				if (AppController.isSound) {
					Utility.SoundPollInitCall();
				}
				initialPos = cam.transform.position.x;
				xpos=initialPos - 12.8f;
				isMoving = true;
			}
		}
		
		if(isMoving)
		{
			if(xpos>=0)
			{
				if(cam.transform.position.x>xpos)
				{
					// speed becomes 2 × speed + deltaTime, giving 0.016, 0.048, 0.112, 0.24, 0.496
					// and 1.008 at a steady 0.016 s frame. Lerp's t therefore passes 1 in six
					// frames, and Lerp clamps at xpos.
					speed += speed + Time.deltaTime;
					cam.transform.position = new Vector3(Mathf.Lerp(initialPos,xpos,speed),0,-10);
				}
				else
				{
					speed=0.0f;
					cam.transform.position = new Vector3(xpos,0,-10);
					initialPos = cam.transform.position.x;
					isMoving = false;
				}
			}
			else
			{
				isMoving = false;
			}
		}
	}
}
