/*
 * Shows a diamond count from alleventsName.diamonds for the event slot chosen by chk1 to chk4. It
 * refreshes whenever AppController.isEventCompleted is raised, and boolchk clears that flag half a
 * second later.
 */
using UnityEngine;

public class writediamonds : MonoBehaviour 
{
	
	public GUIStyle bubbleStyle ;
	public int fontSize;
	public Color fontColor;
	string _bubbleTxt;
	public Vector2 rectPosition;

	public bool chk1, chk2, chk3, chk4;


	void Awake () 
	{
		
		
		bubbleStyle.normal.textColor = fontColor;
		
		// The saved count of won events is the base index, and each chk flag adds an offset of 0
		// to 3 to it.
		AppController.eventNumber = PlayerPrefs.GetInt("eventswon");
	}
	
	
	void Start()
	{
		
	}
	
	void Update () 
	{
		if (AppController.isEventCompleted) 
		{
			if(chk1)
			{
				_bubbleTxt = ""+alleventsName.diamonds[AppController.eventNumber];
				Invoke("boolchk", 0.5f);
			}
			else if(chk2)
			{
				_bubbleTxt = ""+alleventsName.diamonds[AppController.eventNumber+1];
				Invoke("boolchk", 0.5f);
			}
			else if(chk3)
			{
				_bubbleTxt = ""+alleventsName.diamonds[AppController.eventNumber+2];
				Invoke("boolchk", 0.5f);
			}
			else if(chk4)
			{
				_bubbleTxt = ""+alleventsName.diamonds[AppController.eventNumber+3];
				Invoke("boolchk", 0.5f);
			}
		}
	}
	
	
	void OnGUI()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
		// The label sits 130 scaled units left of and 80 above the object's screen point, with y
		// flipped into GUI coordinates.
		GUI.Label(new Rect( rectPosition.x - AppController.getMWidth(130),Screen.height - rectPosition.y - AppController.getMHeight(80), 0,0), _bubbleTxt, bubbleStyle);
		
	}

	void boolchk()
	{
		AppController.isEventCompleted = false;
	}
}
