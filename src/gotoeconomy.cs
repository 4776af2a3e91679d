using UnityEngine;

public class gotoeconomy : MonoBehaviour
{
	public GameObject economy;
	private GameObject economyPrefab;
	private GameObject cam;
	// Use this for initialization
	void Start ()
	{
	}
	void Update ()
	{
		//function will come in use when user click on economy nail polish
		if (Utility.isClicked_2D (collider2D)) {
			cam = GameObject.Find ("Main Camera");
			// The shop is parented to the main camera at local z 10, so it appears in front of the
			// camera wherever the camera has moved.
			economyPrefab = Instantiate (economy, new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			economyPrefab.transform.parent = cam.transform;
			economyPrefab.transform.localPosition = new Vector3 (0, 0, 10);
			AppController.lessCoins = false;
			// This hides the parent of this object, not the object alone, so the whole group
			// holding this button goes away.
			gameObject.transform.parent.gameObject.SetActive (false);
		}
	}


}
