/*
 * Exercises the shop flows. These are brand stores that lay out bottle prefabs in twelve-slot
 * cabinets and skip owned bottles, and accessory shelves. They also cover the buying, low-coin and
 * no-space dialogues, camera scrolling by arrows and drags, cabinet purchases, and the coin store
 * with its billing answer. Most tests first call `Launch` so coin and price tables exist, and the
 * ones that check coins treat 3000 as the balance after `Launch`. The helpers `Bottles`,
 * `Cabinet`, `Label` and `Dialog` build the prefabs and dialogues the behaviours expect, and each
 * behaviour's fields are set inside `Make` before it wakes.
 */
using System.Linq;
using OnePF;
using UnityEngine;
using Xunit;

/// <summary>Section C: brand stores, buying, shelves, cabinets and the coin store.</summary>
public class ShopTests : Scene
{
	/// <summary>Bottle prefabs named "1" to "n" with a price label and a sun label, as a brand store holds them.</summary>
	static GameObject[] Bottles (int brand, int n, GameObject congratulation = null)
	{
		// Each bottle carries a `purchaseProcess` for its brand and two label children: "price" at
		// index 0 and "suns" at index 1.
		return Enumerable.Range (1, n).Select (i => {
			GameObject bottle = Obj (i.ToString ());
			purchaseProcess p = bottle.AddComponent<purchaseProcess> ();
			p.brandNumber = brand;
			// The congratulation dialogue prefab, or null where the test does not need one.
			p.dialoge = congratulation;
			Obj ("price", 0f, 0f, bottle.transform).AddComponent<writetext> ().isPrice = true;
			Obj ("suns", 0f, 0f, bottle.transform).AddComponent<writetext> ();
			return Engine.Prefab (bottle);
		}).ToArray ();
	}

	/// <summary>
	/// Twelve empty slots in four columns and three rows. Slot k sits at x = -4.5 + 3·(k % 4) and y
	/// = 2 - 2·(k / 4); for example, slot 5 is at (-1.5, 0).
	/// </summary>
	static GameObject Cabinet ()
	{
		GameObject cabinet = new GameObject ("cabinet");
		cabinet.SetActive (false);
		for (int k = 0; k < 12; k++)
			new GameObject ("slot" + k).transform.parent = cabinet.transform;
		for (int k = 0; k < 12; k++)
			cabinet.transform.GetChild (k).localPosition = new Vector3 (-4.5f + 3f * (k % 4), 2f - 2f * (k / 4), 0f);
		return Engine.Prefab (cabinet);
	}

	static string Label (GameObject item, int child)
	{
		// Reads the private `_bubbleTxt` field of the label on the given child, which is the text
		// that label shows.
		return (string)Field (item.transform.GetChild (child).GetComponent<writetext> (), "_bubbleTxt");
	}

	[Fact]
	public void BrandStoreBuildsCabinetsPricesAndHidesOwnedBottles ()
	{
		Launch ();
		int[] owned = new int[78];
		// Marks sendy bottle 2 (index 1) as owned, so the store is expected not to show it.
		owned [1] = 1;
		PlayerPrefsX.SetIntArray ("sendy", owned);
		AppController.brandSelected = 5;
		GameObject[] bottles = Bottles (5, 15);
		Make<instantiate_nailpolishbottle> ("store", 0f, -20f, s => {
			s.sendy = bottles;
			s.cabinets = Cabinet ();
		});
		Engine.Run (0.1f);
		// Fifteen bottles with one owned need a second cabinet, and the scroll limit is expected
		// to be 12.8, one cabinet width.
		Assert.Equal (12.8f, AppController.Max_POS, 3);
		Assert.NotNull (GameObject.Find ("cabinet(Clone)"));
		Assert.Null (GameObject.Find ("2(Clone)"));
		GameObject five = GameObject.Find ("5(Clone)");
		Assert.Equal (" 70", Label (five, 0));
		Assert.Equal (" 14", Label (five, 1));
		// Bottle 4 lands in the third slot (x = -4.5 + 3·2) because owned bottle 2 gives up its
		// slot. Visible bottle 13, which is bottle 14, is expected in the first slot of the second
		// cabinet, 12.8 to the right.
		Assert.Equal (new Vector3 (-4.5f + 3f * 2, 2f, 0f), GameObject.Find ("4(Clone)").transform.position);
		Assert.Equal (new Vector3 (12.8f - 4.5f, 2f, 0f), GameObject.Find ("14(Clone)").transform.position);
		Assert.Contains (" 120", Engine.Labels);

		// Brand 2 is expected to pick the second showroom prefab from the three given.
		AppController.brandSelected = 2;
		GameObject[] showrooms = Enumerable.Range (1, 3).Select (b => Engine.Prefab (new GameObject ("showroom" + b))).ToArray ();
		Make<instantiateSelectedBrandshowroom> ("showrooms", 0f, -40f, s => s.allBrands = showrooms);
		Assert.NotNull (GameObject.Find ("showroom2(Clone)"));
	}

	[Fact]
	public void ShelvesForAccessoriesAndTheBrandGates ()
	{
		Launch ();
		AppController.brandSelected = 2;
		Make<instantiateshelfs> ("shelves", 0f, -20f, s => {
			// Thirteen items against 4×3 positions puts item 13 on a second shelf, which the next
			// asserts expect at x = 12.8 - 4.
			s.jewlery = Bottles (2, 13);
			s.shelf = Prefab ("shelf");
			s.xpos = new[] { -4f, -2f, 0f, 2f };
			s.ypos = new[] { 2f, 0f, -2f };
		});
		Engine.Frame ();
		Assert.Equal (12.8f, AppController.Max_POS, 3);
		Assert.Equal (new Vector3 (12.8f - 4f, 2.2f, 0f), GameObject.Find ("13(Clone)").transform.position);
		Assert.Equal (" 300", Label (GameObject.Find ("1(Clone)"), 0));

		selectbrand sendy = Make<selectbrand> ("sendy", -3f, 0f, b => { b.brandNumber = 5; b.scene = 6; b.isSendy = true; });
		selectbrand jessie = Make<selectbrand> ("jessie", 3f, 0f, b => { b.brandNumber = 3; b.scene = 6; });
		Click (jessie);
		// -1 means no level has been requested yet. Jessie does not open here, and sendy does not
		// open while the tutorial stage is 2.
		Assert.Equal (-1, Engine.RequestedLevel);
		PlayerPrefs.SetInt ("handHoldingTutorial", 2);
		Click (sendy);
		Assert.Equal (-1, Engine.RequestedLevel);
		PlayerPrefs.SetInt ("handHoldingTutorial", 1);
		Click (sendy);
		// With tutorial stage 1, sendy is expected to set brand 5 and load scene 6.
		Assert.Equal (5, AppController.brandSelected);
		Assert.Equal (6, Application.loadedLevel);
	}

	GameObject Dialog (string name)
	{
		GameObject dialog = Obj (name, 0f, 5f);
		// Starts hidden with its renderer off but its text child active. The tests expect the
		// renderer to come on when the dialogue is shown.
		dialog.GetComponent<SpriteRenderer> ().enabled = false;
		Obj ("text", 0f, 5f, dialog.transform);
		dialog.SetActive (true);
		return dialog;
	}

	[Fact]
	public void BuyingAnItemTakesCoinsRecordsItAndCongratulates ()
	{
		Launch ();
		// Tutorial stage 3 lets taps on bottles buy instead of being held by the tutorial.
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		AppController.brandSelected = 3;
		// The camera is moved to x = 3 so the assert below can check that the congratulation opens
		// centred on it.
		cameraObject.transform.position = new Vector3 (3f, 0f, -10f);
		GameObject congratulation = Obj ("congratulation");
		congratulation.AddComponent<dialogebox> ().isCongDB = true;
		GameObject[] bottles = Bottles (3, 5, Engine.Prefab (congratulation));
		Make<instantiate_nailpolishbottle> ("store", 0f, -20f, s => {
			s.jessie = bottles;
			s.cabinets = Cabinet ();
		});
		Engine.Frame ();
		Click (GameObject.Find ("5(Clone)"));
		// Buying jessie bottle 5 takes the balance from 3000 to 2480, and index 4 of the jessie
		// array records it as owned.
		Assert.Equal (2480, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (1, PlayerPrefsX.GetIntArray ("jessie") [4]);
		Assert.Equal (1, PlayerPrefs.GetInt ("itemspurchased"));
		foreach (string log in new[] { "Collector", "Purchaser", "Jessie", "BrandAmbassador" })
			Assert.Equal (1, PlayerPrefs.GetInt ("achievement_" + log));
		GameObject shown = GameObject.Find ("congratulation(Clone)");
		Assert.Equal (new Vector3 (3f, 0f, 0f), shown.transform.position);
		Assert.Contains (Engine.Labels, l => l.StartsWith ("Item successfully purchased"));
		// After three seconds the congratulation is expected to be destroyed and the dialogue flag
		// cleared.
		Engine.Run (3f);
		Assert.False (shown);
		Assert.False (AppController.isDialogue);
	}

	[Fact]
	public void TooFewCoinsOrNoRoomShowTheirDialogues ()
	{
		Launch ();
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		AppController.brandSelected = 5;
		// 60 coins is too few for sendy bottle 5, so the get-more-coins dialogue must open and
		// nothing is spent.
		AppController.No_Of_Coins = 60;
		GameObject more = Dialog ("getmorecoins"), space = Dialog ("nospace");
		more.AddComponent<dialogebox4> ();
		space.AddComponent<dialogebox6> ();
		Make<instantiate_nailpolishbottle> ("store", 0f, -20f, s => {
			s.sendy = Bottles (5, 5);
			s.cabinets = Cabinet ();
		});
		Engine.Frame ();
		Click (GameObject.Find ("5(Clone)"));
		Assert.True (more.GetComponent<SpriteRenderer> ().enabled && more.transform.GetChild (0).gameObject.activeSelf);
		Assert.Contains (Engine.Labels, l => l.StartsWith ("You dont't have"));
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (0, PlayerPrefsX.GetIntArray ("sendy") [4]);
		// Both flags are cleared by hand so the next click is not blocked by the first dialogue.
		AppController.isDialogue = AppController.lessCoins = false;
		// A purchase count of 12 is expected to trigger the no-space dialogue instead of a
		// purchase.
		AppController.item_Purchased = 12;
		Click (GameObject.Find ("1(Clone)"));
		Assert.True (space.GetComponent<SpriteRenderer> ().enabled);
		Assert.Contains (Engine.Labels, l => l.StartsWith ("You dont have enough"));
		Engine.Run (1f);
		Assert.False (space.GetComponent<SpriteRenderer> ().enabled || AppController.isDialogue);
	}

	[Fact]
	public void ShelfArrowsScrollByOneScreenWithinTheLimits ()
	{
		// One cabinet width; the right arrow is expected never to move the camera past it.
		AppController.Max_POS = 12.8f;
		scrollright right = Make<scrollright> ("right", 5f, -3f, s => s.cam = cameraObject);
		leftScroll left = Make<leftScroll> ("left", -5f, -3f, s => s.cam = cameraObject);
		Click (right);
		// Before the tutorial stage is set, the arrow is expected to leave the camera where it is.
		Assert.Equal (0f, cameraObject.transform.position.x);
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		// Parenting the arrows to the camera keeps them in view as it scrolls, so later clicks
		// still land on them.
		right.transform.parent = left.transform.parent = cameraObject.transform;
		Click (right);
		// 0.3 seconds lets the camera finish its slide before the position is checked.
		Engine.Run (0.3f);
		Assert.Equal (12.8f, cameraObject.transform.position.x, 3);
		Click (right);
		Engine.Run (0.3f);
		Assert.Equal (12.8f, cameraObject.transform.position.x, 3);
		Click (left);
		Engine.Run (0.3f);
		Assert.Equal (0f, cameraObject.transform.position.x, 3);
		Click (left);
		Engine.Run (0.3f);
		Assert.Equal (0f, cameraObject.transform.position.x, 3);
	}

	[Fact]
	public void DragPansTheCameraWithinItsLimits ()
	{
		AppController.Max_POS = 12.8f;
		cameraObject.AddComponent<MoveCameraHorizontal1> ().minpos = 0f;
		Engine.Frame ();
		// Dragging 3.2 units leftwards in one step is expected to pan the camera right by
		// somewhere between 0.5 and 2.5.
		Drag (new Vector2 (4f, 0f), new Vector2 (0.8f, 0f), 1);
		float x = cameraObject.transform.position.x;
		Assert.InRange (x, 0.5f, 2.5f);
		// The start point is shifted by x because `Drag` takes world points and the camera has
		// already moved. The long leftward drag then clamps at `Max_POS`.
		Drag (new Vector2 (4f + x, 0f), new Vector2 (-20f, 0f), 3);
		Assert.Equal (12.8f, cameraObject.transform.position.x, 3);
		// Dragging far to the right clamps the camera at `minpos`, 0.
		Drag (new Vector2 (0f, 0f), new Vector2 (40f, 0f), 3);
		Assert.Equal (0f, cameraObject.transform.position.x, 3);
	}

	[Fact]
	public void ACabinetCostsFiveThousandCoins ()
	{
		Launch ();
		GameObject more = Dialog ("getmorecoins");
		purchaseCabinet cabinet = Make<purchaseCabinet> ("cabinet", 0f, 0f);
		Click (cabinet);
		// 3000 coins are too few, so the low-coin dialogue opens and the cabinet count stays at 2.
		Assert.True (AppController.lessCoins && more.GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (2, PlayerPrefs.GetInt ("cabinetspurchased"));
		AppController.isDialogue = false;
		AppController.No_Of_Coins = 6000;
		Click (cabinet);
		// With 6000 coins the cabinet is bought for 5000, leaving 1000 and raising the count to 3.
		Assert.Equal (1000, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (3, PlayerPrefs.GetInt ("cabinetspurchased"));
	}

	[Fact]
	public void TheLowCoinsDialogueOpensTheStoreOrCloses ()
	{
		GameObject dialogue = Obj ("getmorecoins", 0f, 5f);
		// The parent's collider is off so the clicks below reach the economy and cancel buttons,
		// not the dialogue body.
		dialogue.GetComponent<BoxCollider2D> ().enabled = false;
		Obj ("economy", -3f, 5f, dialogue.transform).AddComponent<gotoeconomy> ().economy = Prefab ("store");
		Obj ("cancel", 3f, 5f, dialogue.transform).AddComponent<CancelBuy> ().dialogueParent = dialogue;
		dialogue.SetActive (true);
		AppController.isDialogue = AppController.lessCoins = true;
		// Cancel, at (3, 5), is expected to hide the dialogue and clear both flags.
		Click (new Vector2 (3f, 5f));
		Assert.False (dialogue.activeSelf || AppController.isDialogue || AppController.lessCoins);
		Assert.False (dialogue.GetComponent<SpriteRenderer> ().enabled);
		dialogue.SetActive (true);
		AppController.lessCoins = true;
		Click (new Vector2 (-3f, 5f));
		// The economy button is expected to open the store as a child of the camera.
		Assert.Same (cameraObject.transform, GameObject.Find ("store(Clone)").transform.parent);
		Assert.False (dialogue.activeSelf || AppController.lessCoins);
	}

	[Fact]
	public void CoinStoreAsksTheBillingStoreWhichAnswersUnpaid ()
	{
		Launch ();
		GameObject iab = new GameObject ("OpenIAB");
		iab.AddComponent<InAppBtn> ();
		GameObject store = Obj ("store");
		Obj ("pack", -3f, 0f, store.transform).AddComponent<purchaseCoins> ().coins = 5000;
		Obj ("pro", 3f, 0f, store.transform).AddComponent<purchaseCoins> ().isAddRemoval = true;
		Obj ("cancel", 0f, 3f, store.transform).AddComponent<cancelPurchase> ();
		GameObject parent = Obj ("dialogue", 0f, -20f);
		parent.SetActive (true);
		Make<BuyCoins> ("buy", 5f, -3f, b => { b.btnchk = true; b.storeDialogue = Engine.Prefab (store); b.dialogueParent = parent; });
		Click (new Vector2 (5f, -3f));
		GameObject shown = GameObject.Find ("store(Clone)");
		Assert.Same (cameraObject.transform, shown.transform.parent);
		Assert.True (AppController.isDialogue);
		Click (new Vector2 (-3f, 0f));
		// Before billing is set to pay, buying the pack leaves the balance at 3000.
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalCoins"));
		OpenIAB.SetPayingForTests (true);
		Click (new Vector2 (-3f, 0f));
		Click (new Vector2 (3f, 0f));
		// Once billing pays, the 5000-coin pack makes 8000 and the second item sets RemoveAds to
		// 1.
		Assert.Equal (8000, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("RemoveAds"));
		Click (new Vector2 (0f, 3f));
		// One more frame lets the closed store be destroyed before the assert.
		Engine.Frame ();
		Assert.False (shown || AppController.isDialogue);
	}
}
