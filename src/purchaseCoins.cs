/*
 * Starts an in-app purchase through the InAppBtn on the object named "OpenIAB". The coins field
 * picks the product for 5000, 10000 or 20000, and any other amount does nothing. isAddRemoval buys
 * "buy_pro" instead.
 */
using UnityEngine;

public class purchaseCoins : MonoBehaviour {

	public int coins;
	public bool isAddRemoval;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClicked_2D(collider2D,true)){

			if(AppController.isSound){
				Utility.SoundPollInitCall();
			}
			if(isAddRemoval==false){
			if(coins==5000){
				GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("5000_coins");
			}
			else if(coins==10000){
				GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("10000_coins");
			}
			else if(coins==20000){
				GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("20000_coins");
			}
			}
			else {	
				GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("buy_pro");
			}


		}
	}
}
