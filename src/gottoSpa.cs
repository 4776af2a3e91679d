/*
 * Spa entry costing 200 coins, usable only at tutorial step 3 with no dialogue open. With 200 or
 * more coins it shows the confirmation. Otherwise it flags lessCoins and shows the less-coins
 * dialogue and its first child. Either way a dialogue is marked open.
 */
using UnityEngine;

public class gottoSpa : MonoBehaviour {

	public int level;
	public GameObject beforegoingSpa,lessCoinDialogue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if(Utility.isClicked_2D(collider2D) && AppController.isDialogue==false && PlayerPrefs.GetInt("handHoldingTutorial")==3)
		{
			if(AppController.No_Of_Coins>=200){
				beforegoingSpa.SetActive(true);
			AppController.isDialogue=true;
			}else{
				AppController.isDialogue=true;
				AppController.lessCoins =true;
				lessCoinDialogue.GetComponent<SpriteRenderer>().enabled = true;
				lessCoinDialogue.transform.GetChild(0).transform.gameObject.SetActive(true);
			}

		}


	}
}
