/*
 * Builds the makeup room for the tests that derive from it. `Own` writes owned-item arrays to
 * PlayerPrefs, `Item` and `Cabinet` register prefabs, and `Room` then activates the cabinet
 * builder over them. The order matters: the prefs and prefabs must exist before `Make` activates
 * the builder. `Hand` and `Application` build the fingers and the application object that opens
 * over them. `OpenPolish` chains all of this and clicks a cabinet item, so the application is open
 * and its tutorial has passed when it returns. `Find` searches a hierarchy by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The makeup room as its scene holds it: owned items, the hand, and the application that opens over them.</summary>
public abstract class RoomScene : Scene
{
	/// <summary>
	/// The brand numbers used with these names are one more than the index: jewlery is 2, jessie 3
	/// and sendy 5. `Room` builds its resource paths from this same order.
	/// </summary>
	protected static readonly string[] brandNames = { "nailAccessiories", "jewlery", "jessie", "tattoes", "sendy", "soreal", "vibrant", "popi", "nior", "cutenails", "neon", "bevlon", "trends", "superflow" };
	protected static readonly Color pink = new Color (1f, 0.2f, 0.6f, 1f);

	/// <summary>The application that opens over the room: the object emptyscript hands on as AppController.refrence.</summary>
	protected GameObject Application (bool painting)
	{
		GameObject app = new GameObject ("application");
		// Kept inactive so the components added below get their fields before any Awake runs.
		app.SetActive (false);
		for (int i = 0; i < 5; i++)
			new GameObject ("part" + i).transform.parent = app.transform;
		// The holder hangs under the fifth part (child index 4), not under the application itself.
		new GameObject ("holder").transform.parent = app.transform.GetChild (4);
		app.AddComponent<Rigidbody2D> ();
		if (painting) {
			setNailPolishColor colours = app.AddComponent<setNailPolishColor> ();
			colours.sendy = new[] { Color.black, Color.black, pink };
			colours.nior = new[] { Blank (40, 40, Color.clear), Blank (40, 40, new Color (0f, 0f, 1f, 1f)) };
			colours.brushSizes = new[] { Blank (2, 2, Color.white), Blank (4, 4, Color.white), Blank (6, 6, Color.white) };
		}
		// Placed at (50, 50), away from the points the tests click, so it never catches a click.
		Make<emptyscript> ("room", 50f, 50f, e => e.refrence2 = app);
		return app;
	}

	/// <summary>Ten fingers named as the hand's clones, each with a polish layer and a shine, all tagged "Check".</summary>
	protected static GameObject[] Hand ()
	{
		// The nail shape is a 40×40 clear texture with an opaque white square from 5 to 34 on both
		// axes.
		Texture2D shape = Blank (40, 40, Color.clear);
		for (int x = 5; x < 35; x++)
			for (int y = 5; y < 35; y++)
				shape.SetPixel (x, y, Color.white);
		return Enumerable.Range (1, 10).Select (k => {
			// Fingers are named "1(Clone)" to "10(Clone)" and sit at x = -5.5 + k, which runs from
			// -4.5 to 4.5 one unit apart.
			GameObject finger = Obj (k + "(Clone)", -5.5f + k, 0f);
			finger.GetComponent<SpriteRenderer> ().sprite = SpriteOf (shape);
			finger.GetComponent<BoxCollider2D> ().size = new Vector2 (0.4f, 0.4f);
			foreach (bool shine in new[] { false, true }) {
				// Polish is made before shine, so the polish layer is always child 0; `Painted`
				// relies on that.
				GameObject layer = Obj (shine ? "shine" : "polish", finger.transform.position.x, 0f, finger.transform);
				layer.tag = "Check";
				layer.GetComponent<SpriteRenderer> ().sprite = SpriteOf (Blank (40, 40, Color.white));
				AppearDisappearSpirite_Line_Box paint = layer.AddComponent<AppearDisappearSpirite_Line_Box> ();
				paint.action = AppearDisappearSpirite_Line_Box.ACTION.APPEAR;
				paint.workOn = AppearDisappearSpirite_Line_Box.WORK_ON.DRAG;
				paint.brushTexture = Blank (2, 2, Color.white);
				paint.isShine = shine;
				paint.nail = finger;
				layer.SetActive (true);
			}
			// Activating the finger last wakes both of its layers together, after every paint
			// field has been set.
			finger.SetActive (true);
			return finger;
		}).ToArray ();
	}

	protected static Color Painted (GameObject finger, int x, int y)
	{
		// Reads the polish layer's texture, child 0 of the finger, at pixel (x, y).
		return finger.transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite.texture.GetPixel (x, y);
	}

	/// <summary>An owned item prefab as the Resources folder holds it, with a child for its price label.</summary>
	protected static GameObject Item<T> (string path, int number, int brand) where T : MonoBehaviour, new()
	{
		// The item is named by its bare number; its first child, "label", is the price label.
		GameObject item = Obj (number.ToString ());
		Obj ("label", 0f, 0f, item.transform);
		T use = item.AddComponent<T> ();
		if (use is useNailPolish polish)
			polish.brandNumber = brand;
		else if (use is usejewelry jewel) {
			jewel.brandNumber = brand;
			jewel.jewelchk = true;
			GameObject copy = Obj (number.ToString ());
			copy.AddComponent<changelayer> ();
			// Jewellery items also carry a duplicate prefab with a `changelayer` component, named
			// the same as the item.
			jewel.duplicate = Engine.Prefab (copy);
		}
		// Registered under path plus number, for example "sendy/3", which matches the paths `Room`
		// gives the cabinet builder.
		Resources.Register (path + number, Engine.Prefab (item));
		return item;
	}

	protected void Own (string brand, params int[] items)
	{
		// Item numbers are one-based, so item 3 sets index 2. A number of 0 or above 78 throws
		// IndexOutOfRangeException.
		int[] owned = new int[78];
		foreach (int i in items)
			owned [i - 1] = 1;
		PlayerPrefsX.SetIntArray (brand, owned);
	}

	protected static GameObject Cabinet ()
	{
		GameObject cabinet = Obj ("cabinet", 0f, 0f);
		// The light starts switched off inside the cabinet prefab.
		Obj ("light", 0f, 0f, cabinet.transform).SetActive (false);
		return Engine.Prefab (cabinet);
	}

	/// <summary>The room with sendy items (1 and 3 when none are named) and jewellery item 2 owned.</summary>
	protected instantiate_nailpolish_cabinet Room (params int[] sendy)
	{
		// With no numbers given, sendy items 1 and 3 are owned.
		sendy = sendy.Length == 0 ? new[] { 1, 3 } : sendy;
		Own ("sendy", sendy);
		Own ("jewlery", 2);
		foreach (int number in sendy)
			Item<useNailPolish> ("sendy/", number, 5);
		Item<usejewelry> ("jewlery/", 2, 2);
		// `Make` runs the init before activating, so the builder sees every field below when it
		// wakes.
		return Make<instantiate_nailpolish_cabinet> ("cabinets", 0f, -30f, c => {
			c.brand_Names = brandNames;
			c.paths = brandNames.Select (b => b + "/").ToArray ();
			c.cabinets = Cabinet ();
			c.cabinetPosition = new Vector3 (-3f, 2f, 0f);
			c.xpositions = new[] { -4f, -3f };
			c.ypositions = new[] { 3f, 2f };
			// The tutorial hand is parked far away at (40, 40).
			c.hand = Obj ("tutorialHand", 40f, 40f);
		});
	}

	/// <summary>Opens the application with sendy bottle 3 and waits out its tutorial and the colour set-up.</summary>
	protected GameObject[] OpenPolish (out GameObject app)
	{
		Launch ();
		GameObject[] fingers = Hand ();
		app = Application (true);
		GameObject tutorial = Obj ("tutorial", 40f, 40f);
		GameObject background = Obj ("background", 0f, 0f, app.transform);
		// z = 5 keeps the background behind the bottle and the other parts.
		background.transform.position = new Vector3 (0f, 0f, 5f);
		applicatiobggenerator bg = background.AddComponent<applicatiobggenerator> ();
		bg.backgrounds = new[] { SpriteOf (Blank (1, 1, Color.white)), SpriteOf (Blank (1, 1, Color.white)), SpriteOf (Blank (1, 1, Color.white)) };
		bg.cam = cameraObject;
		bg.tutorialDialoge = tutorial;
		// The bottle sits under part 0, where the assert below finds it by name.
		Obj ("bottle", 7.8f, 6f, app.transform.GetChild (0)).AddComponent<ShowNailPolishBottle> ();
		Room ();
		// One frame lets the cabinet builder place the owned items before the click.
		Engine.Frame ();
		cameraObject.transform.position = new Vector3 (-3f, 0f, -10f);
		// Clicks at (-4, 2), which is the first x position and the second y position given to the
		// builder.
		Click (new Vector2 (-4f, 2f));
		Assert.True (app.activeSelf && AppController.isApp && AppController.chkNailPolish);
		// The camera is expected back at (0, 0, -10) once the application opens.
		Assert.Equal (Vector3.zero, cameraObject.transform.position - new Vector3 (0f, 0f, -10f));
		Assert.Same (AppController.nailPolishBottle, app.GetComponentInChildrenNamed ("bottle").GetComponent<SpriteRenderer> ().sprite);
		Assert.True (tutorial.activeSelf && AppController.isDialogue);
		// 3.1 seconds is just past the 3-second wait that the tutorial dialogue is expected to
		// close within.
		Engine.Run (3.1f);
		Assert.False (tutorial.activeSelf || AppController.isDialogue);
		return fingers;
	}
}

static class Find
{
	public static GameObject GetComponentInChildrenNamed (this GameObject root, string name)
	{
		// The search is depth-first with the root included; with no match, `First` throws
		// InvalidOperationException.
		return root.Hierarchy ().First (g => g.name == name);
	}

	static System.Collections.Generic.IEnumerable<GameObject> Hierarchy (this GameObject g)
	{
		yield return g;
		for (int i = 0; i < g.transform.childCount; i++)
			foreach (GameObject c in g.transform.GetChild (i).gameObject.Hierarchy ())
				yield return c;
	}
}
