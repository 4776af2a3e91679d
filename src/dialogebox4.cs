/*
 * Shows a not-enough-coins message at this object's screen position while AppController.lessCoins
 * is true.
 */
using UnityEngine;

public class dialogebox4 : MonoBehaviour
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
        // Clears isceneChanged on load, which also lets the other text boxes in the scene draw.
        AppController.isceneChanged = false;
        fontColor.r = 0xf4 / 255f;
        fontColor.g = 0xe5 / 255f;
        fontColor.b = 0x20 / 255f;
        fontColor.a = 0xff / 255f;
        bubbleStyle.normal.textColor = fontColor;

        _bubbleTxt = "You dont't have \n\nsufficient coins.";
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

        // This script only reads lessCoins on each GUI pass; other code turns it on and off.
        if (AppController.lessCoins && !AppController.isceneChanged)
        {
            GUI.Label(new Rect(rectPosition.x, Screen.height - rectPosition.y, 0, 0), _bubbleTxt, bubbleStyle);
        }
    }

}
