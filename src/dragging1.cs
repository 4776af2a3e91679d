/*
 * Lets the player drag this object with a touch and, when the touch ends, parents it under one of
 * two containers chosen by which side of x = 0 it was dropped on. The static objectDetected is
 * shared by every instance. The per-instance detected flag keeps the object following the finger
 * until the touch ends.
 */
using UnityEngine;


public class dragging1 : MonoBehaviour {
	private bool detected;
	private Vector2 offset;
	private Vector3 initialPosition;
	private bool insideBucket;
	public bool chk;
	public LayerMask layermask;

	float startTime = 1;
	private static bool objectDetected = false;



	void Awake () {
		initialPosition = transform.position;

	}

	void Start()
	{
		// The shared flag is cleared on each scene start because a static keeps its value between
		// scene loads.
		objectDetected = false;

	}

	void Update () {

		if (Utility.isTouched()) {
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && 
			    !AppController.isDesignComplete && 
			    !AppController.isSimpleDesignComplete && 
			    collider2D == Physics2D.OverlapPoint (Utility.getPositionVector2 (), layermask) && 
			    !insideBucket && 
			    !objectDetected && 
			    !AppController.isDialogue) 
			{
				detected = true;
				// Keeping the gap between finger and object stops the object from jumping to the
				// touch point.
				offset = new Vector2 (transform.position.x - Utility.getPositionVector2 ().x, transform.position.y - Utility.getPositionVector2 ().y);
				objectDetected = true;
			}
			if (detected) {
					transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y, transform.position.z);
			} 
			objectDetected = false;
			
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended) {
				detected = false;
				if (chk) {

				} else if (!AppController.isCompetitionPlaying && !AppController.isEventPlaying) {
					Transform parent;
					// Dropped at x ≤ 0, the object goes under child 4 of AppController.refrence,
					// otherwise under that child's first child. No reparenting happens when chk is
					// set or a competition or event is playing.
					if (gameObject.transform.position.x <= 0) {
						parent = AppController.refrence.transform.GetChild (4).transform;
						gameObject.transform.parent = parent;
					} else {
						parent = AppController.refrence.transform.GetChild (4).GetChild (0).transform;
						gameObject.transform.parent = parent;
					}
				}
				objectDetected = false;
			}  
		}
	}
}
