using UnityEngine;

public class returnMarketeplace : MonoBehaviour {
	public int scene;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Utility.isClicked_2D(collider2D)) {
			// scene is a build index, since LoadLevel is called with an int.
			Application.LoadLevel(scene);
				}
	}
}
