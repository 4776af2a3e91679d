/*
 * Draws a fixed instruction to copy a shown hand as a GUI label at this object's screen position.
 * The label is hidden while isceneChanged is set.
 */
using UnityEngine;

public class dialogebox1 : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 40;

    private string _bubbleTxt;

    private Vector2 rectPosition;

    public bool isCongDB;

    void Awake()
    {
        fontColor.r = 0xf4 / 255f;
        fontColor.g = 0xe5 / 255f;
        fontColor.b = 0x20 / 255f;
        fontColor.a = 0xff / 255f;
        bubbleStyle.normal.textColor = fontColor;

         _bubbleTxt = "Watch this hand with full\n\n concentration. Decorate your \n\nhand as close as possible \n\nto earn coins.";
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnGUI()
    {
        // The font is 40 reference pixels scaled to screen width.
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));

        // With isCongDB, the label moves 330 reference pixels left, which is 495 screen pixels on
        // a 1920-wide display. Otherwise it sits at the object's position.
        if (isCongDB && !AppController.isceneChanged)
        {
            GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(330), Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
        }
		else if (!AppController.isceneChanged)
        {
			GUI.Label(new Rect(rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}

    }
}
