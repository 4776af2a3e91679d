/*
 * Keeps one hand prefab instance as a child of this object. Awake spawns it, and OnEnable replaces
 * it when AppController asks for a new hand or a competition or event has finished.
 */
using UnityEngine;


public class hands_instantiate : MonoBehaviour {

	public Vector3[] pos;
	public GameObject[] hands;
	Transform ptransform;
	GameObject hnd;
	

	void Awake () {

		ptransform = gameObject.GetComponent<Transform>();
		// handTypeSelected is 1-based and picks from the parallel hands and pos arrays, so it must
		// be between 1 and their length.
		hnd=Instantiate(hands[AppController.handTypeSelected-1],pos[AppController.handTypeSelected-1],Quaternion.identity) as GameObject;
		hnd.transform.parent=ptransform;

	}
	
	
	void OnEnable()
	{
		if(AppController.spawnNewHand)
		{
			Destroy (hnd);
			hnd=Instantiate(hands[AppController.handTypeSelected-1],pos[AppController.handTypeSelected-1],Quaternion.identity) as GameObject;
			hnd.transform.parent=ptransform;
			AppController.spawnNewHand=false;
			
		}
		if(AppController.isCompetitionCompleted || AppController.isEventCompleted)
		{
			Destroy (hnd);
			hnd=Instantiate(hands[AppController.handTypeSelected-1],pos[AppController.handTypeSelected-1],Quaternion.identity) as GameObject;
			hnd.transform.parent=ptransform;
			
			
		}

		// Both completion flags are cleared on every enable, whether or not a hand was respawned.
		AppController.isEventCompleted=false;
		AppController.isCompetitionCompleted=false;
	}
	
	// Use this for initialization
	void Start () 
	{
			
	}


	// Update is called once per frame
	void Update () {
	
	}
}
