/*
 * Toggles the shared AppController.isSound flag when its 2D collider is clicked while no dialogue
 * is open, and keeps the soundoff object active exactly when sound is off.
 */
using UnityEngine;

public class Soundon : MonoBehaviour {
	SpriteRenderer spritechange;
	public GameObject soundoff;
	// Use this for initialization
	void Start () {
		spritechange = GetComponent<SpriteRenderer> ();
		if (AppController.isSound) {
						spritechange.enabled = true;
			soundoff.SetActive(false);
				} else {
			soundoff.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	if(Utility.isClicked_2D(collider2D) && !AppController.isDialogue){
		// The click sound plays only when sound was on before the toggle, so switching sound back
		// on is silent.
		if(AppController.isSound){
			SoundPoolInit.activity.Call<int>("playSound",0,false);
		}		
		if (AppController.isSound) {
				soundoff.SetActive(true);
				AppController.isSound = false;
		} else {
				soundoff.SetActive(false);
				spritechange.enabled = true;
				
				AppController.isSound = true;
		}
		}
	}
}
