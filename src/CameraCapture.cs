/*
 * Opens the device gallery through an Android plugin when this object is tapped, and loads the
 * image file whose path reaches ImagePath into this object's sprite, resized to the screen.
 * GalleryUpdate waits two seconds and then logs how many files a camera folder reached from the
 * app's data path holds.
 */
using UnityEngine;
using System.Collections;

public class CameraCapture : MonoBehaviour {
	private Vector3 touchPosition3;
	private Vector2 touchPosition2;
	private int resizeWidth;
	private int resizeHeight;

	private AndroidJavaObject playerActivityContext;
	private AndroidJavaObject CameraObj;
	private WWW www;

	void Awake()
	{
		AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// The current Unity activity, passed to the plugin as its context.
		playerActivityContext = playerClass.GetStatic<AndroidJavaObject>("currentActivity");

		AndroidJavaClass playerClass1 = new AndroidJavaClass( "com.garvavex.photocapture.UnityHandler" );

		if ( playerClass1 != null )
			
			CameraObj = playerClass1.CallStatic<AndroidJavaObject>( "instance");

	}

	void Update()
	{
		if (Utility.isClicked_2D (collider2D)) {
			Debug.Log ("Camera Clicked");
			CameraObj.CallStatic<int>("launchActivityForGallery",playerActivityContext);
		}
	}

	public void Test()
	{
	}

	public IEnumerator ImagePath(string imagePath){
		Debug.Log ("In Unity ImagePath : " + imagePath);
		www = new WWW("file://"+imagePath);
		yield return www;
		
		// The copy is resized in place by TextureScale.Bilinear, then wrapped whole in a centred
		// sprite at 100 pixels per unit.
		Texture2D textureFromGallery = Instantiate (www.texture) as Texture2D;
		Debug.Log ("Before " + textureFromGallery.width + " by " + textureFromGallery.height);
		
		ResizedTexture (textureFromGallery);                          
		
		
		TextureScale.Bilinear (textureFromGallery, resizeWidth, resizeHeight);
		
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create (textureFromGallery, new Rect (0, 0, resizeWidth, resizeHeight), new Vector2 (0.5f, 0.5f), 100.0f);
		
		Debug.Log (textureFromGallery.width + " by " + textureFromGallery.height);
		
	}
	
	void GalleryUpdate(){
		
		StartCoroutine (GalleryUpdateRoutine ());                                      
		
	}
	
	void ResizedTexture(Texture2D originalImage){
		// Both branches choose screen size, so a square image takes it too.
		if (originalImage.width < originalImage.height) {
			
			resizeWidth = Screen.width;
			resizeHeight = Screen.height;
			
		} else {
			
			resizeWidth =  Screen.width;
			resizeHeight = Screen.height;
			
		}
	}
	
	IEnumerator GalleryUpdateRoutine(){
		yield return new WaitForSeconds(2.0f);
		Debug.Log (System.IO.Directory.GetFiles(Application.persistentDataPath+"/../../../../DCIM/Camera/").Length);
	}
	

	
}
