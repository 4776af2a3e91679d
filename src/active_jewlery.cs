/*
 * Shows one random purchased accessory on this sprite, or hides the object when no accessory brand
 * is purchased. The chosen brand and item index are recorded in AppController.
 */
using UnityEngine;

public class active_jewlery : MonoBehaviour {

	public Sprite[] jewlery,nailaccessories;
	
	 int index,ind2;

	// Use this for initialization
	void Start () {

		// The int Random.Range excludes its max, so 3 brands give 0 to 2. With none it returns 0,
		// and the branch below disables the object.
		int jewind = Random.Range (0, AppController.jewleryPurchasedBrands.Count);
		if (AppController.jewleryPurchasedBrands.Count > 0) {
			index = (int)AppController.jewleryPurchasedBrands [jewind];
			getSprite (index);
		} else {
						gameObject.SetActive (false);
				}
		}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Brand 1 draws from purchasedJewlery and brand 2 from purchasedNailAccessories. Any other
	/// brand leaves ind2 at its prior value, which is still stored.
	/// </summary>
	void getSprite(int jewInd){
				switch (jewInd) {
				case 1:
						int jewInd2 = Random.Range (0, AppController.purchasedJewlery.Count);
						ind2 = (int)AppController.purchasedJewlery [jewInd2];
						gameObject.GetComponent<SpriteRenderer>().sprite =jewlery[ind2];
					// Jewlery sprites past index 32 are shifted 10 units down.
					if(ind2>32){
					gameObject.transform.position = new Vector3(gameObject.transform.position.x , gameObject.transform.position.y-10,0);
					}
						break;

				case 2:
					jewInd2 = Random.Range (0, AppController.purchasedNailAccessories.Count);
						ind2 = (int)AppController.purchasedNailAccessories [jewInd2];
					gameObject.GetComponent<SpriteRenderer>().sprite =nailaccessories[ind2];
						break;

				default:
						break;
				}

		AppController.sponeJewleryBrandnumber = jewInd;
		AppController.sponejewleryindexnumber = ind2;
		}
}
