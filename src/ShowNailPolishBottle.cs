/*
 * Each time the object is enabled, shows the stored nail polish bottle sprite or none, depending
 * on AppController.chkNailPolish, and moves it further right in event or competition modes.
 */
using UnityEngine;

public class ShowNailPolishBottle : MonoBehaviour {

	private SpriteRenderer myRender;
	void Awake () {
		
	}

	void OnEnable()
	{
		myRender = GetComponent<SpriteRenderer>();
		if(AppController.chkNailPolish)
		{
			myRender.sprite = AppController.nailPolishBottle;
		}
		else
		{
			myRender.sprite = null;
		}
		if(AppController.isCompetitionPlaying || AppController.isEventPlaying)
		{
			transform.localPosition = new Vector3(9.28f,6f,0);

		}
		else
		{
			transform.localPosition = new Vector3(7.8f,6f,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
