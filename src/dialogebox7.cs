/*
 * Draws a fixed message over this object's screen position on every GUI pass. The color is set
 * once in Awake, and the label is hidden while AppController.isceneChanged is set.
 */
using UnityEngine;

public class dialogebox7 : MonoBehaviour 
{

	public GUIStyle bubbleStyle ;
	Color fontColor;
	public string _bubbleTxt;
	Vector2 rectPosition;
	public bool iscoinsdb;
	int fontSize = 50;

	public bool isCongDB;

	void Awake () {


		// Each channel is divided by 255f so that it falls in Color's 0 to 1 range.
		fontColor.r = 244 / 255f;
		fontColor.g = 229 / 255f;
		fontColor.b = 32 / 255f;
		fontColor.a = 255 / 255f;
		bubbleStyle.normal.textColor = fontColor;

		_bubbleTxt = "You need to clear \n\nprevious event first.";
		

	}

	void Start()
	{
	
	}

	void Update () {
	
	}

	void OnGUI()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
		// isCongDB moves the label left by a width-scaled 330 units, and the y value is flipped
		// because GUI coordinates run top-down.
		if (isCongDB)
		{
			if(!AppController.isceneChanged)
				GUI.Label(new Rect( rectPosition.x - AppController.getMWidth(330),Screen.height - rectPosition.y, 0,0), _bubbleTxt, bubbleStyle);
		}
		else
		{
			if(!AppController.isceneChanged)
			GUI.Label(new Rect( rectPosition.x,Screen.height - rectPosition.y, 0,0), _bubbleTxt, bubbleStyle);
		}

	}
	
}
