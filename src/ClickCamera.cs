/*
 * Takes a screenshot when this sprite is clicked, hiding itself and the home and retry buttons
 * meanwhile. Each file gets a numbered name, and the counter is kept in PlayerPrefs so it
 * continues across sessions. Awake fetches the current Android activity and a Java helper object
 * and creates the target folder. Two seconds after each capture, a coroutine restores the buttons,
 * allows another click and asks the helper to refresh the gallery for the new file.
 */
using UnityEngine;
using System.IO;
using System.Collections;

public class ClickCamera : MonoBehaviour
{

	public GameObject homeBtn;
	public GameObject retryBtn;
	private string screenShotName = "NailSalon";
	private Vector3 touchPosition3;
	private Vector2 touchPosition2;
	private bool detected;

	private SpriteRenderer selfRenderer;

	/// <summary>
	/// The next number to append to the file name; it is loaded from the PlayerPrefs key
	/// "ScreenShot", or saved as 0 on first run.
	/// </summary>
	private int screenShotNumber = 0;
	private string ssName;
	// Use this for initialization
	private AndroidJavaObject playerActivityContext;
	private AndroidJavaObject gallery;

	void Awake ()
	{
		selfRenderer = GetComponent<SpriteRenderer> ();
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		// The current activity is kept as the context argument for the helper's GalleryRefresh
		// call.
		playerActivityContext = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		gallery = new AndroidJavaObject ("com.garvavex.galleryupdate.GalleryUpdate");
		if (!PlayerPrefs.HasKey ("ScreenShot")) {
			PlayerPrefs.SetInt ("ScreenShot", screenShotNumber);
			PlayerPrefs.Save ();
		} else {
			screenShotNumber = PlayerPrefs.GetInt ("ScreenShot");
		}
		CreateFolder ();

	}

	// Update is called once per frame
	void Update ()
	{
		// detected holds off a second shot until the gallery has been refreshed for this one.
		if (Utility.isClicked_2D (collider2D, true) && !detected) {
			Debug.Log ("hi hi Camera");
			if (AppController.isSound) {
				audio.Play ();
			}
			detected = true;
			Buttons (false);

			// E.g. number 3 gives screenShotName + "3.png".
			ssName = screenShotName + screenShotNumber + ".png";

			Debug.Log ("Camera Clicked " + ssName);
			// Unity writes the capture at the end of the frame, so the buttons hidden above are
			// absent from the image.
			Application.CaptureScreenshot ("/../../../../DCIM/NailSalon/" + ssName);
			GalleryUpdate ();
			// The counter is advanced and saved at once, so the next shot gets a new name even
			// after a restart.
			screenShotNumber++;
			PlayerPrefs.SetInt ("ScreenShot", screenShotNumber);
			PlayerPrefs.Save ();

		}
	}

	private void GalleryUpdate ()
	{
		StartCoroutine (GalleryUpdateRoutine ());
	}

	private IEnumerator GalleryUpdateRoutine ()
	{
		// For these 2 s the buttons stay hidden and detected blocks further clicks.
		yield return new WaitForSeconds (2f);
		if (AppController.isSound) {
			audio.Play ();
		}
		Buttons (true);
		detected = false;
		Debug.Log (Directory.GetFiles (Application.persistentDataPath + "/../../../../DCIM/NailSalon/").Length);
		// Passes the activity and the full file path to the helper's static method.
		gallery.CallStatic ("GalleryRefresh", playerActivityContext, Application.persistentDataPath + "/../../../../DCIM/NailSalon/" + ssName);

	}

	private void CreateFolder ()
	{
		if (Directory.Exists (Application.persistentDataPath + "/../../../../DCIM/NailSalon")) {
			Debug.Log ("That path exists already.");
			return;
		}
		Directory.CreateDirectory (Application.persistentDataPath + "/../../../../DCIM/NailSalon");
	}

	private void Buttons (bool show)
	{
		// Own renderer and both buttons are always toggled together.
		selfRenderer.enabled = show;
		homeBtn.SetActive (show);
		retryBtn.SetActive (show);
	}
}
