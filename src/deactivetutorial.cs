using UnityEngine;

public class deactivetutorial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The object stays off once either design completes, because Update stops running on
		// inactive objects.
		if (AppController.isDesignComplete || AppController.isSimpleDesignComplete) {
						gameObject.SetActive (false);
				}
	}
}
