/*
 * Tests of hand type and colour choice, spawned hands, tutorial objects and the hint holder, each
 * on a fresh scene. Every test sets AppController fields or the "handHoldingTutorial" PlayerPrefs
 * stage before it creates components, because several components read them when they start. Sprite
 * arrays from Sprites let Assert.Same show which index a component picked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Section B: hand choice and tutorials.</summary>
public class HandTutorialTests : Scene
{
	/// <summary>
	/// Each entry is a separate white 1×1 sprite, so identity checks can tell the entries apart.
	/// </summary>
	static Sprite[] Sprites (int n)
	{
		return Enumerable.Range (0, n).Select (i => SpriteOf (Blank (1, 1, Color.white))).ToArray ();
	}

	[Fact]
	public void HandTypeColourArrowsFrameAndTick ()
	{
		Sprite[] shapes = Sprites (4);
		GameObject hand = Obj ("hand", 0f, 3f), left = Obj ("left", -4f, -3f), right = Obj ("right", 4f, -3f), tick = Obj ("tick", 0f, -3f);
		foreach (GameObject g in new[] { hand, left, right, tick })
			g.SetActive (true);
		GameObject loading = Prefab ("loading");
		changehandtype[] types = new changehandtype[2];
		for (int t = 0; t < 2; t++)
			types [t] = Make<changehandtype> ("type" + (t + 1), -2f + 4f * t, 0f, c => {
				c.handTypeNumber = t + 1;
				c.firstHand = t == 0;
				c.hand = hand;
				c.handshapes = shapes;
				c.leftarrow = left;
				c.rightarrow = right;
				c.tickbtn = tick;
				c.scene = 4;
				c.loadingbg = loading;
			});
		framemovement frame = Make<framemovement> ("frame", 9f, 9f, f => f.handtypes = types.Select (c => c.gameObject).ToArray ());
		Engine.Frame ();
		// On start, the frame sits on the second hand type.
		Assert.Equal (types [1].transform.position, frame.transform.position);
		Click (types [1]);
		// Picking type 2 on a first run sets colour 3; picking type 1 then resets the colour to 1.
		Assert.Equal (3, AppController.handColorSelected);
		Click (types [0]);
		Assert.Equal (1, AppController.handTypeSelected);
		Assert.Equal (1, AppController.handColorSelected);
		Assert.Equal (types [0].transform.position, frame.transform.position);
		int[] seen = new int[5];
		for (int i = 0; i < 5; i++) {
			Click (right);
			seen [i] = AppController.handColorSelected;
		}
		// The right arrow cycles the colours 1 to 4 and wraps, so five clicks from colour 1 give
		// 2, 3, 4, 1, 2.
		Assert.Equal (new[] { 2, 3, 4, 1, 2 }, seen);
		Click (left);
		Click (left);
		// Two left clicks from colour 2 go 1 and then wrap to 4, and colour 4 shows shapes[3],
		// index colour minus one.
		Assert.Equal (4, AppController.handColorSelected);
		Assert.Same (shapes [3], hand.GetComponent<SpriteRenderer> ().sprite);
		Click (tick);
		// The tick loads the scene number set on the type, here 4.
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void LaterRunsLetEveryHandReactAndSpawnTheChosenColour ()
	{
		PlayerPrefs.SetInt ("handHoldingTutorial", 1);
		Sprite[] shapes = Sprites (4);
		GameObject hand = Obj ("hand", 0f, 3f);
		hand.SetActive (true);
		changehandtype second = Make<changehandtype> ("type2", 2f, 0f, c => {
			c.handTypeNumber = 2;
			c.hand = hand;
			c.handshapes = shapes;
			c.leftarrow = c.rightarrow = c.tickbtn = Obj ("arrow", 9f, 9f);
		});
		Click (second);
		// At stage 1, type 2 gives colour 1 instead of the 3 seen on a first run.
		Assert.Equal (1, AppController.handColorSelected);
		Assert.False (Make<handSelectionSceneHandTutorial> ("tutorial", 5f, 5f).gameObject.activeSelf);
		// A hand spawned with colour 1 takes sprite 0.
		Assert.Same (shapes [0], Make<handsactivation> ("spawned", 5f, -5f, h => h.hand = shapes).GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void SpawnedHandsTakeTheChosenColourAndMoveAsideInEvents ()
	{
		Sprite[] colours = Sprites (4);
		AppController.handColorSelected = 3;
		AppController.isEventPlaying = true;
		GameObject hand = Obj ("hand", 1f, 0f);
		Obj ("selector", 40f, 0f, hand.transform);
		hand.AddComponent<handsactivation2> ().hands = colours;
		hand.SetActive (true);
		// Colour 3 picks colours[2]; during an event the selector child is hidden and the hand
		// moves from x 1 to x 2.5.
		Assert.Same (colours [2], hand.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (hand.transform.GetChild (0).gameObject.activeSelf);
		Assert.Equal (2.5f, hand.transform.position.x);
		Assert.Contains (Make<change_hand_color> ("guest", 5f, 5f, c => c.handcolors = colours).GetComponent<SpriteRenderer> ().sprite, colours);
		Sprite[] eyes = Sprites (1);
		eyeanimation blink = Make<eyeanimation> ("eyes", 5f, -5f, e => e.alleyes = eyes);
		Engine.Run (3.1f);
		// The single-sprite blink shows eyes[0] after 3.1 seconds.
		Assert.Same (eyes [0], blink.GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void TutorialObjectsHideOnceTheirStageIsPast ()
	{
		AppController.item_Purchased = 2;
		// Once item_Purchased reaches 2, both tutorial objects deactivate as soon as they are
		// created.
		Assert.False (Make<jewlerstoretutorialHandler> ("jewelTutorial", 40f, 0f).gameObject.activeSelf);
		Assert.False (Make<inshowroomscene> ("showroomTutorial", 40f, 2f).gameObject.activeSelf);
		AppController.item_Purchased = 0;
		jewlerstoretutorialHandler jewel = Make<jewlerstoretutorialHandler> ("jewelTutorial", 40f, 0f);
		inshowroomscene2 hint = Make<inshowroomscene2> ("hint", 40f, 4f);
		hint.GetComponent<SpriteRenderer> ().enabled = false;
		AppController.istickDone = true;
		Engine.Frame ();
		// With nothing purchased, the jewel tutorial waits for istickDone, and the same flag turns
		// the hint's renderer back on.
		Assert.False (jewel.gameObject.activeSelf);
		Assert.True (hint.GetComponent<SpriteRenderer> ().enabled);

		PlayerPrefs.SetInt ("handHoldingTutorial", 1);
		GameObject marketHand = Obj ("marketHand", 40f, 6f);
		Make<marketeplacehandler> ("market", 40f, 8f, m => m.MarketeHanbdHolder = marketHand);
		Engine.Run (4.3f);
		// At stage 1, the market hand appears after about 4.3 seconds; a second handler made after
		// item_Purchased reaches 2 hides it again.
		Assert.True (marketHand.activeSelf);
		AppController.item_Purchased = 2;
		Make<marketeplacehandler> ("market2", 40f, 8f, m => m.MarketeHanbdHolder = marketHand);
		Engine.Run (5f);
		Assert.False (marketHand.activeSelf);

		GameObject pointer = Obj ("pointer", 40f, 10f);
		pointer.SetActive (true);
		GameObject trigger = Obj ("trigger", 40f, 12f);
		trigger.AddComponent<Animator> ();
		trigger.AddComponent<newtriggerscript> ().pointer = pointer;
		trigger.SetActive (true);
		AppController.isPointed = true;
		Engine.Frame ();
		Assert.False (pointer.activeSelf);
		Assert.Equal ("start", trigger.GetComponent<Animator> ().triggers.Single ());
		// The trigger hides the pointer, fires exactly one "start" trigger and writes the
		// "firsttime" key.
		Assert.True (PlayerPrefs.HasKey ("firsttime"));
		GameObject swipe = Obj ("swipe", 40f, 14f);
		swipe.AddComponent<Animator> ();
		swipe.AddComponent<cameraanimationtrigger> ().pointerChk = true;
		swipe.SetActive (true);
		// With pointerChk set, the swipe object deactivates itself as soon as it is enabled.
		Assert.False (swipe.activeSelf);

		GameObject popup = Obj ("popup", 40f, 16f);
		popup.AddComponent<Animator> ();
		animationtrigger animation = Make<animationtrigger> ("animation", 40f, 18f, a => a.obj = popup);
		animation.SendMessage ("activation");
		animation.SendMessage ("othersctivation");
		Assert.True (popup.activeSelf);
		// After both messages, the popup is active and has received exactly one trigger,
		// "popStart".
		Assert.Equal ("popStart", popup.GetComponent<Animator> ().triggers.Single ());
		deactivetutorial tutorial = Make<deactivetutorial> ("doneTutorial", 40f, 20f);
		AppController.isSimpleDesignComplete = true;
		Engine.Frame ();
		Assert.False (tutorial.gameObject.activeSelf);
	}

	GameObject Holder ()
	{
		// The holder is kept inactive while its nine hidden hints are added, so that
		// handHoldingHolder first runs on activation and sees all nine.
		GameObject holder = new GameObject ("holder");
		holder.SetActive (false);
		for (int i = 0; i < 9; i++) {
			GameObject hint = new GameObject ("hint" + i);
			hint.transform.parent = holder.transform;
			hint.SetActive (false);
		}
		holder.AddComponent<handHoldingHolder> ();
		holder.SetActive (true);
		return holder;
	}

	static int[] Shown (GameObject holder)
	{
		// Returns the indices, 0 to 8, of the hints that are active.
		return Enumerable.Range (0, 9).Where (i => holder.transform.GetChild (i).gameObject.activeSelf).ToArray ();
	}

	[Fact]
	public void HintsFollowTheSavedStage ()
	{
		AppController.item_Purchased = 2;
		GameObject first = Holder ();
		// A first visit with two items bought shows hints 0, 5 and 7, and isCrossDone drops hint
		// 7.
		Assert.Equal (new[] { 0, 5, 7 }, Shown (first));
		AppController.isCrossDone = true;
		Engine.Frame ();
		Assert.Equal (new[] { 0, 5 }, Shown (first));
		AppController.isFirstVisit = false;
		PlayerPrefs.SetInt ("handHoldingTutorial", 1);
		// Outside the first visit, stage 1 shows only hint 4, stage 2 only hint 3, and stage 3
		// none.
		Assert.Equal (new[] { 4 }, Shown (Holder ()));
		PlayerPrefs.SetInt ("handHoldingTutorial", 2);
		Assert.Equal (new[] { 3 }, Shown (Holder ()));
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		Assert.Empty (Shown (Holder ()));
	}

	[Fact]
	public void CrossTutorialPicturesAndArrows ()
	{
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		AppController.item_Purchased = 1;
		GameObject tutorial = Obj ("tutorial"), dialoge = Obj ("dialoge", 9f, 9f);
		tutorial.SetActive (true);
		dialogeactivationfor_asking_events_competition asking = Make<dialogeactivationfor_asking_events_competition> ("asking", 9f, -9f, d => {
			d.tutorial = tutorial;
			d.dialoge = dialoge;
		});
		// Creating the asking component while the tutorial is active opens a dialogue.
		Assert.True (AppController.isDialogue);
		GameObject cross = Obj ("cross", 1f, 1f, tutorial.transform);
		cross.AddComponent<tutorialcrpssclicked> ().isParented = true;
		cross.GetComponent<tutorialcrpssclicked> ().dialogueToActive = asking.gameObject;
		cross.SetActive (true);
		Click (cross.transform.position);
		Assert.False (tutorial.activeSelf);
		Assert.False (AppController.isDialogue);
		// The cross hides its parent tutorial, clears isDialogue and shows the
		// events-or-competition dialog.
		Assert.True (dialoge.activeSelf);

		Sprite[] pictures = Sprites (4);
		AppController.makeUproomBrandSelected = 4;
		// Brand 4 picks pictures[2].
		Assert.Same (pictures [2], Make<tutorialChanger> ("brandTutorial", 5f, 5f, t => t.allTutorials = pictures).GetComponent<SpriteRenderer> ().sprite);

		GameObject left = Obj ("left", -3f, -3f), right = Obj ("right", 3f, -3f);
		left.SetActive (true);
		right.SetActive (true);
		changeTutorialSprite pages = Make<changeTutorialSprite> ("pages", 0f, -5f, c => {
			c.allSprites = pictures.Take (3).ToArray ();
			c.leftArrow = left;
			c.rightArrow = right;
		});
		Click (left);
		// The left arrow from the first page wraps to the last of three; two right clicks then go
		// 2, 0, 1.
		Assert.Same (pictures [2], pages.GetComponent<SpriteRenderer> ().sprite);
		Click (right);
		Click (right);
		Assert.Same (pictures [1], pages.GetComponent<SpriteRenderer> ().sprite);
	}
}
