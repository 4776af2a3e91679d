using UnityEngine;

public class rateUsdialoge : MonoBehaviour {

	public GUIStyle bubbleStyle;
	private Color fontColor;
	private string _bubbleTxt;
	public Vector2 rectPosition;
	public bool iscoinsdb;
	public int x;
	public int y;
	public bool isCongDB;
	// define a default font size
	private int fontSize = 50;
	
	void Awake(){
		
		// Color channels are floats in the 0 to 1 range, so the 0-255 yellow is divided by
		// 255.
		fontColor.r = 244 / 255f;
		fontColor.g = 229 / 255f;
		fontColor.b = 32 / 255f;
		fontColor.a = 255 / 255f;
		this.bubbleStyle.normal.textColor = fontColor;
		
		_bubbleTxt = "Do you like our game?\n\nPlease give us \nyour feedback";
		
	}
	
	void Start(){
		// Resetting the flag on Start lets the bubble text draw; once another script sets it,
		// OnGUI draws nothing.
		AppController.isceneChanged = false;
	}
	
	void Update () {
	}
	
	void OnGUI () {        
		
		// World-to-screen uses a bottom-left origin, while GUI rects use top-left, hence
		// Screen.height minus y below.
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		// Set the display size of our text
		this.bubbleStyle.fontSize =  Mathf.FloorToInt(AppController.getMWidth(fontSize));
		

		if(isCongDB && !AppController.isceneChanged)
		{
			// The zero-size rect leaves text placement to the style; this variant shifts the
			// bubble left by a width-scaled 330.
			GUI.Label(new Rect(rectPosition.x-AppController.getMWidth(330), Screen.height -rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}else if(!AppController.isceneChanged){
			
			GUI.Label(new Rect(rectPosition.x, Screen.height -rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}
	}
}
