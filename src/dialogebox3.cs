/*
 * Shows the player's coin count, AppController.No_Of_Coins, as a GUI label. The label is hidden
 * while the scene is changing, an app view is open or a party is on.
 */
using UnityEngine;


public class dialogebox3 : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 35;

    public string _bubbleTxt;

    private Vector2 rectPosition;

    public bool isstore;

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

        // Rebuilt on every GUI pass, so coin changes appear at once.
        _bubbleTxt = "" + AppController.No_Of_Coins;

        // With isCongDB, the label is pinned 705 reference pixels up from the bottom instead of
        // following the object's y. That is 15 pixels from the top on a 720-high screen. Both
        // branches shift it 45 reference pixels left.
        if (isCongDB && !AppController.isceneChanged && !(AppController.isParty) && !(AppController.isApp))
        {
            GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(45), Screen.height - AppController.getMHeight(705), 0, 0), _bubbleTxt, bubbleStyle);
        }
		else if (!AppController.isceneChanged && !(AppController.isApp) && !(AppController.isParty))
        {
			GUI.Label(new Rect(rectPosition.x - AppController.getMWidth(45), rectPosition.y- AppController.getMHeight(610), 0, 0), _bubbleTxt, bubbleStyle);
		}

    }

}
