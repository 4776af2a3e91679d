/*
 * Five seconds after each enable, shows the sprite stored in AppController.createdSprite and saves
 * the photo count to PlayerPrefs.
 */
using UnityEngine;

public class getpicture : MonoBehaviour {

	private SpriteRenderer render;


	void Start () {
		render = GetComponent<SpriteRenderer> ();
	}

	void OnEnable(){
		Invoke("call",5);

	}

	void Update(){
	}
	void call(){
		render.sprite = AppController.createdSprite;
		Debug.Log(AppController.photonumber);

		PlayerPrefs.SetInt("photonumber",AppController.photonumber);
		PlayerPrefs.Save();
	}

}
