/*
 * Streams a device camera onto this object's material when the scene starts, preferring a
 * front-facing one.
 */
using UnityEngine;

public class capturepictire2 : MonoBehaviour {
	public string deviceName;
	private WebCamTexture wct;
	// Use this for initialization
	void Start () {



		WebCamDevice[] camdev = WebCamTexture.devices;
		// Ends with the first front-facing camera's name, or the last camera's when none faces
		// front; with no cameras the inspector value stays.
		for (int i =0, frontfacing = 0;   frontfacing == 0 && i < camdev.Length; frontfacing = camdev[i].isFrontFacing? 1 : 0, i++) {
			
			deviceName = camdev[i].name;
			
		}
		wct = new WebCamTexture (deviceName, 400, 300, 12);
		renderer.material.mainTexture = wct;
		wct.Play ();
	
	}

	void Update(){

                       
	}

}
