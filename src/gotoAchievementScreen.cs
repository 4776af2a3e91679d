using UnityEngine;

public class gotoAchievementScreen : MonoBehaviour {
    public Sprite offbtn;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
        if (Utility.isClicked_2D(collider2D) && !AppController.isDialogue)
        {

            // Shows the pressed sprite before loading scene index 10.
            gameObject.GetComponent<SpriteRenderer>().sprite = offbtn;
            Application.LoadLevel(10);
        }
	}
}
