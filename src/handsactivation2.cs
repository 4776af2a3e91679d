/*
 * Sets this hand's sprite from the chosen hand colour and adjusts the hand for event or
 * competition play. In those modes, OnEnable hides its first child and shifts it right. Once the
 * design is complete, Update shifts it left and moves it and its children onto the
 * event/competition sorting layer. Outside those modes, Update fires a one-time move animation on
 * the first hand after the simple design is complete.
 */
using UnityEngine;

public class handsactivation2 : MonoBehaviour {

    public Sprite[]  hands;
    private Transform apptransform;
    private GameObject refrence2;
    /// <summary>
    /// When true, none of the event or competition repositioning runs for this hand.
    /// </summary>
    public bool sponChk=false;
    /// <summary>
    /// chk and chk2 each guard one shift and are never reset, so re-enabling the object or later
    /// frames never move the hand a second time.
    /// </summary>
    private bool chk=false,chk2=false,chk4=false;
    private bool animatorchk = false;
    public bool isFirstHand = false;
	void Awake()
	{
        // handColorSelected is 1-based: a value of 1 picks hands[0].
        gameObject.GetComponent<SpriteRenderer>().sprite = hands[AppController.handColorSelected-1];
	}
	// Use this for initialization
	void Start ()
	{
	}
   void OnEnable()
    {
        if (sponChk == false)
        {
            if (AppController.isEventPlaying || AppController.isCompetitionPlaying)
            {
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
                if (chk == false)
                {
                    // Together with the later shift in Update, +1.5 then -2.0 leaves the hand 0.5
                    // left of where it began, with z forced to 0.
                    gameObject.transform.position = new Vector3(gameObject.transform.position.x + 1.5f, gameObject.transform.position.y, 0);
                    chk = true;
                }
            }
        }
    }
	// Update is called once per frame
	void Update ()
    {
        if (AppController.isEventPlaying || AppController.isCompetitionPlaying)
        {
            if (AppController.isDesignComplete == true)
            {
                if (sponChk==false && chk2==false)
                {
                    gameObject.transform.position = new Vector3(gameObject.transform.position.x - 2.0f, gameObject.transform.position.y,0);
                    chk2 = true;
                    gameObject.transform.renderer.sortingLayerName = "event/competition";
                    gameObject.transform.renderer.sortingOrder = 2;
                    // Needs at least six children, each with a child of its own; orders 2, 3 and 4
                    // stack the hand, its children and their children within the layer.
                    for (int i = 0; i < 6;i++)
                    {
                        gameObject.transform.GetChild(i).renderer.sortingLayerName = "event/competition";
                        gameObject.transform.GetChild(i).gameObject.transform.GetChild(0).renderer.sortingLayerName = "event/competition";
                        gameObject.transform.GetChild(i).renderer.sortingOrder = 3;
                        gameObject.transform.GetChild(i).gameObject.transform.GetChild(0).renderer.sortingOrder = 4;
                    }
                }
            }
        }
        else
        {
            // animatorchk makes the move trigger fire once for the life of the component.
            if (animatorchk == false)
            {
                if (isFirstHand && AppController.isSimpleDesignComplete == true)
                {
                    gameObject.GetComponent<Animator>().enabled = true;
                    if (gameObject.GetComponent<Animator>() != null)
                    {
                        gameObject.GetComponent<Animator>().SetTrigger("move");
                    }
                    animatorchk = true;
                }
            }
        }
    }
}
