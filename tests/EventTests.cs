/*
 * Tests of the event list, played events, giving up and competitions on a room scene whose screens
 * are built in code. EventList and PartyScreen build the interface that the game's components
 * drive, and Competition sets up a competition already under way. Each test sets the shared static
 * AppController fields and PlayerPrefs first, then clicks, drags and advances the engine clock. It
 * checks those same fields and prefs, and the labels the engine collected in the latest frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Section E: events and competitions.</summary>
public class EventTests : RoomScene
{
	/// <summary>
	/// Index k picks both the object-name prefix and, in EventList, the writer component added: 0
	/// adds writeeventnames, 1 adds writesuns, 2 adds writediamonds.
	/// </summary>
	static readonly string[] labelKinds = { "names", "suns", "diamonds" };

	/// <summary>The event list behind its button: root, panel, a label per kind and slot, and the four slots.</summary>
	GameObject EventList (out GameObject[] slots, GameObject notEnough, GameObject clearFirst)
	{
		GameObject root = Obj ("eventsRoot", 0f, 0f);
		// The root's own collider is turned off so that clicks reach the slot buttons inside it.
		root.GetComponent<BoxCollider2D> ().enabled = false;
		GameObject panel = Obj ("panel", 20f, 20f, root.transform);
		// The same competition button object is handed later to every slot's gotoevent.
		panel.AddComponent<alleventsName> ().competition = Obj ("competitionButton", 30f, 30f);
		for (int k = 0; k < 3; k++)
			for (int slot = 1; slot <= 4; slot++) {
				GameObject label = new GameObject (labelKinds [k] + slot);
				label.transform.parent = panel.transform;
				// The conditional picks one of three writer types by row; the cast lets the chain
				// of ternaries share the MonoBehaviour type.
				MonoBehaviour writer = k == 0 ? (MonoBehaviour)label.AddComponent<writeeventnames> () : k == 1 ? label.AddComponent<writesuns> () : label.AddComponent<writediamonds> ();
				// Reflection sets the public bool field named after the slot, such as "chk3" for
				// slot 3, so every writer type must declare chk1 to chk4, or GetField returns null
				// and SetValue throws.
				writer.GetType ().GetField ("chk" + slot).SetValue (writer, true);
			}
		slots = Enumerable.Range (1, 4).Select (slot => {
			// Slots sit at x = -6 + 2·slot, so slots 1 to 4 fall at -4, -2, 0 and 2, on y = -2.
			GameObject s = Obj ("slot" + slot, -6f + 2f * slot, -2f, panel.transform);
			gotoevent go = s.AddComponent<gotoevent> ();
			go.GetType ().GetField ("chk" + slot).SetValue (go, true);
			go.competition = panel.GetComponent<alleventsName> ().competition;
			// db receives the "clear previous event first" dialog, and the next field receives the
			// "not enough accessories" dialog.
			go.db = clearFirst;
			go.dialogeNotEnoughtAccessories = notEnough;
			return s;
		}).ToArray ();
		return root;
	}

	[Fact]
	public void EventListStartsTheNextEventOnlyWithAccessories ()
	{
		Launch ();
		// With "eventswon" at 2, the test sees the first slot refused for lacking accessories and
		// the second sent back to clear an earlier event.
		PlayerPrefs.SetInt ("eventswon", 2);
		PlayerPrefs.SetInt ("handHoldingTutorial", 2);
		GameObject notEnough = Obj ("notEnough", 30f, 0f), clearFirst = Obj ("clearFirst", 0f, 4f);
		notEnough.AddComponent<notEnoughAccessories> ();
		// The dialog's own collider is off, so the click at (0, 4) further down reaches its cross
		// child at the same spot.
		clearFirst.GetComponent<BoxCollider2D> ().enabled = false;
		clearFirst.AddComponent<dialogebox7> ();
		Obj ("cross", 0f, 4f, clearFirst.transform).AddComponent<croosbuttonDisqualifyEvents> ();
		GameObject[] slots;
		GameObject root = EventList (out slots, notEnough, clearFirst);
		GameObject viewer = Obj ("eventsButton", 6f, -3f);
		root.transform.parent = viewer.transform;
		viewer.AddComponent<eventsviewerbtn> ().tutorial = Obj ("tutorial", 40f, 40f);
		viewer.SetActive (true);
		Click (viewer);
		// The event list appears only after the button's three-second wait.
		Engine.Run (3f);
		Assert.True (root.activeSelf);
		Engine.Frame ();
		// The expected labels are the four event names, then the suns row and the diamonds row,
		// each in slot order.
		Assert.Equal (new[] { "glow night", "halloween", "valentine", "thanks giving", "15", "20", "25", "30", "15", "20", "25", "30" },
			Engine.Labels.Where (l => l != null).ToArray ());

		// Before Room has run, the player owns nothing, so the first slot opens the "not enough"
		// dialog instead of starting.
		Click (slots [0]);
		Assert.True (notEnough.activeSelf && AppController.isDialogue);
		Engine.Frame ();
		Assert.Contains (Engine.Labels, l => l.StartsWith ("You don't have enough"));
		// The dialog closes itself within two seconds and clears isDialogue.
		Engine.Run (2f);
		Assert.False (notEnough.activeSelf || AppController.isDialogue);

		slots [1].transform.parent.gameObject.SetActive (true);
		Click (slots [1]);
		Assert.True (clearFirst.activeSelf);
		// The second slot's cost of 20 is still recorded, even though the player is sent back to
		// clear the earlier event.
		Assert.Equal (20, AppController.eventSuns);
		Engine.Frame ();
		Assert.Contains ("You need to clear \n\nprevious event first.", Engine.Labels);
		Click (new Vector2 (0f, 4f));
		Assert.False (clearFirst.activeSelf || AppController.isDialogue);

		Room ();
		AppController.totalSuns = 53;
		AppController.totaldiamonds = 72;
		// One entry of each finger array is set to 12, so the zero sum at the end also covers
		// those arrays.
		AppController.sunOnFinger [0] = AppController.trendOnFinger [4] = 12;
		slots [0].transform.parent.gameObject.SetActive (true);
		Click (slots [0]);
		Assert.True (AppController.isEventPlaying && AppController.spawnNewHand);
		Assert.Equal (15, AppController.eventSuns);
		// With the owned items, 53 suns and 72 diamonds, the first slot starts its event at a cost
		// of 15, and the four totals must then add up to zero.
		Assert.Equal (0, AppController.totalSuns + AppController.totaldiamonds + AppController.sunOnFinger.Sum () + AppController.trendOnFinger.Sum ());
		Assert.False (root.activeSelf);
	}

	/// <summary>The party screen: background, items, automated hands, three score bars, the result prefabs.</summary>
	GameObject PartyScreen (bool competition, out GameObject[] bars)
	{
		// The name and the hand prefab depend on whether this is a competition or an event party.
		GameObject screen = Obj (competition ? "competitionScreen" : "eventScreen", 0f, -20f);
		screen.GetComponent<BoxCollider2D> ().enabled = false;
		// The AudioSource is what the sound-off test inspects through timesPlayed.
		screen.AddComponent<AudioSource> ();
		Obj ("start", 40f, 0f, screen.transform);
		Obj ("end", 40f, 0f, screen.transform).SetActive (false);
		instantiatebganditemseventscreen party = screen.AddComponent<instantiatebganditemseventscreen> ();
		party.isCompetition = competition;
		party.backgrounds = new[] { SpriteOf (Blank (1, 1, Color.white)), SpriteOf (Blank (1, 1, Color.white)) };
		party.items = Enumerable.Range (1, 8).Select (i => Engine.Prefab (new GameObject ("item" + i))).ToArray ();
		GameObject victory = new GameObject ("victory"), defeat = new GameObject ("defeat");
		victory.SetActive (false);
		// The victory prefab is stored inactive and carries a writepricess marked as an event
		// success.
		victory.AddComponent<writepricess> ().eventSuccess = true;
		party.victory = Engine.Prefab (victory);
		party.defeat = Engine.Prefab (defeat);
		party.celebration = Engine.Prefab (new GameObject ("celebration"));
		party.successTattoe = Engine.Prefab (new GameObject ("tick"));
		party.sponPosHands = new[] { new Vector3 (0f, 3f, 0f) };
		// A competition shows the ShownHand prefab for the player to copy, and an event uses a
		// bare automated hand.
		party.autohands = new[] { Engine.Prefab (competition ? ShownHand () : new GameObject ("autohand")) };
		bars = Enumerable.Range (0, 3).Select (i => {
			GameObject bar = Obj ("bar" + i, 40f, 10f + i);
			// Each bar's renderer starts off; the played-event test checks that the party turns
			// all three on.
			bar.GetComponent<SpriteRenderer> ().enabled = false;
			bar.AddComponent<changebarssssssprite> ().allImages = new[] { SpriteOf (Blank (1, 1, Color.black)) };
			bar.SetActive (true);
			return bar;
		}).ToArray ();
		party.scoreBar = bars;
		return screen;
	}

	/// <summary>The competition's shown hand: fingers "1" to "5", each nail taking a random owned polish.</summary>
	static GameObject ShownHand ()
	{
		GameObject hand = new GameObject ("shownHand");
		// The template hand stays inactive, so only its clones take part in the scene.
		hand.SetActive (false);
		for (int k = 1; k <= 5; k++) {
			GameObject finger = Obj (k.ToString (), k, 3f, hand.transform);
			finger.GetComponent<BoxCollider2D> ().enabled = false;
			GameObject polish = Obj ("polish", k, 3f, finger.transform);
			polish.GetComponent<BoxCollider2D> ().enabled = false;
			// Index 2 of the three colours is pink, which is why the competition test expects
			// index number 2 on every nail and a pink first nail.
			polish.AddComponent<instantiatehandinevents> ().sendy = new[] { Color.black, Color.black, pink };
		}
		return hand;
	}

	/// <summary>Paints fingers 1 to n of the player's hand with the open polish.</summary>
	static void PaintFingers (int n)
	{
		// Finger k's stroke runs from x = -5.62 + k to -5.38 + k; for finger 1 that is -4.62 to
		// -4.38, a 0.24-unit stroke across x = -4.5.
		for (int k = 1; k <= n; k++)
			Drag (new Vector2 (-5.62f + k, 0f), new Vector2 (-5.38f + k, 0f), 2);
	}

	[Fact]
	public void APlayedEventIsScoredAndWonAfterTwentyTwoSeconds ()
	{
		Launch ();
		PlayerPrefs.SetInt ("eventswon", 2);
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		AppController.eventNumber = 2;
		AppController.isEventPlaying = true;
		AppController.eventSuns = 15;
		GameObject[] fingers = Hand ();
		GameObject app = Application (true);
		Room ();
		Engine.Frame ();
		// (-4, 2) is the slot where Room lays out its third item, and clicking it opens the
		// painting application.
		Click (new Vector2 (-4f, 2f));
		Engine.Run (0.3f);
		PaintFingers (2);
		Assert.Equal (pink, Painted (fingers [1], 20, 20));
		Assert.Equal (24, AppController.totalSuns);
		AppController.isApp = false;
		Click (new Vector2 (-4f, 3f));
		// The click at (-4, 3), the slot of the first laid-out item, raises the diamonds to 36.
		Assert.Equal (36, AppController.totaldiamonds);

		GameObject[] bars;
		GameObject screen = PartyScreen (false, out bars);
		GameObject done = Obj ("done", 6f, -3f);
		Obj ("notQualified", 40f, 40f, done.transform).SetActive (false);
		donebtn button = done.AddComponent<donebtn> ();
		button.eventScreen = screen;
		button.undobtn = Obj ("undo", 40f, 30f);
		button.handHoldingTutorial = Obj ("handHolding", 40f, 20f);
		done.SetActive (true);
		AppController.isApp = false;
		// With 24 suns and 36 diamonds against eventSuns 15, the done button opens the event
		// screen instead of the "not qualified" child.
		Click (done);
		Assert.True (screen.activeSelf && AppController.isDesignComplete && AppController.isParty);
		Engine.Run (19.5f);
		Assert.All (bars, b => Assert.True (b.GetComponent<SpriteRenderer> ().enabled));
		// At 19.5 seconds the bars are shown but no coins have been paid; by 22.2 seconds the
		// 225-coin prize has been added to the 3000 start, giving 3225.
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalCoins"));
		Engine.Run (2.7f);
		Assert.Equal (3225, PlayerPrefs.GetInt ("totalCoins"));
		// Winning raises "eventswon" from 2 to 3.
		Assert.Equal (3, PlayerPrefs.GetInt ("eventswon"));
		Engine.Frame ();
		Assert.Contains ("You have won this event. \n\n You have been awarded 225 coins", Engine.Labels);
	}

	[Fact]
	public void GivingUpResetsTheEventAndReloadsTheLevel ()
	{
		UnityEngine.Application.LoadLevel (3);
		Engine.Frame ();
		AppController.isEventPlaying = true;
		AppController.eventSuns = 15;
		AppController.sponeBrandNumber [1] = 5;
		Make<DisqualifyEventGiveUp> ("giveUp", 0f, 0f);
		Click (new Vector2 (0f, 0f));
		Assert.False (AppController.isEventPlaying);
		// Both eventSuns and sponeBrandNumber[1] must be back to zero, so their sum is checked.
		Assert.Equal (0, AppController.eventSuns + AppController.sponeBrandNumber [1]);
		Assert.Equal (3, UnityEngine.Application.loadedLevel);
		// After the reload, the giveUp object can no longer be found.
		Assert.Null (GameObject.Find ("giveUp"));
	}

	[Fact]
	public void MatchingTheShownHandWinsFiftyCoinsANail ()
	{
		Launch ();
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		GameObject[] fingers = Hand ();
		GameObject app = Application (true);
		Room (3);
		GameObject[] bars;
		GameObject screen = PartyScreen (true, out bars);
		// The congratulation box hangs under the screen's first child, "start".
		GameObject box = Obj ("box", 3f, 6f, screen.transform.GetChild (0));
		box.AddComponent<dialogebox1> ().isCongDB = true;
		GameObject ok = Obj ("ok", 3f, -3f, box.transform);
		ok.AddComponent<competitionconfirmed> ();
		Make<active_jewlery> ("shownRing", 30f, 3f, j => j.jewlery = Enumerable.Range (0, 3).Select (i => SpriteOf (Blank (1, 1, Color.white))).ToArray ());
		GameObject tutorial = Obj ("tutorial", 40f, 40f);
		competitionclicked start = Make<competitionclicked> ("competition", 6f, -3f, c => {
			c.mainBtn = true;
			c.competitionScreen = screen;
			c.tutorial = tutorial;
			c.compBtn = Obj ("compBtn", 40f, 40f);
			c.eventBtn = Obj ("eventBtn", 40f, 40f);
		});
		Engine.Frame ();
		Click (start);
		Engine.Run (3f);
		Assert.True (screen.activeSelf && AppController.isCompetitionPlaying);
		// All five nails of the shown hand take brand 5 at index 2, matching the owned polish and
		// ShownHand's pink entry.
		Assert.Equal (new[] { 5, 5, 5, 5, 5 }, AppController.sponeBrandNumber);
		Assert.Equal (new[] { 2, 2, 2, 2, 2 }, AppController.sponeIndexNumber);
		Assert.Equal (pink, GameObject.Find ("shownHand(Clone)").transform.GetChild (0).GetChild (0).GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (20, 20));
		Assert.Equal (1, AppController.sponeJewleryBrandnumber);
		// Exactly one "Watch this hand" prompt is shown.
		Assert.Single (Engine.Labels, l => l.StartsWith ("Watch this hand"));
		Click (ok);
		Assert.False (AppController.isDialogue);

		Click (new Vector2 (-3f, 3f));
		Engine.Run (0.3f);
		PaintFingers (5);
		Assert.Equal (new[] { 5, 5, 5, 5, 5 }, AppController.playerBrandNumber);
		Assert.Equal (new[] { 2, 2, 2, 2, 2 }, AppController.playerIndexNumber);
		// The design is marked complete directly instead of through the done button.
		AppController.isDesignComplete = true;
		Engine.Run (4.1f);
		// Five matching nails pay 250 coins on top of the 3000, giving 3250.
		Assert.Equal (3250, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Contains ("Nice try!!! It was so close. \n\n You have been awarded 250 coins", Engine.Labels);
		Assert.True (AppController.isCompetitionCompleted);
	}

	/// <summary>A competition under way in the room with sendy item 3 and jewellery item 2 owned: the shown ring and hand.</summary>
	GameObject Competition ()
	{
		Launch ();
		Room (3);
		Make<active_jewlery> ("shownRing", 30f, 3f, j => j.jewlery = Enumerable.Range (0, 3).Select (i => SpriteOf (Blank (1, 1, Color.white))).ToArray ());
		AppController.isCompetitionPlaying = true;
		GameObject[] bars;
		GameObject screen = PartyScreen (true, out bars);
		// The screen is activated here, because this helper does not go through the competition
		// button.
		screen.SetActive (true);
		return screen;
	}

	[Fact]
	public void WithoutAMatchTheCompetitionIsLost ()
	{
		Competition ();
		AppController.isDesignComplete = true;
		// The player paints nothing, so after 4.2 seconds only the defeat prefab is cloned and the
		// coin total stays at 3000.
		Engine.Run (4.2f);
		Assert.NotNull (GameObject.Find ("defeat(Clone)"));
		Assert.Null (GameObject.Find ("victory(Clone)"));
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalCoins"));
	}

	[Fact]
	public void AllSixMatchingAddTheHundredCoinBonusAndSoundOffStaysQuiet ()
	{
		GameObject screen = Competition ();
		AppController.isSound = false;
		Application (false);
		Engine.Frame ();
		Click (new Vector2 (-4f, 3f));
		// Cloning gives the player arrays their own copies of the shown values instead of sharing
		// the same array objects.
		AppController.playerBrandNumber = (int[])AppController.sponeBrandNumber.Clone ();
		AppController.playerIndexNumber = (int[])AppController.sponeIndexNumber.Clone ();
		AppController.isDesignComplete = true;
		Engine.Run (4.2f);
		// The perfect match pays the 400 coins that the message reports, so 3000 becomes 3400.
		Assert.Equal (3400, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Contains ("You have a perfect match. \n\n You have been awarded 400 coins", Engine.Labels);
		// With isSound false, the screen's AudioSource is never played.
		Assert.Equal (0, screen.audio.timesPlayed);
	}
}
