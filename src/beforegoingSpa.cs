/*
 * Shows a fixed notice that going to the spa costs 200 coins, as a GUI label at this object's
 * screen position. The label is hidden while AppController.isceneChanged is true.
 */
using UnityEngine;

public class beforegoingSpa : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 40;

    private string _bubbleTxt;

    private Vector2 rectPosition;

    public bool eventSuccess = true;

    void Awake()
    {
        fontColor.r = 0xf4 / 255f;
        fontColor.g = 0xe5 / 255f;
        fontColor.b = 0x20 / 255f;
        fontColor.a = 0xff / 255f;
        bubbleStyle.normal.textColor = fontColor;

        _bubbleTxt = "Going To Spa will \n\ncost you 200 coins";
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnGUI()
    {
        // Position and font size, 40 reference pixels scaled to screen width, are recomputed on
        // every GUI pass, so the label follows both the object and the screen size.
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
        
        if (!AppController.isceneChanged)
        {
            GUI.Label(new Rect(rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
        }
    }
}
