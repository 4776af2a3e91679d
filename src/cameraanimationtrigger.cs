/*
 * Fires the "start" animation in Awake. Once the "firsttime" key exists, marketplace instances
 * hide their pointer and pointer instances deactivate. Pointer instances also vanish on any touch,
 * and marketplace instances re-enable camera scrolling after 3.5 seconds.
 */
using UnityEngine;

public class cameraanimationtrigger : MonoBehaviour {


	public bool chk = false;
	public bool chk2 = false;
	public bool pointerChk = false;

	public GameObject pointer;
	public MoveCameraHorizontal camMov;
	public bool marketPlace=false;
	// Use this for initialization
	void Awake () {

	gameObject.GetComponent<Animator>().SetTrigger("start");

		if(!PlayerPrefs.HasKey("firsttime")){
		}else{
					if(marketPlace) {
						pointer.SetActive(false);
					}

				if(pointerChk){
					gameObject.SetActive(false);
				}


		}
	}
	
	void Start () {
		if(marketPlace) {
			Invoke("setScrollon",3.5f);
		}
	}
	
	void Update () {
		if(pointerChk && Utility.isTouched()){
			gameObject.SetActive(false);
		}



	}

	void fun(){

	gameObject.GetComponent<Animator>().SetTrigger("end");
	}


	void setScrollon() {
		camMov.enabled=true;
		}


	}
