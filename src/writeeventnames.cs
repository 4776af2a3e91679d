/*
 * Draws one of four upcoming event names as a GUI label; the slot is set by the chk flags. Awake
 * loads the event count from the eventswon PlayerPrefs key. While isEventCompleted is set, Update
 * takes the name at eventNumber plus the slot offset 0 to 3 from alleventsName.eventNames. boolchk
 * clears the shared flag 0.2 seconds later, which gives every slot time to refresh.
 */
using UnityEngine;

public class writeeventnames : MonoBehaviour {
    // exclaimation bubble
    public GUIStyle bubbleStyle ;
    //declaraing new caption
    public int fontSize;
    public Color fontColor;
    //new String item
    private string _bubbleTxt;
    public Vector2 rectPosition;
    public bool chk1;
    public bool chk2;
    public bool chk3;
    public bool chk4;
    // Use this for initialization
	void Awake () {
        bubbleStyle.normal.textColor = fontColor;
        AppController.eventNumber = PlayerPrefs.GetInt("eventswon");
	}
	
	void Start () {
	
	}

	void Update () {
       if(AppController.isEventCompleted){
           if(chk1){
               _bubbleTxt = alleventsName.eventNames[AppController.eventNumber];
               Invoke("boolchk",0.2f);
           }else if(chk2){
               _bubbleTxt = alleventsName.eventNames[AppController.eventNumber +1];
               Invoke("boolchk",0.2f);
           }else if(chk3){
               _bubbleTxt = alleventsName.eventNames[AppController.eventNumber +2];
               Invoke("boolchk",0.2f);
           }else if(chk4){
               // eventNames needs at least eventNumber + 4 entries for this slot.
               _bubbleTxt = alleventsName.eventNames[AppController.eventNumber +3];
               Invoke("boolchk",0.2f);
           }
       }
	}

	void OnGUI () {
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
        // The label is drawn at the object's screen point, shifted left by 130 and up by 80 scaled
        // units. Screen y is flipped because GUI coordinates start at the top.
        GUI.Label(new Rect( rectPosition.x - AppController.getMWidth(130), Screen.height - rectPosition.y - AppController.getMHeight(80), 0, 0), _bubbleTxt, bubbleStyle);
    }
    void boolchk(){
        AppController.isEventCompleted=false;
    }
}
