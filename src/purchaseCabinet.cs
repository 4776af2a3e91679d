/*
 * Sells one extra cabinet for 5000 coins when tapped with no dialogue open, saving the new coin
 * total and cabinet count to PlayerPrefs and hiding the button. When coins are short, it instead
 * shows the scene's getmorecoins dialogue and sets the dialogue and lessCoins flags.
 */
using UnityEngine;

public class purchaseCabinet : MonoBehaviour
{
	private GameObject dialogeboxmorecoins;
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
		if (Utility.isClicked_2D (collider2D)&& AppController.isDialogue==false) {
			if (AppController.No_Of_Coins >= 5000) {
				AppController.No_Of_Coins -= 5000;

				PlayerPrefs.SetInt ("totalCoins", AppController.No_Of_Coins);
				AppController.all_Cabinets_Purchased++;
				PlayerPrefs.SetInt ("cabinetspurchased", AppController.all_Cabinets_Purchased);
				PlayerPrefs.Save ();
				gameObject.SetActive (false);
			} else {
				AppController.isDialogue = true;
				AppController.lessCoins = true;
				dialogeboxmorecoins = GameObject.Find ("getmorecoins");
				dialogeboxmorecoins.GetComponent<SpriteRenderer> ().enabled = true;
				dialogeboxmorecoins.transform.GetChild (0).transform.gameObject.SetActive (true);
				
				AppController.lessCoins = true;
			}
		}
	}
}
