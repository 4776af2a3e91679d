/*
 * Draws one of two fixed messages as a GUI label at this object's screen position. With isCongDB
 * set it shows a purchase confirmation, otherwise a prompt to choose a game.
 */
using UnityEngine;


public class dialogebox : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 50;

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

    // isCongDB is read here in Awake, so changing it later switches the OnGUI offset but not the
    // text.
    if(isCongDB)
    {
        _bubbleTxt = "Item successfully purchased \n\nand added to your room.";
    }
        else
        {
            _bubbleTxt = "Select which game you \nwant to play. \n\nPress cross to play \nsimple nail saloon.";
        }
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

        // Both branches are hidden while isceneChanged is true. The confirmation is drawn 40
        // reference pixels lower.
        if (isCongDB && !AppController.isceneChanged)
        {
			GUI.Label(new Rect(rectPosition.x, Screen.height - (rectPosition.y - AppController.getMHeight(40)), 0, 0), _bubbleTxt, bubbleStyle);
		}
		else if (!AppController.isceneChanged)
        {
			GUI.Label(new Rect(rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
		}

    }

}
