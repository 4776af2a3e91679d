/*
 * On wake, shows a tutorial and blocks input for three seconds. Fun then clears the dialogue flag.
 * At tutorial step 3 only, it hides the tutorial and opens the dialogue if anything was purchased.
 */
using UnityEngine;

public class dialogeactivationfor_asking_events_competition : MonoBehaviour {
	public GameObject dialoge;
	public GameObject tutorial;

	// Use this for initialization
	void Awake () {
		tutorial.SetActive(true);

		AppController.isDialogue = true;
		Invoke("Fun",3);
		

	}

	void Start () {

	}

public void CancelingInvoke()
{
	CancelInvoke("Fun");
	Fun();
}

void Fun()
{
	AppController.isDialogue = false;
	if(PlayerPrefs.GetInt("handHoldingTutorial") == 3 )
	{
		if(AppController.item_Purchased > 0)
		{
		dialoge.SetActive(true);
		}
		
		tutorial.SetActive(false);
	}
}
	// Update is called once per frame
	void Update () {
	
	}
}
