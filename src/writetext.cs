/*
 * Labels an item with its price or sun value, which Awake reads once from components on the parent
 * object. The label is drawn beside the item only while AppController.isDialogue, isApp, isParty,
 * lessCoins and isceneChanged are all false.
 */
using UnityEngine;

public class writetext : MonoBehaviour 
{

	public GUIStyle bubbleStyle ;
	public Color fontColor;
	public string _bubbleTxt;
	Vector3 rectPosition;
	public bool isPrice;
	purchaseProcess pp;
	useNailPolish ppn;
	usejewelry ppj;
	public bool isjewlery;
	public bool isMakeuproom;
	int fontSize = 30;
	// Use this for initialization
	void Awake () {
		AppController.isceneChanged = false;
		gameObject.GetComponent<Renderer>().sortingLayerName = "fg";
		gameObject.GetComponent<Renderer>().sortingOrder = 10;

		// Any of these lookups can return null. Only the component that the chosen flag reads must
		// exist, and the color check below also reads pp unless isMakeuproom or isjewlery is set.
		ppn = gameObject.transform.parent.gameObject.GetComponent(typeof(useNailPolish)) as useNailPolish;
		ppj = gameObject.transform.parent.gameObject.GetComponent(typeof(usejewelry)) as usejewelry;
		pp = gameObject.transform.parent.gameObject.GetComponent(typeof(purchaseProcess)) as purchaseProcess;

		// The flags are checked in the order isPrice, isMakeuproom, isjewlery, so the first one
		// set wins. The makeup-room and jewelry labels also move down 0.2 or up 0.1 units.
		if (isPrice) 
		{
			_bubbleTxt = " "+pp.price;
		}
		else if(isMakeuproom)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y- 0.2f,0);
			_bubbleTxt = " "+ppn.sun;
		}
		else if(isjewlery)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y+0.1f,0);
			_bubbleTxt = " "+ppj.sun; 
		}
		else
		{
			_bubbleTxt = " "+pp.sun;
		}

		if (!isMakeuproom&&!isjewlery) 
		{
			// Only plain item labels can turn black, which happens when the parent's jewelchk is
			// set.
			if(pp.jewelchk){
				fontColor = Color.black;
			}
			else
			{
				fontColor.r = 244 / 255f;
				fontColor.g = 229 / 255f;
				fontColor.b = 32 / 255f;
				fontColor.a = 255 / 255f;
			}
		}
		else
		{
			fontColor.r = 244 / 255f;
			fontColor.g = 229 / 255f;
			fontColor.b = 32 / 255f;
			fontColor.a = 255 / 255f;
		}
		bubbleStyle.normal.textColor = fontColor;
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
		if (!AppController.isDialogue && !AppController.isApp && !AppController.isParty && !AppController.lessCoins && !AppController.isceneChanged) {
			GUI.Label(new Rect( rectPosition.x + AppController.getMWidth(30),Screen.height - (rectPosition.y + AppController.getMWidth(10)), 0,0), _bubbleTxt, bubbleStyle);
		}
		
	}


	
}
