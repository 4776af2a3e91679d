using UnityEngine;

public class picturename : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Every Awake erases all PlayerPrefs, so photonumber restarts at 0.
		PlayerPrefs.DeleteAll();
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
