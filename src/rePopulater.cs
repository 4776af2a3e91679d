/*
 * Makes this object a tick box for one brand filter. A tap while unticked shows its tick, hides
 * the all button's tick and sends Active_Selective_Brand with brandNumber to the parent. A tap
 * while ticked hides the tick and sends Resetter. While AppController.isAllshown is true, the
 * ticked state is reset every frame, but the tick image stays as it was.
 */
using UnityEngine;

public class rePopulater : MonoBehaviour
{
	public bool istickcheked=false;
	public int brandNumber;
	public GameObject populationHandler,allbtn;
	void Awake()
	{
		gameObject.transform.GetChild (0).gameObject.SetActive (false);
		populationHandler = gameObject.transform.parent.gameObject;
	}
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		
		if (AppController.isAllshown == true)
						istickcheked = false;
		if (Utility.isClicked_2D (transform.collider2D, true) && istickcheked == false) {
			Debug.Log("hello");
			AppController.isAllshown = false;
			
			istickcheked = true;
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
			
			allbtn.transform.GetChild (0).gameObject.SetActive (false);
			populationHandler.SendMessage ("Active_Selective_Brand", brandNumber);
		}
		else if(Utility.isClicked_2D (transform.collider2D, true) && istickcheked == true)
		{
			Debug.Log("hello2s");
			
			AppController.isAllshown = false;
			istickcheked = false;
			
			gameObject.transform.GetChild (0).gameObject.SetActive (false);
			
			
			populationHandler.SendMessage ("Resetter");
		}
	}
}
