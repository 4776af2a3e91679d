/*
 * Shows a sun count for the event slot chosen by chk1 to chk4, computed from
 * AppController.eventNumber whenever AppController.isEventCompleted is set. boolchk clears that
 * flag after half a second.
 */
using UnityEngine;

public class writesuns : MonoBehaviour 
{
	
	public GUIStyle bubbleStyle ;
	public int fontSize;
	public Color fontColor;
	string _bubbleTxt;
	public Vector2 rectPosition;

	public bool chk1, chk2, chk3, chk4;
	
	int dummy ;

	void Awake () 
	{
		
		
		bubbleStyle.normal.textColor = fontColor;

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
				// Each slot adds its offset to the event number, multiplies by 5 and adds 5. For
				// example, with eventNumber 2, chk3 gives (2+2)*5+5 = 25.
				dummy = AppController.eventNumber * 5 + 5;
				_bubbleTxt = ""+dummy;
				Invoke("boolchk", 0.5f);
			}
			else if(chk2)
			{
				dummy = (AppController.eventNumber + 1) * 5 + 5;
				_bubbleTxt = ""+dummy;
				Invoke("boolchk", 0.5f);
			}
			else if(chk3)
			{
				dummy = (AppController.eventNumber + 2) * 5 + 5;
				_bubbleTxt = ""+dummy;
				Invoke("boolchk", 0.5f);
			}
			else if(chk4)
			{
				dummy = (AppController.eventNumber + 3) * 5 + 5;
				_bubbleTxt = ""+dummy;
				Invoke("boolchk", 0.5f);
			}
		}
	}
	
	
	void OnGUI()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
		// Subtracting getMWidth(-30) moves the label 30 scaled units to the right.
		GUI.Label(new Rect( rectPosition.x - AppController.getMWidth(-30),Screen.height - rectPosition.y - AppController.getMHeight(20), 0,0), _bubbleTxt, bubbleStyle);
		
		
	}

	void boolchk()
	{
		AppController.isEventCompleted = false;
	}
}
