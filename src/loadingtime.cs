/*
 * Runs at load time. It fills the shared price tables, seeds the saved data on first launch,
 * copies the saved totals into AppController and, after five seconds, loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class loadingtime : MonoBehaviour {
	
	/// <summary>
	/// Indexed by brand number minus one. purchaseProcess prices item n of a brand as base + (n −
	/// 1) × increment.
	/// </summary>
	public static int[] basePriceValues=new int[14];
	public static int[] incrementValues = new int[14];
	// Use this for initialization
	
	
	void Awake()
	{
		
		basePriceValues[0] = 300;
		basePriceValues[1] = 300;
		basePriceValues[2] = 300;
		basePriceValues[3] = 300;
		basePriceValues[4] = 50;
		basePriceValues[5] = 600;
		basePriceValues[6] = 50;
		basePriceValues[7] = 100;
		basePriceValues[8] = 400;
		basePriceValues[9] = 50;
		basePriceValues[10] = 50;
		basePriceValues[11] = 250;
		basePriceValues[12] = 200;
		basePriceValues[13] = 200;
		
		incrementValues[0] = 40;
		incrementValues[1] = 60;
		incrementValues[2] = 55;
		incrementValues[3] = 40;
		incrementValues[4] = 5;
		incrementValues[5] = 20;
		incrementValues[6] = 25;
		incrementValues[7] = 15;
		incrementValues[8] = 20;
		incrementValues[9] = 10;
		incrementValues[10] = 25;
		incrementValues[11] = 10;
		incrementValues[12] = 15;
		incrementValues[13] = 10;
		
		// Only an existing saved count is copied into AppController. On first run the key is
		// created as 0 and the AppController value is left unchanged.
		if(!PlayerPrefs.HasKey("itemspurchased"))
		{
			PlayerPrefs.SetInt("itemspurchased",0);
		}
		else
		{
			AppController.item_Purchased=PlayerPrefs.GetInt("itemspurchased");

		}
		
		// The ArrayInit key marks that seeding is done, so the starting 3000 coins, the 2 cabinets
		// and the zeroed arrays are written only once. Each brand array holds 78 entries, which
		// bounds the item numbers other scripts index with.
		if(!PlayerPrefs.HasKey("ArrayInit")){
			
			PlayerPrefs.SetInt("totalCoins",3000);
			PlayerPrefs.SetInt("cabinetspurchased",2);
			PlayerPrefs.SetInt("eventswon",0);
			AppController.eventNumber=0;

			int [] tempt=new int[78];
			PlayerPrefsX.SetIntArray("jessie",tempt);
			PlayerPrefsX.SetIntArray("sendy",tempt);
			PlayerPrefsX.SetIntArray("soreal",tempt);
			PlayerPrefsX.SetIntArray("vibrant",tempt);
			PlayerPrefsX.SetIntArray("popi",tempt);
			PlayerPrefsX.SetIntArray("nior",tempt);
			PlayerPrefsX.SetIntArray("cutenails",tempt);
			PlayerPrefsX.SetIntArray("neon",tempt);
			PlayerPrefsX.SetIntArray("bevlon",tempt);
			PlayerPrefsX.SetIntArray("trends",tempt);
			PlayerPrefsX.SetIntArray("superflow",tempt);
			PlayerPrefsX.SetIntArray("tattoes",tempt);
			PlayerPrefsX.SetIntArray("nailAccessiories",tempt);
			PlayerPrefsX.SetIntArray("jewlery",tempt);

			tempt= new int[90];
			PlayerPrefsX.SetIntArray("events",tempt);
			
			PlayerPrefs.SetInt("ArrayInit",0);
			PlayerPrefs.Save();
		}
		
		AppController.all_Cabinets_Purchased=PlayerPrefs.GetInt("cabinetspurchased");
		AppController.eventNumber=PlayerPrefs.GetInt("eventswon");
		AppController.No_Of_Coins=PlayerPrefs.GetInt("totalCoins");
		
	}
	
	
	void Start () {
		StartCoroutine(WaitAndPrint(5.0f));	
	}
	
	
	IEnumerator WaitAndPrint(float waitTime){
		
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(1);
	}
}
