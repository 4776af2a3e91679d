using UnityEngine;

public class playmusicnoCoins : MonoBehaviour {
	
	
	
	void Start () {
		

	}
	

	void Update () {
		if(AppController.lessCoins && AppController.isSound && !audio.isPlaying){
			// Play starts the clip only when it is not already playing, so it plays to its end.
			audio.Play();
		}
	}
}
