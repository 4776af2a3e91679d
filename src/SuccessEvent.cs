/*
 * Draws an event's result message as a GUI label at this object's screen position. The text is
 * either the loss message, set in Awake when eventSuccess is false, or the reward message a caller
 * sets through RewardText.
 */
using UnityEngine;

public class SuccessEvent : MonoBehaviour
{
    public GUIStyle bubbleStyle;

    private Color fontColor;

    private int fontSize = 40;

    private string _bubbleTxt;

    private Vector2 rectPosition;

    public bool eventSuccess = true;

    void Awake()
    {
        // Each channel is a hex byte divided by 255 to fit Unity's 0..1 range, so 0xff gives alpha
        // 1.
        fontColor.r = 0xf4 / 255f;
        fontColor.g = 0xe5 / 255f;
        fontColor.b = 0x20 / 255f;
        fontColor.a = 0xff / 255f;
        bubbleStyle.normal.textColor = fontColor;

        if (!eventSuccess )
        {
            _bubbleTxt = "Oooops!!! You lost. \n\n Better luck next time.";
        }
    }

    /// <summary>
    /// data[0] is the coin amount, and data[1] picks the wording: 1 won, 2 perfect match, 3 close.
    /// Any other value leaves the text as it was. For example, {50, 2} gives the perfect-match text
    /// with 50 coins. An array shorter than two throws.
    /// </summary>
    public void RewardText(int[] data)
    {
        if (data[1] == 1)
        {
            _bubbleTxt = "You have won this event. \n\n You have been awarded " + data[0] + " coins";
        }
        else if (data[1] == 2)
        {
            _bubbleTxt = "You have a perfect match. \n\n You have been awarded " + data[0] + " coins";
        }
        else if (data[1] == 3)
        {
            _bubbleTxt = "Nice try!!! It was so close. \n\n You have been awarded " + data[0] + " coins";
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
        // Recomputed on every GUI pass so the label follows the object. GUI y runs from the top,
        // hence Screen.height minus the screen y. The font is 40 reference pixels scaled by width,
        // which is 60 on a 1920-wide screen.
        rectPosition = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
        
        if (!AppController.isceneChanged)
        {
            if (eventSuccess)
            {
                // The success text is moved down by 40 reference pixels of height.
                GUI.Label(new Rect(rectPosition.x, Screen.height - (rectPosition.y - AppController.getMHeight(40)), 0, 0), _bubbleTxt, bubbleStyle);
            }
            else
            {
                GUI.Label(new Rect(rectPosition.x, Screen.height - rectPosition.y , 0, 0), _bubbleTxt, bubbleStyle);
            }
        }
    }
}
