/*
 * Moves the object to the origin on the "event/competition" sorting layer. After 0.2 seconds it
 * reparents the object under the shared reference object's fifth child, or under that child's
 * first child outside events and competitions. Once the design is complete, it reapplies the
 * sorting layer and schedules destrorobj after 10 seconds in competitions, or 20 otherwise.
 */
using UnityEngine;

public class changelayer : MonoBehaviour {
	
	Transform parenttransform;
	void Awake(){
		Invoke("Fun",0.2f);
		gameObject.transform.position = new Vector3(0,0,0);
		gameObject.GetComponent<SpriteRenderer>().sortingLayerName="event/competition";
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
	}
	void Start () {

	}

	void Fun()
	{
		
			if(!AppController.isEventPlaying && !AppController.isCompetitionPlaying)
			{
				parenttransform = AppController.refrence.transform.GetChild(4).GetChild(0).transform;
			}
			else
			{
				parenttransform = AppController.refrence.transform.GetChild(4).transform;
			}
			
			gameObject.transform.parent = parenttransform;
			
	}
	private bool chk=false;
	private bool chk2;
	// Update is called once per frame
	void Update () {

		// chk2 records that the sprite was hidden, so hiding and showing each happen once per open
		// dialogue.
		if(AppController.isDialogue && !chk2)
		{
			gameObject.GetComponent<SpriteRenderer>().enabled =false;	
			chk2 = true;
		}


		if(!AppController.isDialogue && chk2)
		{
			gameObject.GetComponent<SpriteRenderer>().enabled =true;	
			chk2 = false;
		}


		if(AppController.isDesignComplete && !chk)
		{
			gameObject.transform.renderer.sortingLayerName="event/competition";
			gameObject.transform.renderer.sortingOrder = 6;
			if(AppController.isCompetitionPlaying)
			{
				Invoke("destrorobj",10);
			}
			else
			{
				Invoke("destrorobj",20);
			}
			
			
			chk=true;
		}
	}	
	void destrorobj(){
	}
}
