/*
 * Pinch-zooms this object while its nailNumber matches AppController.nailSelected, changing x and
 * y scale by a fixed step each frame the fingers spread or close.
 */
using UnityEngine;

public class PinchZoomAH : MonoBehaviour {
	public int nailNumber;
	private Vector2 currTouch1 = Vector2.zero, lastTouch1 = Vector2.zero;
	private Vector2 currTouch2 = Vector2.zero, lastTouch2 = Vector2.zero;
	
	private Vector3 initpos;
	private bool chk = false;

	private float currDist, lastDist;
	public float scaleUpperLimit, scaleLowerLimit;

	public float scalingAmount;



	void Awake()
	{
		initpos = gameObject.transform.position;
	}

	// Use this for initialization
	void Start () {





	}

	void Update(){



		

		
		if (Input.touchCount == 1) {
				
				// A single touch clears the stored spacings.
				currDist = 0;
				lastDist = 0;

				
					
				}
		if(Input.touchCount == 2){
			if(AppController.nailSelected == this.nailNumber ){


			currTouch1 = Input.GetTouch(0).position;
			currTouch2 = Input.GetTouch(1).position;
			

			if(Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved){
				// Previous finger positions are rebuilt from deltaPosition. Example: fingers 100
				// apart now and 97 last frame give +3, above the 1-pixel dead zone, so the scale
				// grows.
				lastTouch1 = currTouch1 - Input.GetTouch(0).deltaPosition;
				lastTouch2 = currTouch2 - Input.GetTouch(1).deltaPosition;

				currDist = Vector2.Distance(currTouch1, currTouch2);
				lastDist = Vector2.Distance(lastTouch1, lastTouch2);

				if(currDist - lastDist > 1){
					// The limit is checked before adding, so the scale can pass it by up to
					// scalingAmount.
					if(transform.localScale.x < this.scaleUpperLimit){
						transform.localScale = new Vector3(transform.localScale.x+scalingAmount,transform.localScale.y+scalingAmount,1);}
				}
				else if(currDist - lastDist < -1){
					if(transform.localScale.x > this.scaleLowerLimit){
						transform.localScale = new Vector3(transform.localScale.x-scalingAmount,transform.localScale.y-scalingAmount,1);}
				}
			}
			
			
			

			
				}
		}



	}

}
