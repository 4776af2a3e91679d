/*
 * Shows an inspector-set string as a GUI label anchored where this object was on screen at Awake.
 */
using UnityEngine;

public class addtext : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    public string bubbleText;

    public int fontSize;

    public Color fontColor;

    public string _bubbleTxt;

    private Vector3 rectPosition;

    void Awake()
    {
        // The position is captured once, so later movement of the object or camera does not move
        // the label.
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
        bubbleStyle.normal.textColor = fontColor;
        // Shifts the text 47 reference pixels left and 25 up.
        bubbleStyle.contentOffset = new Vector2(-AppController.getMWidth(47), -AppController.getMHeight(25));
        _bubbleTxt = bubbleText;
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnGUI()
    {
        // The box is 200 by 100 reference pixels, with both sides scaled by screen width.
        GUI.Label(new Rect(rectPosition.x, Screen.height-rectPosition.y,AppController.getMWidth(200),AppController.getMWidth(100)), _bubbleTxt, bubbleStyle);

    }

    public static void SetText(string bubbleTxt)
    {
    }
}
