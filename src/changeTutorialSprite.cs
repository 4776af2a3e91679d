/*
 * Shows one entry of allSprites at a time and steps through them with right and left arrow clicks,
 * wrapping at both ends.
 */
using UnityEngine;

public class changeTutorialSprite : MonoBehaviour {
	
	public Sprite[] allSprites;
	private int i;
	public GameObject rightArrow;
	public GameObject leftArrow;
	// Use this for initialization
	void Awake () {
				// Starts at index 0; an empty array throws here.
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = allSprites [i];
		}

	void Start () {
	
		}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(rightArrow.collider2D)){
				i++;
				if (i >= allSprites.Length) {
						i = 0;
				}
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = allSprites [i];
		}
		else if(Utility.isClicked_2D(leftArrow.collider2D)){
				i--;
				if (i < 0) {
						// Wraps around: with 3 sprites, left from 0 goes to 2, and right from 2
						// goes back to 0.
						i = allSprites.Length-1;
				}
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = allSprites [i];
		}
		
	}
}
