/*
 * Shows a fixed message that the items used miss the event's suns and diamonds requirement. The
 * message appears as a GUI label at this object's screen position.
 */
using UnityEngine;

public class dialogebox5 : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 40;

    public string _bubbleTxt;

    private Vector2 rectPosition;

    public bool isCongDB;

    void Awake()
    {
        fontColor.r = 0xf4 / 255f;
        fontColor.g = 0xe5 / 255f;
        fontColor.b = 0x20 / 255f;
        fontColor.a = 0xff / 255f;
        bubbleStyle.normal.textColor = fontColor;

		_bubbleTxt = "You do not qualify for \n\nthis event. The items you have \n\n used does not fullfil the event's \n\n suns and diamonds requirement.";
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnGUI()
    {
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));

		// Unlike the other boxes, this one does not check isceneChanged, so it draws on every GUI
		// pass while the component is enabled. isCongDB moves it 330 reference pixels left.
		if (isCongDB)
        {
			GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(330), Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}
		else
        {
			GUI.Label(new Rect(rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}
        
    }
}
