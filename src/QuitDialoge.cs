using UnityEngine;

public class QuitDialoge : MonoBehaviour {
    // exclaimation bubble
    public GUIStyle bubbleStyle ;
    //declaraing new caption
    private int fontSize=50;
    private Color fontColor;
    //new String item
    private string _bubbleTxt;
    public Vector2 rectPosition;
    public bool iscoinsdb;
    public int x;
    public int y;
    public bool isCongDB;
    // Use this for initialization
	void Awake () {
        // Color channels run from 0 to 1, so the 0-255 yellow is divided by 255.
        fontColor.r=244 / 255f;
        fontColor.g=229 / 255f;
        fontColor.b=32 / 255f;
        fontColor.a=255 / 255f;
        bubbleStyle.normal.textColor = fontColor;
        _bubbleTxt = "Do you really want to\n\nQuit";

    }

    void Start () {
     AppController.isceneChanged=false;
    }
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI () {
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
        // Once the scene change flag is set the label is hidden.
        if(isCongDB&&!AppController.isceneChanged){
        GUI.Label(new Rect( rectPosition.x-AppController.getMWidth(330), Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
        }else if(!AppController.isceneChanged) {
            GUI.Label(new Rect( rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
        }
    }
}
