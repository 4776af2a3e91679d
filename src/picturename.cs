/*
 * Loads the saved photo count into AppController.photonumber on Awake, first storing zero under
 * the key when none exists.
 */
using UnityEngine;

public class picturename : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		if(!PlayerPrefs.HasKey("photonumber")){
			
			PlayerPrefs.SetInt("photonumber",0);
			PlayerPrefs.Save();
			AppController.photonumber = 0;
		}else{
			AppController.photonumber = PlayerPrefs.GetInt("photonumber");
		}
	}
	
	void Start () {
	
	}

	void Update(){

	}


}
