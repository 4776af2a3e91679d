/*
 * Shows a not-enough-wardrobe-space message as a GUI label near this object.
 */
using UnityEngine;

public class dialogebox6 : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 50;

    public string _bubbleTxt;

    private Vector2 rectPosition;

    public bool iscoinsdb;

    public bool isCongDB;

    void Awake()
    {
        fontColor.r = 0xf4 / 255f;
        fontColor.g = 0xe5 / 255f;
        fontColor.b = 0x20 / 255f;
        fontColor.a = 0xff / 255f;
        bubbleStyle.normal.textColor = fontColor;

        _bubbleTxt = "You dont have enough \n\nspace in your wardrobe ";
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

        // isCongDB alone is enough to draw the label, 330 reference pixels left. Otherwise it
        // draws at the object's position only while AppController.lessPace is true. Both cases are
        // hidden while isceneChanged is set.
        if (isCongDB && !AppController.isceneChanged)
        {
			GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(330), Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}
		else if ( AppController.lessPace && !AppController.isceneChanged)
        {
			GUI.Label(new Rect(rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}

    }

}
