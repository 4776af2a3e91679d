using UnityEngine;

public class capturepicture : MonoBehaviour {

	public string devicename;

	private WebCamTexture wct;
	public Texture2D snap;
	private bool chk;
	public GameObject getpicture;


	void Start () {
	
	}

	void Update(){

		// Taps alternate: the first starts the camera, and the next saves a photo two seconds
		// later.
		if(Utility.isClicked_2D(collider2D) && !chk){
		Debug.Log("hello");
			camera();
			chk = true;

		}

		else if(Utility.isClicked_2D(collider2D) && chk){
			Debug.Log("hello2");

			Invoke("savephoto",2);
			chk = false;
		}


	}

	void camera(){

	

		WebCamDevice[] camdev = WebCamTexture.devices;
		 devicename = camdev[0].name;

		// A tap while a photo is pending starts a new camera, so the one before it stops.
		if(wct != null){
			wct.Stop ();
		}
		wct = new WebCamTexture (devicename, 400, 300, 12);
		renderer.material.mainTexture = wct;
		wct.Play ();


	}

	void savephoto(){
		
	frontcamchk();

		
		// Copies the current frame and stops the camera. The sprite covers the whole frame, then
		// the sprite is handed over through AppController before switching objects.
		Texture2D snap = new Texture2D(wct.width,wct.height);
		snap.SetPixels(wct.GetPixels());
		snap.Apply();
		wct.Stop ();

		AppController.photonumber++;
		AppController.createdSprite =  Sprite.Create (snap, new Rect (0, 0, snap.width, snap.height), new Vector2 (0.5f, 0.5f), 100.0f);
	
		 getpicture.SetActive(true);
		this.gameObject.SetActive(false);

	}
	void frontcamchk(){
		WebCamDevice[] camdev = WebCamTexture.devices;
		for (int i =0, frontfacing = 0;   frontfacing == 0 && i < camdev.Length; frontfacing = camdev[i].isFrontFacing? 1 : 0, i++) {
			
			devicename = camdev[i].name;
			
		}

		
	}



}
