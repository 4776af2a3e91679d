using UnityEngine;

/// <summary>
/// Declares the same pinch fields as PinchZoomAH. Start and Update do no work.
/// </summary>
public class newzommingscript : MonoBehaviour {

	private Vector2 currTouch1 = Vector2.zero, lastTouch1 = Vector2.zero;
	private Vector2 currTouch2 = Vector2.zero, lastTouch2 = Vector2.zero;
	
	private float currDist, lastDist;
	public float scaleUpperLimit, scaleLowerLimit;
	
	public float scalingAmount;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
