using UnityEngine;

public class changebarssssssprite : MonoBehaviour {

	public Sprite[] allImages;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Always shows the renderer. Only true swaps in the first image; false keeps the current
	/// sprite.
	/// </summary>
	public void changeImage(bool chk){
		gameObject.GetComponent<SpriteRenderer>().enabled=true;
		if (chk)
		 {
			gameObject.transform.GetComponent<SpriteRenderer>().sprite = allImages[0];
		}
	}
}
