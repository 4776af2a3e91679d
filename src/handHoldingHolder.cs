/*
 * Runs a step-by-step hand tutorial by switching this object's children, by index 0 to 8, on and
 * off. The choices depend on the PlayerPrefs key handHoldingTutorial, the purchase count and flags
 * set elsewhere on AppController. Awake picks the opening hints. Update hides a hint when its flag
 * is raised and shows the next, clearing the flags it consumes. chk records which half of a step
 * is active. Child 0 leads to 1 when the nail selector shows, then to 8 via Fun, 3 s after the
 * nail-polish flag.
 */
using UnityEngine;

public class handHoldingHolder : MonoBehaviour {

	bool chk;

	// Use this for initialization
	void Awake(){
		chk = false;
		// GetInt returns 0 for a missing key, so with no saved key the checks compare against 0.
		if (AppController.isFirstVisit && PlayerPrefs.GetInt ("handHoldingTutorial") == 2) {
		
						gameObject.transform.GetChild (5).gameObject.SetActive (true);
						AppController.isFirstVisit = false;
				}

		if (!PlayerPrefs.HasKey ("handHoldingTutorial") && !AppController.isFirstVisit) {
				
						// A first visit with no saved key shows children 5 and 7 and sets
						// isFirstVisit.
						gameObject.transform.GetChild (5).gameObject.SetActive (true);
						gameObject.transform.GetChild (7).gameObject.SetActive (true);
						AppController.isFirstVisit = true;
				}

		if (!PlayerPrefs.HasKey ("handHoldingTutorial") && (AppController.item_Purchased > 0)) {
						gameObject.transform.GetChild (0).gameObject.SetActive (true);
				}

		if(PlayerPrefs.GetInt("handHoldingTutorial")==1 && !chk){
			gameObject.transform.GetChild (4).gameObject.SetActive (true);
			chk=true;
		}

		// At most one of children 4 and 3 is shown, because the first match sets chk.
		if(PlayerPrefs.GetInt("handHoldingTutorial")==2 && !chk && AppController.item_Purchased>=2){
			gameObject.transform.GetChild (3).gameObject.SetActive (true);
			chk=true;
		}


	}
	void Start () {
		

		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (AppController.isCompetitionPlaying||AppController.isEventPlaying) {
						// While a competition or event plays, child 0 is re-shown on every frame
						// until the nail selector is shown, and chk is reset.
						if (PlayerPrefs.GetInt ("handHoldingTutorial") <= 2 && !AppController.isNailselectorShown) {
								gameObject.transform.GetChild (0).gameObject.SetActive (true);
								chk = false;
						}
				}
		if (AppController.isCrossDone) {
				gameObject.transform.GetChild (7).gameObject.SetActive (false);
				AppController.isCrossDone = false;
		}

		// This is an else-if chain, so at most one of these three steps runs per frame.
		if (AppController.isNailselectorShown && !chk) {
			
						gameObject.transform.GetChild (0).gameObject.SetActive (false);
						if (!PlayerPrefs.HasKey ("handHoldingTutorial")) {
					
								gameObject.transform.GetChild (1).gameObject.SetActive (true);
								AppController.isNailselectorShown = false;
						}
						chk = true;
				} else if (AppController.isNailPolishImplemented && chk) {
				
						gameObject.transform.GetChild (1).gameObject.SetActive (false);
						chk = false;
				// Child 8 follows 3 s later through Fun.
				Invoke("Fun",3f);
				}	
				else if(AppController.isslidingComplete && !chk){
						gameObject.transform.GetChild(2).gameObject.SetActive(false);
						AppController.isslidingComplete=false;
						chk=true;
				}
		if (AppController.isSimpleDesignComplete) {
				gameObject.transform.GetChild(8).gameObject.SetActive(false);
		}

		if(AppController.iseventClicked && chk){
					gameObject.transform.GetChild(3).gameObject.SetActive(false);
					AppController.iseventClicked=false;
			chk=false;
			}
		
			if(AppController.iscompetitionClicked && !chk){
					gameObject.transform.GetChild(4).gameObject.SetActive(false);
					chk=false;
					AppController.iscompetitionClicked=false;
			}
		}

	void Fun(){
		if (!PlayerPrefs.HasKey ("handHoldingTutorial")) {
				gameObject.transform.GetChild (8).gameObject.SetActive (true);
		}
		// Always cleared, so the nail-polish branch in Update does not fire again.
		AppController.isNailPolishImplemented = false;
	}
}
