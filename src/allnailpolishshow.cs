/*
 * On a click while not everything is shown, sets the shared isAllshown flag and activates this
 * object's first child. It then deactivates the first child of every brand object and sends
 * "allshow" to the parent captured in Awake.
 */
using UnityEngine;

public class allnailpolishshow : MonoBehaviour {

	public GameObject[] allbrands;

	bool chk;
	GameObject repopulator;
	// Use this for initialization

	void Awake(){
		repopulator = gameObject.transform.parent.gameObject;
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClicked_2D(collider2D,true)  && AppController.isAllshown==false){

			AppController.isAllshown=true;
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			for(int i=0;i<allbrands.Length;i++){
				allbrands[i].transform.GetChild(0).gameObject.SetActive(false);
			}
	
			repopulator.SendMessage("allshow");

		}
	}
}
