/*
 * Exercises the spa and picture features. Spa entry costs coins and has a confirm notice and a
 * low-coin dialogue. Brush, soap, shower and cream clean the hand; these use sprite alpha as
 * progress, so dirt fades from 1 and bubbles grow from 0. A nail-shape picker sets every nail.
 * Screenshots are written under the data root and counted. Webcam photos are captured into a
 * sprite, and gallery pictures are scaled to 1280×720. The helpers `Spot` and `Tool` build the
 * spots and draggable tools that the cleaning behaviours expect, and the tests drive everything
 * through clicks, drags, sent messages and timed runs.
 */
using System.IO;
using System.Linq;
using StbImageWriteSharp;
using UnityEngine;
using Xunit;

/// <summary>Section F: the spa and pictures.</summary>
public class SpaPictureTests : Scene
{
	[Fact]
	public void TheSpaCostsTwoHundredCoins ()
	{
		Launch ();
		PlayerPrefs.SetInt ("handHoldingTutorial", 3);
		AppController.No_Of_Coins = 500;
		GameObject notice = Obj ("notice", 0f, 0f);
		// The notice's own collider is off so clicks reach its confirm and cancel buttons.
		notice.GetComponent<BoxCollider2D> ().enabled = false;
		notice.AddComponent<beforegoingSpa> ();
		Obj ("confirm", -2f, -2f, notice.transform).AddComponent<confirmgoingSpa> ().level = 9;
		Obj ("cancel", 2f, -2f, notice.transform).AddComponent<cancelbtnforSpa> ();
		GameObject lessCoins = Obj ("lessCoins", 0f, 3f);
		lessCoins.GetComponent<SpriteRenderer> ().enabled = false;
		// The low-coin dialogue starts with its renderer off and its text child inactive; the
		// asserts below expect both to come on.
		Obj ("text", 0f, 3f, lessCoins.transform).SetActive (false);
		lessCoins.SetActive (true);
		gottoSpa spa = Make<gottoSpa> ("spa", 5f, -3f, s => { s.level = 9; s.beforegoingSpa = notice; s.lessCoinDialogue = lessCoins; });
		Click (spa);
		Assert.True (notice.activeSelf && AppController.isDialogue);
		// The notice text is checked one frame after it opens.
		Engine.Frame ();
		Assert.Contains ("Going To Spa will \n\ncost you 200 coins", Engine.Labels);
		Click (new Vector2 (2f, -2f));
		Assert.False (notice.activeSelf || AppController.isDialogue);
		AppController.No_Of_Coins = 100;
		Click (spa);
		Assert.False (notice.activeSelf);
		// With 100 coins, below the 200 price, the low-coin dialogue opens instead of the notice.
		Assert.True (AppController.lessCoins && lessCoins.GetComponent<SpriteRenderer> ().enabled && lessCoins.transform.GetChild (0).gameObject.activeSelf);
		AppController.isDialogue = false;
		AppController.No_Of_Coins = 500;
		Click (spa);
		Click (new Vector2 (-2f, -2f));
		// Confirming with 500 coins spends 200, leaving 300, and loads level 9.
		Assert.Equal (300, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (9, Application.loadedLevel);
	}

	static GameObject Spot (string name, float x, float alpha)
	{
		GameObject spot = Obj (name, x, 2f);
		// The alpha given here is the spot's starting state.
		spot.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, alpha);
		for (int i = 0; i < 2; i++)
			Obj ("part" + i, x, 2f, spot.transform);
		spot.SetActive (true);
		return spot;
	}

	static dragging Tool (string name, float x, GameObject listener, Animator water)
	{
		GameObject tool = Obj (name, x, -3f);
		tool.AddComponent<AudioSource> ();
		Obj ("pointer", x, -3f, tool.transform);
		dragging d = tool.AddComponent<dragging> ();
		d.listener = listener;
		d.layermask = 1;
		d.isSpa = true;
		// Only a tool given a water animator acts as the brush.
		d.isBrush = water != null;
		d.wateranimation = water;
		d.chk3 = true;
		tool.SetActive (true);
		return d;
	}

	[Fact]
	public void BrushAndSoapCleanTheHand ()
	{
		GameObject[] dirt = Enumerable.Range (0, 5).Select (i => Spot ("dirt" + i, -4f + 2f * i, 1f)).ToArray ();
		GameObject creamPointer = Obj ("creamPointer", 40f, 40f), brushPointer = Obj ("brushPointer", 40f, 40f);
		GameObject water = new GameObject ("water");
		Animator waterAnimation = water.AddComponent<Animator> ();
		GameObject cleaner = new GameObject ("cleaner");
		cleaner.SetActive (false);
		dirt_removal removal = cleaner.AddComponent<dirt_removal> ();
		dragging brush = Tool ("brush", -6f, cleaner, waterAnimation);
		removal.brush = brush.gameObject;
		removal.dirt = dirt;
		removal.creamPointer = creamPointer;
		removal.brushpointer = brushPointer;
		cleaner.SetActive (true);
		Engine.Frame ();
		// A short drag to the first spot at (-4, 2) is expected to start and stop the water and
		// snap the brush back to its start. It should fade only that spot and leave the spot at x
		// = 0 untouched, with the cream pointer still hidden.
		Drag (new Vector2 (-6f, -3f), new Vector2 (-4f, 2f), 2);
		Assert.Equal (new[] { "startwater", "stopwater" }, waterAnimation.triggers);
		Assert.Equal (new Vector3 (-6f, -3f, 0f), brush.transform.position);
		Assert.True (dirt [0].GetComponent<SpriteRenderer> ().color.a < 1f);
		Assert.Equal (1f, dirt [2].GetComponent<SpriteRenderer> ().color.a);
		Assert.False (creamPointer.activeSelf);
		// A longer drag to (4, 2) is expected to finish the cleaning, which shows the cream
		// pointer. The brush sound has played and then stopped.
		Drag (new Vector2 (-6f, -3f), new Vector2 (4f, 2f), 10);
		Assert.True (creamPointer.activeSelf);
		Assert.True (brush.audio.timesPlayed > 0 && !brush.audio.isPlaying);

		GameObject[] bubbles = Enumerable.Range (0, 3).Select (i => Spot ("bubble" + i, 6f + i, 0f)).ToArray ();
		GameObject foam = new GameObject ("foam");
		foam.SetActive (false);
		bubbles_activation raise = foam.AddComponent<bubbles_activation> ();
		raise.soap_bubbles = bubbles;
		dragging soap = Tool ("soap", 6f, foam, null);
		raise.soap = soap.gameObject;
		foam.SetActive (true);
		Engine.Frame ();
		// Dragging the soap to (6, 2) raises the bubble there; the bubble at x = 8 stays fully
		// transparent.
		Drag (new Vector2 (6f, -3f), new Vector2 (6f, 2f), 3);
		Assert.True (bubbles [0].GetComponent<SpriteRenderer> ().color.a > 0f);
		Assert.Equal (0f, bubbles [2].GetComponent<SpriteRenderer> ().color.a);

		GameObject[] foamOnHand = Enumerable.Range (0, 2).Select (i => Spot ("foam" + i, 6f + 2f * i, 1f)).ToArray ();
		GameObject rinse = new GameObject ("rinse");
		rinse.SetActive (false);
		rinse.AddComponent<BoxCollider2D> ();
		rinse.AddComponent<ParticleSystem> ();
		rinse.AddComponent<ParticleSortingLayer> ();
		soap_bubble_removal shower = rinse.AddComponent<soap_bubble_removal> ();
		shower.soap_bubbles = foamOnHand;
		shower.creamPointer = Obj ("showerPointer", 40f, 44f);
		rinse.SetActive (true);
		// The shower's particles are expected on the "fg" sorting layer once it wakes.
		Assert.Equal ("fg", rinse.particleSystem.renderer.sortingLayerName);
		rinse.transform.position = new Vector3 (6f, 2f, 0f);
		// The shower is driven by sending `MessageReceived` at a position instead of by a drag. At
		// (6, 2) it fades the first foam spot, and at (8, 2), over the second spot, the pointer is
		// expected to show.
		rinse.SendMessage ("MessageReceived");
		Assert.True (foamOnHand [0].GetComponent<SpriteRenderer> ().color.a < 1f);
		Assert.False (shower.creamPointer.activeSelf);
		rinse.transform.position = new Vector3 (8f, 2f, 0f);
		rinse.SendMessage ("MessageReceived");
		Assert.True (shower.creamPointer.activeSelf);

		GameObject cream = Obj ("cream", 0f, 4f);
		cream.AddComponent<Animator> ();
		cream.AddComponent<creamactivation> ().creamPointer = creamPointer;
		cream.SetActive (true);
		Click (cream);
		Assert.False (creamPointer.activeSelf);
		// Clicking the cream hides the pointer and fires the "cream" trigger exactly once.
		Assert.Equal ("cream", cream.GetComponent<Animator> ().triggers.Single ());
	}

	[Fact]
	public void ChoosingANailShapeChangesEveryNail ()
	{
		Sprite[] designs = Enumerable.Range (0, 3).Select (i => SpriteOf (Blank (1, 1, Color.white))).ToArray ();
		GameObject bg = Obj ("bg", 40f, 0f), shower = Obj ("shower", 40f, 2f), market = Obj ("market", 40f, 4f), back = Obj ("back", 6f, 3f);
		foreach (GameObject g in new[] { bg, shower, market })
			g.SetActive (true);
		GameObject display = Obj ("display", 0f, -10f);
		display.AddComponent<Animator> ();
		for (int i = 0; i < 9; i++) {
			GameObject choice = Obj ("shape" + (i + 1), -4f + i, 0f, display.transform);
			// The shape choices start with their colliders off; clicking the display is expected
			// to turn them on.
			choice.GetComponent<BoxCollider2D> ().enabled = false;
			choice.GetComponent<BoxCollider2D> ().size = new Vector2 (0.5f, 0.5f);
			choice.AddComponent<nailidentifier> ().nailNumber = i + 1;
		}
		GameObject tutorial = Obj ("tutorial", 40f, 6f);
		display_Nails show = display.AddComponent<display_Nails> ();
		show.bg = bg;
		show.shower = shower;
		show.marketBtn = market;
		show.backtospaBtn = back;
		show.tutorial = tutorial;
		display.SetActive (true);
		changeNailShape[] nails = Enumerable.Range (0, 5).Select (i => Make<changeNailShape> ("nail" + i, -4f + 2f * i, 3f, n => n.allNails = designs)).ToArray ();
		Click (new Vector2 (0f, -10f));
		Assert.True (display.transform.GetChild (0).GetComponent<Collider2D> ().enabled);
		Assert.True (tutorial.activeSelf && back.activeSelf && !bg.activeSelf && !shower.activeSelf);
		// Shape choice i sits at x = -4 + i. So (-2, 0) hits "shape3" (i = 2), which selects
		// design 3 and gives every nail `designs[2]`, since the index is zero-based.
		Click (new Vector2 (-2f, 0f));
		Assert.Equal (3, AppController.nail_Design_Selected);
		Assert.All (nails, n => Assert.Same (designs [2], n.GetComponent<SpriteRenderer> ().sprite));
		// The tutorial is expected to close within five seconds.
		Engine.Run (5f);
		Assert.False (tutorial.activeSelf);

		GameObject chosen = Obj ("chosen", 40f, 8f);
		chosen.AddComponent<selected_nail_visible> ().design = designs;
		GameObject picker = Obj ("picker", 4f, -3f);
		picker.layer = 8;
		select_nail select = picker.AddComponent<select_nail> ();
		select.design_Number = 2;
		select.nails = chosen;
		// 1 << 8 is 256, a mask that sees only layer 8, the picker's layer.
		select.layer = 1 << 8;
		picker.SetActive (true);
		Click (picker);
		Assert.True (chosen.activeSelf);
		// Design number 2 is expected to show `designs[1]`, again one-based against the zero-based
		// array.
		Assert.Same (designs [1], chosen.GetComponent<SpriteRenderer> ().sprite);

		goBackToSpa spa = Make<goBackToSpa> ("backToSpa", 6f, -3f, g => { g.nailcutterBtn = display; g.shower = shower; g.spaBtn = bg; g.marketbtn = market; });
		Click (spa);
		// Going back to the spa restores the spa buttons and hides both the display and the back
		// button.
		Assert.True (shower.activeSelf && bg.activeSelf && market.activeSelf && !display.activeSelf && !spa.gameObject.activeSelf);
	}

	[Fact]
	public void ScreenshotIsWrittenCountedAndTheGalleryRefreshed ()
	{
		GameObject home = Obj ("home", 40f, 0f), retry = Obj ("retry", 40f, 2f);
		home.SetActive (true);
		retry.SetActive (true);
		GameObject camera = Obj ("camera", 5f, -3f);
		camera.AddComponent<AudioSource> ();
		ClickCamera shot = camera.AddComponent<ClickCamera> ();
		shot.homeBtn = home;
		shot.retryBtn = retry;
		camera.SetActive (true);
		string folder = Path.Combine (root, "DCIM", "NailSalon");
		// The screenshot folder under the data root is expected to exist as soon as the camera
		// button wakes.
		Assert.True (Directory.Exists (folder));
		Input.PointerDown (Screen (new Vector2 (5f, -3f)));
		Engine.Frame ();
		// On press, the home and retry buttons and the camera sprite are hidden so the shot is
		// taken without them.
		Assert.False (home.activeSelf || retry.activeSelf || camera.GetComponent<SpriteRenderer> ().enabled);
		Assert.True (File.Exists (Path.Combine (folder, "NailSalon0.png")));
		Assert.Equal (1, PlayerPrefs.GetInt ("ScreenShot"));
		Input.PointerUp ();
		// 2.1 seconds is long enough for the hidden buttons to be expected back and the gallery
		// refresh to be called with the file path.
		Engine.Run (2.1f);
		Assert.True (home.activeSelf && retry.activeSelf && camera.GetComponent<SpriteRenderer> ().enabled);
		Assert.Contains (AndroidJavaObject.Calls, c => c.StartsWith ("com.garvavex.galleryupdate.GalleryUpdate.GalleryRefresh(com.unity3d.player.UnityPlayer.currentActivity, ") && c.EndsWith ("NailSalon0.png)"));
		Click (camera);
		// The second shot is expected as NailSalon1.png, so the file number follows the screenshot
		// count.
		Assert.True (File.Exists (Path.Combine (folder, "NailSalon1.png")));
	}

	[Fact]
	public void APhotoFromTheCameraIsSavedAndShown ()
	{
		Launch ();
		GameObject shown = Obj ("shown", 40f, 0f);
		shown.AddComponent<getpicture> ();
		GameObject screen = Obj ("photoScreen", 40f, 4f);
		screen.AddComponent<picturename> ();
		screen.SetActive (true);
		capturepicture capture = Make<capturepicture> ("capture", 0f, 0f, c => c.getpicture = shown);
		Click (capture);
		// The first click is expected to start the webcam feed shown on the capture object.
		WebCamTexture webcam = (WebCamTexture)capture.renderer.material.mainTexture;
		Assert.True (webcam.isPlaying);
		Click (capture);
		Click (capture);
		Assert.False (webcam.isPlaying);
		webcam = (WebCamTexture)capture.renderer.material.mainTexture;
		Engine.Run (2f);
		// Two seconds after the capture clicks, the capture object is expected inactive with its
		// webcam stopped.
		Assert.False (capture.gameObject.activeSelf || webcam.isPlaying);
		Assert.True (shown.activeSelf);
		Assert.Equal (new Rect (0, 0, 400, 300), AppController.createdSprite.rect);
		Texture2D photo = AppController.createdSprite.texture;
		// Both expressions name the same point. `GetPixels` is row-major from the bottom row, so
		// pixel (200, 150) of a 400-wide frame is index 150·400 + 200 = 60200.
		Assert.Equal (webcam.GetPixels () [150 * 400 + 200], photo.GetPixel (200, 150));
		Assert.Equal (1, AppController.photonumber);
		// After 5.1 more seconds, the shown object is expected to display the created sprite.
		Engine.Run (5.1f);
		Assert.Same (AppController.createdSprite, shown.GetComponent<SpriteRenderer> ().sprite);
		Assert.Equal (1, PlayerPrefs.GetInt ("photonumber"));
		Assert.Same (AppController.createdSprite, Make<setbg> ("background", 40f, 8f).GetComponent<SpriteRenderer> ().sprite);
		Make<picturename> ("photoScreen2", 40f, 12f);
		// A second picture screen is expected to leave the photo count at 1 and the coins at 3000.
		Assert.Equal (1, AppController.photonumber);
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalCoins"));
	}

	[Fact]
	public void AGalleryPictureIsScaledToTheScreen ()
	{
		byte[] rgba = {
			255, 0, 0, 255, 0, 255, 0, 255, 0, 0, 255, 255, 255, 255, 255, 255,
			0, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 255
		};
		string file = Path.Combine (root, "picture.png");
		using (FileStream stream = File.Create (file))
			new ImageWriter ().WritePng (rgba, 4, 2, ColorComponents.RedGreenBlueAlpha, stream);
		CameraCapture gallery = Make<CameraCapture> ("gallery", 0f, 0f);
		Click (gallery);
		Assert.Contains ("com.garvavex.photocapture.UnityHandler.instance.launchActivityForGallery(com.unity3d.player.UnityPlayer.currentActivity)", AndroidJavaObject.Calls);
		// `ImagePath` stands in for the gallery's reply with the chosen file.
		gallery.SendMessage ("ImagePath", file);
		Engine.Frame ();
		Texture2D shown = gallery.GetComponent<SpriteRenderer> ().sprite.texture;
		Assert.Equal (1280, shown.width);
		Assert.Equal (720, shown.height);
		// Row 719 is the top row of the 1280×720 result, which comes from the picture's top row.
		// Row 0 comes from its bottom row.
		Assert.Equal (new Color (1f, 0f, 0f, 1f), shown.GetPixel (0, 719));
		Assert.Equal (new Color (1f, 1f, 1f, 1f), shown.GetPixel (1279, 719));
		Assert.Equal (new Color (0f, 0f, 0f, 1f), shown.GetPixel (640, 0));
		Color middle = shown.GetPixel (0, 360);
		// Row 360 lies between the two source rows, so its colour is expected to be a blend, hence
		// the range on red.
		Assert.InRange (middle.r, 0.3f, 0.7f);
		Assert.Equal (0f, middle.g);
		using (FileStream stream = File.Create (file))
			new ImageWriter ().WritePng (new byte[5 * 5 * 4], 5, 5, ColorComponents.RedGreenBlueAlpha, stream);
		CameraCapture square = Make<CameraCapture> ("gallery2", 0f, 0f);
		square.SendMessage ("ImagePath", file);
		Engine.Frame ();
		// A square 5×5 picture is also expected to end up as a 1280×720 sprite.
		Assert.Equal (new Rect (0, 0, 1280, 720), square.GetComponent<SpriteRenderer> ().sprite.rect);
	}
}
