using UnityEngine;

public class BrandsBtn : MonoBehaviour
{
		
		public GameObject brandsDisplayer;
		// Use this for initialization
		void Start ()
		{
				
		}
		
		// Update is called once per frame
		void Update ()
		{	
	 
				// The brands panel opens only when no dialogue is up and isApp is false; opening
				// it claims the dialogue flag.
				if (Utility.isClicked_2D (collider2D) && !AppController.isApp && !AppController.isDialogue) {
						AppController.isDialogue = true;
						brandsDisplayer.SetActive (true);	
				}
		}
}
