using UnityEngine;

public class enabledrag : MonoBehaviour {
	

	private dragging obj;

	private bool use;

	private bool chk = false;
	// Use this for initialization
	void Start () {
	
		obj = gameObject.GetComponent<dragging>();
		}
	
	// Update is called once per frame
	void Update () {

		// The chk flag makes dragging switch on when delete mode starts and off when it ends,
		// instead of being set every frame.
		if(!chk)
		{
	if(AppController.readyToDel){
			obj.enabled = true;
		chk = true;
		}

		}
		else if(!AppController.readyToDel){
			obj.enabled = false;
		chk = false;
		}

	}
}
