/*
 * Draws the inspector-set text beside this object, scaling font size and offsets through
 * AppController.getMWidth. Start clears AppController.isceneChanged so labels reappear after a
 * scene load.
 */
using UnityEngine;

public class generictextwriter : MonoBehaviour 
{

	public GUIStyle bubbleStyle ;
	Color fontColor;
	public string _bubbleTxt;
	public Vector2 rectPosition;
	public bool iscoinsdb;
	public int x;
	public int y;
	public bool isCongDB;
	int fontSize = 50;
	
	void Awake () {


		fontColor.r = 244 / 255f;
		fontColor.g = 229 / 255f;
		fontColor.b = 32 / 255f;
		fontColor.a = 255 / 255f;
		bubbleStyle.normal.textColor = fontColor;

		
	}
	
	void Start()
	{
		AppController.isceneChanged = false;
	}
	
	void Update () {
		
	}

	
	void OnGUI()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
		// The isCongDB branch uses a fixed left shift of 330 scaled units. The other branch shifts
		// by the inspector value x and also hides while AppController.isDialogue is set.
		if (isCongDB)
		{
			if(!AppController.isceneChanged)
				GUI.Label(new Rect( rectPosition.x - AppController.getMWidth(330),Screen.height - rectPosition.y, 0,0), _bubbleTxt, bubbleStyle);
		}
		else
		{
			if(!AppController.isceneChanged&&!AppController.isDialogue)
			GUI.Label(new Rect( rectPosition.x + AppController.getMWidth(x),Screen.height - rectPosition.y, 0,0), _bubbleTxt, bubbleStyle);
		}
		
	}
	
}
