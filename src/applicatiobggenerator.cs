/*
 * Picks one of three backgrounds at random on wake. Each time it is enabled outside events and
 * competitions, it recentres the camera and shows a tutorial dialogue for three seconds. This
 * happens only the first time this instance sees each makeUproomBrandSelected case: 1, 2, 4, or
 * any other value.
 */
using UnityEngine;

public class applicatiobggenerator : MonoBehaviour {

	public Sprite[] backgrounds;

	private int bgnumber;

	public GameObject cam;

	public GameObject tutorialDialoge;

	bool nailPolishFirst;
	bool tattoFirst;
	bool ringFirst;
	bool nailAcceFirst;

	// Use this for initialization
	void Awake () {
				// Random.Range with int arguments excludes the upper bound, so bgnumber is 1, 2 or
				// 3 and selects backgrounds[0] to backgrounds[2].
				bgnumber= Random.Range(1,4);

				gameObject.GetComponent<SpriteRenderer>().sprite = backgrounds[bgnumber-1];
		
	}


	void Start()
	{
	}
	// Update is called once per frame
	void Update () {	


	}

	void OnEnable()
	{
		cam.transform.position = new Vector3(0,0,-10);

		if(!AppController.isEventPlaying && !AppController.isCompetitionPlaying)
		{
		if(AppController.makeUproomBrandSelected == 1 && !nailAcceFirst)
		{
		    nailAcceFirst=true;
			tutorialDialoge.SetActive(true);
			AppController.isDialogue = true;
			Invoke("FinishTutorial",3);
		}
		else if(AppController.makeUproomBrandSelected == 2 && !ringFirst)
		{
			ringFirst=true;
			tutorialDialoge.SetActive(true);
			AppController.isDialogue = true;
			Invoke("FinishTutorial",3);
		}
		else if(AppController.makeUproomBrandSelected == 4 && !tattoFirst)
		{
			tattoFirst=true;
			tutorialDialoge.SetActive(true);
			AppController.isDialogue = true;
			Invoke("FinishTutorial",3);
		}
		else if(AppController.makeUproomBrandSelected != 4 && AppController.makeUproomBrandSelected != 2 && AppController.makeUproomBrandSelected != 1 && !nailPolishFirst)
		{
			nailPolishFirst=true;
			tutorialDialoge.SetActive(true);
			AppController.isDialogue = true;
			Invoke("FinishTutorial",3);

		}
		}

	}
	
	void FinishTutorial()
	{
		AppController.isDialogue = false;
		tutorialDialoge.SetActive(false);
	}


}
