/*
 * Plays this object's audio once when it loads, if sound is on.
 */
using UnityEngine;

public class playmusicpurchased : MonoBehaviour {
	
	
	void Awake () {

		if (AppController.isSound) {
						audio.Play();
				}
	}

	void Start () {

	}
	

	void Update () {
		
	}
}
