/*
 * Tests of the makeup room: layout of owned items, cabinets and hands, camera panning, the brand
 * filter, painting and erasing nails, tap layers, jewellery copies with undo, deleting items in
 * the dustbin, and the done button. Most tests start from Launch and Room, which fill
 * AppController's lists of purchases and laid-out objects. The tests then click or drag at the
 * world positions where those objects were laid out, and check the painted pixels, AppController
 * fields and PlayerPrefs.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Section D: the makeup room.</summary>
public class MakeupRoomTests : RoomScene
{
	[Fact]
	public void RoomLaysOutOwnedItemsAndSpawnsTheChosenHand ()
	{
		Launch ();
		Room ();
		Assert.Equal (new object[] { 4 }, AppController.purchasedBrands.ToArray ());
		Assert.Equal (new object[] { 1 }, AppController.jewleryPurchasedBrands.ToArray ());
		// The sendy list holds zero-based indices, so the owned items 1 and 3 appear as 0 and 2.
		Assert.Equal (new object[] { 0, 2 }, AppController.purchasedSendy.ToArray ());
		GameObject[] items = AppController.allBrandsInstantiated.Cast<GameObject> ().ToArray ();
		Assert.Equal (new[] { "2(Clone)", "1(Clone)", "3(Clone)" }, items.Select (g => g.name));
		// The three items fill the grid column by column: (-4, 3), (-3, 3), then (-4, 2) on the
		// next row.
		Assert.Equal (new[] { new Vector3 (-4f, 3f, 0f), new Vector3 (-3f, 3f, 0f), new Vector3 (-4f, 2f, 0f) }, items.Select (g => g.transform.position));
		Assert.Equal (2, AppController.all_Cabinets_Purchased);
		// The check takes the last cabinet clone found, which should sit at (2.85, 2).
		Assert.Equal (new Vector3 (2.85f, 2f, 0f), GameObject.FindGameObjectsWithTag ("Untagged").Last (g => g.name == "cabinet(Clone)").transform.position);

		AppController.handTypeSelected = 2;
		GameObject[] hands = { Prefab ("hand1"), Prefab ("hand2") };
		hands_instantiate spawner = Make<hands_instantiate> ("hands", 0f, -40f, h => { h.hands = hands; h.pos = new[] { Vector3.zero, new Vector3 (1f, -1f, 0f) }; });
		Assert.Equal ("hand2(Clone)", spawner.transform.GetChild (0).name);
		// Hand type 2 spawns hands[1] at pos[1] as a child of the spawner.
		Assert.Equal (new Vector3 (1f, -1f, 0f), spawner.transform.GetChild (0).position);

		MoveCameraHorizontal2 pan = cameraObject.AddComponent<MoveCameraHorizontal2> ();
		Assert.Equal (12.8f, pan.maxpos, 3);
		Drag (new Vector2 (4f, -3f), new Vector2 (-4f, -3f), 3);
		// Below tutorial stage 3, the drag does not move the camera.
		Assert.Equal (0f, cameraObject.transform.position.x);
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		Drag (new Vector2 (4f, -3f), new Vector2 (-60f, -3f), 3);
		// At stage 3, a drag far past the edge stops at maxpos, 12.8.
		Assert.Equal (12.8f, cameraObject.transform.position.x, 3);
		// The camera is put back at the origin so that later clicks map to the same world points.
		cameraObject.transform.position = new Vector3 (0f, 0f, -10f);
		Make<dialogebox3> ("coins", 0f, 3f);
		Engine.Frame ();
		Assert.Contains ("3000", Engine.Labels);

		Sprite stone = SpriteOf (Blank (1, 1, Color.white));
		Resources.Register ("accessories/7", stone);
		GameObject accessory = Obj ("7");
		accessory.AddComponent<changenialaccessoriessprite> ().path = "accessories/";
		// The clone named "7(Clone)" still loads "accessories/7", so the sprite path is built from
		// the prefab's name and the path field.
		Assert.Same (stone, ((GameObject)Object.Instantiate (Engine.Prefab (accessory))).GetComponent<SpriteRenderer> ().sprite);

		AppController.all_Cabinets_Purchased = 1;
		Room (1, 3, 5, 7);
		Assert.Equal (4, AppController.allBrandsInstantiated.Count);
		// With one cabinet, Room(1, 3, 5, 7) lays out four items, and their indices are each
		// number minus one: 0, 2, 4, 6.
		Assert.Equal (new object[] { 0, 2, 4, 6 }, AppController.purchasedSendy.ToArray ());
	}

	[Fact]
	public void BrandFilterShowsOnlyTickedBrandsInOneGrid ()
	{
		Launch ();
		Room ();
		GameObject filter = new GameObject ("filter");
		filter.SetActive (false);
		showOnlyOneBrand grid = filter.AddComponent<showOnlyOneBrand> ();
		// The grid has two columns, x 10 and 11, and rows from y 5 down to 4; shown items fill a
		// row before moving to the next.
		grid.xPositions = new[] { 10f, 11f };
		grid.yPositions = new[] { 5f, 4f };
		GameObject all = Obj ("all", 6f, -3f, filter.transform);
		Obj ("tick", 20f, 20f, all.transform);
		all.AddComponent<allnailpolishshow> ();
		grid.allChilds = Enumerable.Range (1, 5).Select (b => {
			// Brand b's button sits at x = b - 3, so x 2 is brand 5 and x -1 is brand 2.
			GameObject button = Obj ("brand" + b, b - 3f, -3f, filter.transform);
			Obj ("tick", 20f, 20f, button.transform);
			rePopulater r = button.AddComponent<rePopulater> ();
			r.brandNumber = b;
			r.allbtn = all;
			return r;
		}).ToArray ();
		all.GetComponent<allnailpolishshow> ().allbrands = grid.allChilds.Select (r => r.gameObject).ToArray ();
		Make<BrandsBtn> ("brands", 6f, 3f, b => b.brandsDisplayer = filter);
		Engine.Frame ();
		Click (new Vector2 (6f, 3f));
		// The brands button opens the filter as a dialogue.
		Assert.True (filter.activeSelf && AppController.isDialogue);
		GameObject ring = (GameObject)AppController.jewleryInstantiated [0], one = (GameObject)AppController.sendyInstantiated [0], three = (GameObject)AppController.sendyInstantiated [1];
		Click (new Vector2 (2f, -3f));
		Click (new Vector2 (-1f, -3f));
		Assert.True (ring.activeSelf && one.activeSelf && three.activeSelf);
		Assert.Equal (new Vector3 (10f, 5f, 0f), one.transform.position);
		Assert.Equal (new Vector3 (11f, 5f, 0f), three.transform.position);
		// With brands 5 and 2 ticked, the two sendy items take row 5 and the ring wraps to (10,
		// 4).
		Assert.Equal (new Vector3 (10f, 4f, 0f), ring.transform.position);
		Click (new Vector2 (2f, -3f));
		Assert.False (one.activeSelf || three.activeSelf);
		// Unticking brand 5 hides the sendy items and moves the ring up to the first cell.
		Assert.Equal (new Vector3 (10f, 5f, 0f), ring.transform.position);
		Click (new Vector2 (6f, -3f));
		Assert.True (one.activeSelf && AppController.isAllshown);
		Assert.Equal (new Vector3 (10f, 5f, 0f), ring.transform.position);
		// The "all" button shows everything again in grid order, with the ring first and the first
		// sendy item second.
		Assert.Equal (new Vector3 (11f, 5f, 0f), one.transform.position);
	}

	[Fact]
	public void PolishPaintsInsideTheNailAlongTheStroke ()
	{
		GameObject app;
		GameObject[] fingers = OpenPolish (out app);
		// The horizontal stroke across finger 0 paints along row 20 but not row 25 of that nail,
		// and leaves finger 1 clear.
		Drag (new Vector2 (-4.62f, 0f), new Vector2 (-4.38f, 0f), 2);
		Assert.Equal (pink, Painted (fingers [0], 20, 20));
		Assert.Equal (pink, Painted (fingers [0], 26, 20));
		Assert.Equal (pink, Painted (fingers [0], 32, 20));
		Assert.Equal (0f, Painted (fingers [0], 20, 25).a);
		Assert.Equal (0f, Painted (fingers [1], 20, 20).a);
		Drag (new Vector2 (-4.5f, 0.12f), new Vector2 (-4.5f, -0.2f), 2);
		Assert.Equal (pink, Painted (fingers [0], 20, 10));
		// The vertical stroke reaches row 10 but not row 3.
		Assert.Equal (0f, Painted (fingers [0], 20, 3).a);

		Make<changebrush> ("big", 6f, -3f, b => { b.indexNUmber = 3; b.sizeHandler = app; });
		Click (new Vector2 (6f, -3f));
		AppearDisappearSpirite_Line_Box polish = fingers [2].transform.GetChild (0).GetComponent<AppearDisappearSpirite_Line_Box> ();
		Assert.Equal (10, polish.stepSize);
		// Brush index 3 sets a step size of 10 and a brush texture 6 pixels wide on every nail's
		// polish layer.
		Assert.Equal (6, polish.brushTexture.width);

		AppController.nailPolishSelected = 9;
		AppController.nailPolishIndexNumber = 2;
		app.SendMessage ("calllCOlor");
		Drag (new Vector2 (-3.62f, 0f), new Vector2 (-3.38f, 0f), 2);
		// Polish 9 at index 2 paints opaque blue.
		Assert.Equal (new Color (0f, 0f, 1f, 1f), Painted (fingers [1], 20, 20));

		GameObject selector = Obj ("selector", 40f, 0f);
		for (int i = 0; i < 5; i++)
			Obj ("nail" + i, 40f, i, selector.transform).SetActive (false);
		selector.AddComponent<Selected_nail_activation> ();
		selector.SetActive (true);
		// Enabling the selector shows its fifth child.
		Assert.True (selector.transform.GetChild (4).gameObject.activeSelf);
		PinchZoomAH zoom = Make<PinchZoomAH> ("zoom", 40f, -5f, z => { z.scaleUpperLimit = 1.5f; z.scaleLowerLimit = 1f; z.scalingAmount = 0.25f; });
		Input.PointerDown (new Vector2 (600f, 100f));
		Engine.Frame ();
		for (int i = 1; i <= 3; i++) {
			Input.SecondTouch (new Touch { position = new Vector2 (700f + 20f * i, 100f), deltaPosition = new Vector2 (20f, 0f), phase = TouchPhase.Moved });
			Engine.Frame ();
		}
		Input.SecondTouch (null);
		Input.PointerUp ();
		Engine.Frame ();
		// Three spreading moves of 0.25 each would pass 1.5 from a scale of 1, so the scale stops
		// at the upper limit.
		Assert.Equal (1.5f, zoom.transform.localScale.x);

		GameObject slider = Obj ("slider", 0f, -3f, app.transform);
		slider.AddComponent<Animator> ();
		slider.AddComponent<sliderbtn> ().application = app;
		slider.SetActive (true);
		Engine.Frame ();
		Drag (new Vector2 (0f, -3f), new Vector2 (2f, -3f), 2);
		Engine.Run (0.6f);
		Assert.False (app.activeSelf || AppController.isApp);
		// A two-unit drag on the slider closes the application after 0.6 seconds and applies a
		// single force of 300 along x.
		Assert.Equal (300f, app.GetComponent<Rigidbody2D> ().forces.Single ().x, 1);
	}

	/// <summary>A tap on a 4:3 screen under the fixed 16:9 camera paints or erases under the touch and shows at once.</summary>
	[Fact]
	public void TapLayersPaintAndEraseUnderTheTouchOnAnyScreen ()
	{
		// The screen height is changed while the camera stays fixed, so the tap must be mapped
		// through the camera and not through screen pixels.
		UnityEngine.Screen.height = 960;
		GameObject nail = Obj ("nail", 0f, 0f);
		nail.SetActive (true);
		Texture2D brush = Blank (2, 2, Color.white);
		GameObject[] layers = new GameObject[6];
		for (int k = 0; k < 6; k++) {
			layers [k] = Obj ("layer" + k, 0f, 0f);
			layers [k].GetComponent<SpriteRenderer> ().sprite = SpriteOf (Blank (100, 100, pink));
		}
		// Layers 0, 2 and 4 appear under the brush and layers 1, 3 and 5 disappear, one pair for
		// each of the three tap components.
		foreach (int k in new[] { 0, 1 }) {
			AppearDisappearSpirite tap = layers [k].AddComponent<AppearDisappearSpirite> ();
			tap.action = k == 0 ? AppearDisappearSpirite.ACTION.APPEAR : AppearDisappearSpirite.ACTION.DISAPPEAR;
			tap.dummyTexture = brush;
			tap.nail = nail;
		}
		foreach (int k in new[] { 2, 3 }) {
			AppearDisappearSpirite_Line_Box tap = layers [k].AddComponent<AppearDisappearSpirite_Line_Box> ();
			tap.action = k == 2 ? AppearDisappearSpirite_Line_Box.ACTION.APPEAR : AppearDisappearSpirite_Line_Box.ACTION.DISAPPEAR;
			tap.brushTexture = brush;
			tap.nail = nail;
		}
		foreach (int k in new[] { 4, 5 }) {
			AppearDisappearSpirite_Line_Box1 tap = layers [k].AddComponent<AppearDisappearSpirite_Line_Box1> ();
			tap.action = k == 4 ? AppearDisappearSpirite_Line_Box1.ACTION.APPEAR : AppearDisappearSpirite_Line_Box1.ACTION.DISAPPEAR;
			tap.brushTexture = brush;
			tap.nail = nail;
		}
		foreach (GameObject layer in layers)
			layer.SetActive (true);
		Engine.Frame ();
		// The tap at (0.1, 0.2) matches pixel (60, 70) of a 100-pixel sprite centred on the origin
		// at 100 pixels per unit.
		Click (new Vector2 (0.1f, 0.2f));
		for (int k = 0; k < 6; k++) {
			Texture2D shown = layers [k].GetComponent<SpriteRenderer> ().sprite.texture;
			// Appearing layers turn opaque at the touch while pixel (60, 93) stays clear, and
			// disappearing layers do the reverse, so only the area near the touch changes.
			Assert.Equal (k % 2 == 0 ? 1f : 0f, shown.GetShownPixel (60, 70).a);
			Assert.Equal (k % 2 == 0 ? 0f : 1f, shown.GetShownPixel (60, 93).a);
		}
	}

	[Fact]
	public void TheEraserClearsThePolish ()
	{
		GameObject app;
		GameObject[] fingers = OpenPolish (out app);
		Drag (new Vector2 (-4.62f, 0f), new Vector2 (-4.38f, 0f), 2);
		Assert.Equal (pink, Painted (fingers [0], 26, 20));
		GameObject bottle = Obj ("preview", 40f, 40f);
		bottle.SetActive (true);
		Make<RubberFunctionality> ("rubber", 6f, -3f, r => r.nailPolishBottle = bottle);
		Click (new Vector2 (6f, -3f));
		Assert.True (AppController.isRubber);
		// Picking the rubber clears the bottle preview's sprite.
		Assert.Null (bottle.GetComponent<SpriteRenderer> ().sprite);
		Drag (new Vector2 (-4.62f, 0f), new Vector2 (-4.38f, 0f), 2);
		// The same stroke that painted pixel (26, 20) now leaves it clear.
		Assert.Equal (0f, Painted (fingers [0], 26, 20).a);
	}

	[Fact]
	public void JewelleryCopiesAreRecordedAndUndone ()
	{
		Launch ();
		GameObject app = Application (false);
		Own ("tattoes", 1);
		Item<usejewelry> ("tattoes/", 1, 4).GetComponent<usejewelry> ().Tattoe = true;
		Room ();
		Engine.Frame ();
		Click (new Vector2 (-4f, 3f));
		Assert.True (app.activeSelf);
		Assert.Equal (2, AppController.playerJewleryBrandNumber);
		// The first tap on the tattoo opens the application with jewellery brand 2, index 2.
		Assert.Equal (2, AppController.playerJewleryIndexNumber);
		GameObject first = (GameObject)AppController.allaccessoriesused [0];
		Engine.Run (0.3f);
		// After 0.3 seconds, the copy is parented under the application's fifth child's first
		// child.
		Assert.Same (app.transform.GetChild (4).GetChild (0), first.transform.parent);
		AppController.isApp = false;
		AppController.isEventPlaying = true;
		Click (new Vector2 (-4f, 3f));
		Assert.Equal (36, AppController.totaldiamonds);
		// During an event, a second copy raises the diamonds to 36 and records brand 2 twice.
		Assert.Equal (new object[] { 2, 2 }, AppController.allbrandNumberUsed.ToArray ());
		GameObject second = (GameObject)AppController.allaccessoriesused [1];
		AppController.isEventPlaying = false;
		dragging1 move = first.AddComponent<dragging1> ();
		move.layermask = 1;
		Engine.Run (0.3f);
		Drag (new Vector2 (0f, 0f), new Vector2 (2f, 1f), 2);
		// Dragging the first copy moves it to (2, 1) and keeps its parent.
		Assert.Equal (new Vector3 (2f, 1f, 0f), first.transform.position);
		Assert.Same (app.transform.GetChild (4).GetChild (0), first.transform.parent);
		AppController.isApp = false;
		Click (new Vector2 (-4f, 3f));
		AppController.isApp = false;
		AppController.isEventPlaying = true;
		Click (new Vector2 (-3f, 3f));
		Assert.Equal (36, AppController.totaldiamonds);
		Make<undobtn> ("undo", 6f, -3f);
		Click (new Vector2 (6f, -3f));
		AppController.isEventPlaying = false;
		Click (new Vector2 (6f, -3f));
		Assert.Equal (36, AppController.totaldiamonds);
		AppController.isEventPlaying = true;
		Click (new Vector2 (6f, -3f));
		// A destroyed Unity object converts to false, so this shows the third undo removed the
		// second copy and dropped the diamonds from 36 to 0.
		Assert.False (second);
		Assert.True (first);
		Assert.Equal (0, AppController.totaldiamonds);
		Assert.Single (AppController.allaccessoriesused);
		Room ();
		Click (new Vector2 (6f, -3f));
		// After Room runs again, undo no longer removes the first copy.
		Assert.True (first);
	}

	[Fact]
	public void AnOwnedItemDraggedToTheDustbinIsDeleted ()
	{
		Launch ();
		GameObject app = Application (false);
		Own ("sendy", 3, 4);
		foreach (int number in new[] { 3, 4 }) {
			GameObject item = Item<useNailPolish> ("sendy/", number, 5);
			dragging drag = item.AddComponent<dragging> ();
			drag.chk2 = true;
			drag.layermask = 1;
			// Dragging starts switched off, leaving enabledrag to turn it on.
			drag.enabled = false;
			item.AddComponent<enabledrag> ();
		}
		Make<dustbin> ("dustbin", 5f, -3f);
		Make<instantiate_nailpolish_cabinet> ("cabinets", 0f, -30f, c => {
			c.brand_Names = brandNames;
			c.paths = brandNames.Select (b => b + "/").ToArray ();
			c.cabinets = Cabinet ();
			c.xpositions = new[] { -4f, -2f };
			c.ypositions = new[] { 2f };
		});
		GameObject three = (GameObject)AppController.allBrandsInstantiated [0], four = (GameObject)AppController.allBrandsInstantiated [1];
		deletenailPolish delete = Make<deletenailPolish> ("delete", 5f, 3f);
		delete.gameObject.AddComponent<Animator> ();
		Engine.Frame ();
		Click (delete);
		Assert.True (AppController.readyToDel);
		// The delete button arms deletion and fires exactly one "popup" trigger.
		Assert.Equal ("popup", delete.GetComponent<Animator> ().triggers.Single ());
		Engine.Frame ();
		Drag (new Vector2 (-4f, 2f), new Vector2 (5f, -3f), 3);
		Assert.False (three);
		// Dropping item 3 in the dustbin destroys it and clears its saved flag at index 2, while
		// index 3, item 4, stays 1.
		Assert.Equal (new[] { 0, 1 }, PlayerPrefsX.GetIntArray ("sendy").Skip (2).Take (2));
		Click (delete);
		// A second delete click disarms deletion.
		Assert.False (AppController.readyToDel);
		Engine.Frame ();
		Drag (new Vector2 (-2f, 2f), new Vector2 (5f, -3f), 3);
		Assert.Equal (new Vector3 (-2f, 2f, 0f), four.transform.position);
		Assert.True (app.activeSelf);
		// With deletion off, the drag leaves item 4 at (-2, 2), the application opens, and the
		// saved flag is kept.
		Assert.Equal (1, PlayerPrefsX.GetIntArray ("sendy") [3]);
	}

	[Fact]
	public void DoneFinishesFreePlayEventsAndCompetitions ()
	{
		Launch ();
		GameObject events = Obj ("events", 40f, 0f), competition = Obj ("competition", 40f, 5f), undo = Obj ("undo", 40f, 10f);
		GameObject admob = new GameObject ("AdMob");
		GoogleMobileAdsDemoScript ads = admob.AddComponent<GoogleMobileAdsDemoScript> ();
		GameObject done = Obj ("done", 6f, -3f);
		for (int i = 0; i < 4; i++)
			Obj ("part" + i, 30f + 2f * i, 30f, done.transform);
		done.transform.GetChild (0).gameObject.AddComponent<dialogebox5> ();
		donebtn button = done.AddComponent<donebtn> ();
		button.eventScreen = events;
		button.competitionScreen = competition;
		button.undobtn = undo;
		button.handHoldingTutorial = Obj ("handHolding", 40f, 20f);
		for (int i = 0; i < 4; i++)
			done.transform.GetChild (i).gameObject.SetActive (false);
		done.SetActive (true);
		Click (done);
		Assert.Equal (1, PlayerPrefs.GetInt ("handHoldingTutorial"));
		Assert.Equal (1, PlayerPrefs.GetInt ("achievement_BestDesigner"));
		// A free-play finish moves the tutorial stage to 1, records the designer achievement, and
		// shows the second child.
		Assert.True (done.transform.GetChild (1).gameObject.activeSelf && AppController.isSimpleDesignComplete);
		for (int i = 0; i < 2; i++) {
			// The collider is switched back on before each further click so the click registers.
			done.GetComponent<Collider2D> ().enabled = true;
			Click (done);
		}
		// The three free-play finishes so far show one interstitial between them.
		Assert.Equal (1, ads.interstitialsShown);
		PlayerPrefs.SetInt ("RemoveAds", 1);
		for (int i = 0; i < 3; i++) {
			done.GetComponent<Collider2D> ().enabled = true;
			Click (done);
		}
		// With "RemoveAds" at 1, three more finishes show no further interstitial.
		Assert.Equal (1, ads.interstitialsShown);

		done.GetComponent<Collider2D> ().enabled = true;
		AppController.isEventPlaying = true;
		AppController.eventSuns = 15;
		AppController.totalSuns = 20;
		AppController.totaldiamonds = 10;
		Click (done);
		Assert.True (done.transform.GetChild (0).gameObject.activeSelf && AppController.isDialogue);
		Assert.False (events.activeSelf);
		Engine.Frame ();
		// Ten diamonds against eventSuns 15 fail, so the first child shows the "do not qualify"
		// message and the events screen stays hidden.
		Assert.Contains (Engine.Labels, l => l.StartsWith ("You do not qualify for"));
		AppController.isDialogue = false;
		AppController.totaldiamonds = 15;
		Click (done);
		// With diamonds raised to 15, the same click opens the events screen.
		Assert.True (events.activeSelf && AppController.isDesignComplete);

		AppController.isEventPlaying = false;
		AppController.isCompetitionPlaying = true;
		Click (done);
		// Finishing a competition moves the tutorial stage to 2 and shows the competition screen.
		Assert.Equal (2, PlayerPrefs.GetInt ("handHoldingTutorial"));
		Assert.True (competition.activeSelf);
	}
}
