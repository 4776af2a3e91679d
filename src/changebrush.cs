using UnityEngine;

public class changebrush : MonoBehaviour {

	public int indexNUmber;

	public GameObject sizeHandler;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame

	private bool chk = false;
	void Update () {


		if(Utility.isClicked_2D(collider2D,true)&& !AppController.isDialogue)
		{

            // The brush index is sent by name, so the receiver needs a changeBrushSize method that
            // takes an int.
            sizeHandler.SendMessage("changeBrushSize",indexNUmber);

		}
		// This disables itself once, when a free-play design is completed.
		if(!chk && AppController.isSimpleDesignComplete)
		{
			gameObject.SetActive(false);
		    chk = true;
		}
	}
}
