/*
 * When this object is clicked, hides the nail cutter button, shows the shower, spa and market
 * buttons, then hides itself.
 */
using UnityEngine;

public class goBackToSpa : MonoBehaviour {
	
	public GameObject nailcutterBtn;
	public GameObject spaBtn;
	public GameObject shower;
	public GameObject marketbtn;
	
	void Start () {
	
	}
	

	void Update () {
		if (Utility.isClicked_2D(collider2D))
		{
			nailcutterBtn.SetActive(false);
			shower.SetActive(true);
			spaBtn.SetActive(true);
			marketbtn.SetActive(true);
			gameObject.SetActive(false);
		}
	
	}
}
