/*
 * Pans the camera sideways while a touch is held. It turns the finger's offset from where the
 * touch began into viewport units and clamps the camera's x between minpos and maxpos. Panning is
 * paused while a dialogue is open.
 */
using UnityEngine;

public class MoveCameraHorizontal1 : MonoBehaviour {

	public float panSpeed=4.0f;
	public float LampSpeed=0.1f;
	public float WindowBgSpeed=0.05f;
	public float minpos;
	float maxpos;
	private Vector3 mouseOrigin;
	private bool isPanning;


	void Awake () {
		
		}
	
	void Start () {
		AppController.isceneChanged=false;
		// Max_POS is written by instantiate_nailpolishbottle's Awake, so reading it here relies on
		// that Awake having already run.
		maxpos=AppController.Max_POS;
	}
	
	void Update () {

		if(Utility.isTouchedDown())
		{
			mouseOrigin = Utility.getPositionVector3(0);
			isPanning = true;
		}
	
		if(!Utility.isTouched())
		{
			isPanning = false;
		}
			
		if (isPanning && !AppController.isDialogue) {
			
			// mouseOrigin is not updated while dragging. The offset is therefore measured from the
			// touch start, and each frame moves by the whole offset.
			Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin );
			if(transform.position.x>=minpos && transform.position.x<=maxpos)
			{

				Vector3 move= new Vector3(-pos.x * panSpeed, 0, 0);
				
				// The step is clamped so the camera lands exactly on a bound. For example, with
				// minpos 0, maxpos 12.8, x at 12 and a step of 2, the step becomes 0.8.
				if(transform.position.x +move.x>maxpos) {
					move.x=maxpos- transform.position.x;
				
				} 
				if(transform.position.x +move.x<minpos) {
					move.x=minpos- transform.position.x;
				} 

				transform.Translate(move, Space.World); 
			}
		}
	}
	
}
