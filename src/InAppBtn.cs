using OnePF;
using UnityEngine;

/// <summary>
/// Sits on the "OpenIAB" object. Buys through the app store and grants a product only when the
/// store answers that it was paid.
/// </summary>
public class InAppBtn : MonoBehaviour {

	void OnEnable()
	{
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceeded;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailed;
	}

	void OnDisable()
	{
		OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceeded;
		OpenIABEventManager.purchaseFailedEvent -= purchaseFailed;
	}

	public void PurchaseCall(string sku)
	{
		OpenIAB.purchaseProduct(sku);
	}

	void purchaseSucceeded(Purchase purchase)
	{
		if (purchase.Sku == "5000_coins") {
			addCoins(5000);
		} else if (purchase.Sku == "10000_coins") {
			addCoins(10000);
		} else if (purchase.Sku == "20000_coins") {
			addCoins(20000);
		} else if (purchase.Sku == "buy_pro") {
			PlayerPrefs.SetInt("RemoveAds", 1);
			PlayerPrefs.Save();
		}
	}

	void purchaseFailed(string error)
	{
		Debug.Log("Purchase failed: " + error);
	}

	void addCoins(int coins)
	{
		AppController.No_Of_Coins += coins;
		PlayerPrefs.SetInt("totalCoins", AppController.No_Of_Coins);
		PlayerPrefs.Save();
	}
}
