/*
 * Holds a reward message chosen by RewardText and draws it near this object unless
 * AppController.isceneChanged is set. eventSuccess selects between two label offsets.
 */
using UnityEngine;

public class writepricess : MonoBehaviour 
{
	
	public GUIStyle bubbleStyle ;
	Color fontColor;
	public string _bubbleTxt;
	Vector2 rectPosition;
	public bool eventSuccess;
	int fontSize = 40;

	void Awake () {
		
		
		fontColor.r = 244;
		fontColor.g = 229;
		fontColor.b = 32;
		fontColor.a = 255;
	}

	/// <summary>
	/// data[0] is the coin amount placed in the text, and data[1] picks one of three messages. Any
	/// other value keeps the previous text, so data needs at least two elements.
	/// </summary>
	public void RewardText(int[] data)
	{
		if(data[1]==1)
		{
			_bubbleTxt = "You have won this event. \n\n You have been awarded "+data[0]+" coins";
		}
		if(data[1]==2)
		{
			_bubbleTxt = "You have a perfect match. \n\n You have been awarded "+data[0]+" coins";
		}
		if(data[1]==3)
		{
			_bubbleTxt = "Nice try!!! It was so close. \n\n You have been awarded "+data[0]+" coins"; 
		}
	}

	
	// Use this for initialization
	void Start () {
		
	}	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI()
	{
		rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
		if(!AppController.isceneChanged)
		{
			if (eventSuccess) 
			{
				// The height offset is subtracted inside the parentheses, so this label moves down
				// by getMHeight(40), not up.
				GUI.Label(new Rect( rectPosition.x,Screen.height - (rectPosition.y - AppController.getMHeight(40)), 0,0), _bubbleTxt, bubbleStyle);
			} 
			else 
			{
				GUI.Label(new Rect( rectPosition.x + AppController.getMWidth(40),Screen.height - rectPosition.y, 0,0), _bubbleTxt, bubbleStyle);
			}
		}
		
	}
	
}
