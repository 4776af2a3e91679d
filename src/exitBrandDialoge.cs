using UnityEngine;

public class exitBrandDialoge : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (Utility.isClicked_2D (collider2D,true)) {

					// Closing clears the dialogue flag that BrandsBtn set when it opened the
					// panel.
					AppController.isDialogue = false;
					transform.parent.gameObject.SetActive (false);
				
		}
	}
}
