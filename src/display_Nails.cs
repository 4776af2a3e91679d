/*
 * On click, enables the colliders of the first nine children, which must exist, and shows the
 * tutorial for five seconds until Fun hides it. It also swaps the background, shower and buttons
 * and fires the "displaynails" animation.
 */
using UnityEngine;

public class display_Nails : MonoBehaviour {

	public GameObject bg,shower,marketBtn,backtospaBtn;
	public GameObject tutorial;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClicked_2D(collider2D)){
			for(int i=0;i<9;i++){
				gameObject.transform.GetChild(i).gameObject.collider2D.enabled=true;
			}
			tutorial.SetActive(true);
			Invoke ("Fun",5f);
			bg.SetActive(false);
			marketBtn.SetActive(false);
			backtospaBtn.SetActive(true);
			shower.SetActive(false);
			gameObject.GetComponent<Animator>().SetTrigger("displaynails");
		}
	}

	void Fun(){
		tutorial.SetActive(false);
	}
}
