/*
 * Draws the text in the public _bubbleTxt, which this script only reads, as a GUI label near this
 * object. The label is hidden while isceneChanged is set.
 */
using UnityEngine;

public class dialogebox2 : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 45;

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

        // With isCongDB, the label goes 330 reference pixels left at the flipped screen y.
        // Otherwise it goes 190 left, at the unflipped screen y minus 150 reference pixels of
        // height.
        if (isCongDB && !AppController.isceneChanged)
        {
            GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(330), Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
        }
		else if (!AppController.isceneChanged)
        {
			GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(190), rectPosition.y - AppController.getMHeight(150), 0, 0), _bubbleTxt, bubbleStyle);
		}

    }

}
