using UnityEngine;

public class select_nail : MonoBehaviour {

	public int design_Number;
	public GameObject nails;
	public LayerMask layer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Utility.isClicked_2Dlayer(collider2D,layer)){

			// design_Number is 1-based. selected_nail_visible reads it when nails becomes active.
			AppController.nail_Design_Selected=design_Number;
			nails.SetActive(true);
		}
	}
}
