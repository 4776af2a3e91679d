using UnityEngine;

public class playmusicnoCoins : MonoBehaviour {
	
	
	
	void Start () {
		

	}
	

	void Update () {
		if(AppController.lessCoins && AppController.isSound){
			// Play is called on every frame while both flags hold.
			audio.Play();
		}
	}
}
