/*
 * Fades out soap bubbles as this object's collider passes over them. Each MessageReceived call
 * lowers the alpha of every overlapping bubble and its two child sprites. Once enough overlaps are
 * counted, it logs TidyUp and shows the cream pointer.
 */
using UnityEngine;

public class soap_bubble_removal : MonoBehaviour {
	
	public GameObject[] soap_bubbles;
	public GameObject creamPointer;
	/// <summary>
	/// Fixed at 30 slots, so soap_bubbles can hold at most 30 bubbles.
	/// </summary>
	SpriteRenderer[] soap_bubbles_render = new SpriteRenderer[30];
	Color[] bubbles_color = new Color[30];
	int a;
	bool chk;
	
	void Awake () {
		for (int i = 0; i < soap_bubbles.Length; i++) {
			soap_bubbles_render[i] = soap_bubbles[i].GetComponent<SpriteRenderer>();
			bubbles_color[i] = new Color(soap_bubbles_render[i].color.r, soap_bubbles_render[i].color.g, soap_bubbles_render[i].color.b, soap_bubbles_render[i].color.a);
		}
	}
	void Start () {
	
	}
	

	void Update () {
	
	}
	
	public void MessageReceived() {
		for (int i = 0; i < soap_bubbles.Length; i++) {
			if (soap_bubbles[i].collider2D.bounds.Intersects(gameObject.collider2D.bounds)) { 
				// a grows once per overlapping bubble per call, so it counts overlaps across calls
				// rather than distinct bubbles.
				a++;
				soap_bubbles_render[i].enabled = true;
				soap_bubbles[i].transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
				soap_bubbles[i].transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = true;
				// At 0.01 per step, fading a bubble from alpha 1 takes about 100 overlapping
				// calls.
				if (bubbles_color[i].a >= 0.0f) {
					bubbles_color[i].a -= 0.01f;
				}
					
				soap_bubbles_render[i].color = bubbles_color[i];
				soap_bubbles[i].transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = bubbles_color[i];
				soap_bubbles[i].transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().color = bubbles_color[i];
			}
				
		}
		// The count never resets, so chk makes the log and the pointer happen once, as in
		// dirt_removal.
		if (a >= soap_bubbles.Length && !chk) {
			Logs.LogIncrement("TidyUp");
			creamPointer.SetActive(true);
			chk = true;
		}
	}
	
	public void MessageReceived2() {
		
	}
}
