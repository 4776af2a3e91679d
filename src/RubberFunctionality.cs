/*
 * When clicked outside a dialogue, clears the nail polish bottle sprite, raises the shared rubber
 * flag and resets the nails tagged "Check" to a fully transparent colour. Each nail is marked as
 * changed so its own component applies the colour. Event and competition modes handle ten nails
 * and other modes twenty. Once a simple design is finished, the object hides itself a single time,
 * guarded by chk.
 */
using UnityEngine;

public class RubberFunctionality : MonoBehaviour {

	public GameObject nailPolishBottle;
	private SpriteRenderer nailPolishBottleRenderer;
	
	private AppearDisappearSpirite_Line_Box[] all_Hand_nails = new AppearDisappearSpirite_Line_Box[10];

	private AppearDisappearSpirite_Line_Box[] all_Hand_Shine = new AppearDisappearSpirite_Line_Box[10];

	GameObject[] allNails = new GameObject[20];
	void Awake () {

		nailPolishBottleRenderer = nailPolishBottle.GetComponent<SpriteRenderer>();
		
	}
	
	// Update is called once 
	private bool chk = false;
	void Update () {

		if(Utility.isClicked_2D(collider2D,true)&& !AppController.isDialogue)
		{
			nailPolishBottleRenderer.sprite = null;

			AppController.isRubber = true;
			// The first ten or twenty tagged objects are taken in the order FindGameObjectsWithTag
			// returns them. The shine component is read from the second child of each nail's
			// parent.
			allNails = GameObject.FindGameObjectsWithTag("Check");
			if(AppController.isEventPlaying || AppController.isCompetitionPlaying)
			{
					all_Hand_nails = new AppearDisappearSpirite_Line_Box[10];
					for(int i=0;i<all_Hand_nails.Length;i++)
					{
		            all_Hand_nails[i] = allNails[i].GetComponent<AppearDisappearSpirite_Line_Box>();
		           	all_Hand_Shine[i]= allNails[i].transform.parent.GetChild(1).transform.gameObject.GetComponent<AppearDisappearSpirite_Line_Box>();
					}
			}
			else
			{
					all_Hand_nails = new AppearDisappearSpirite_Line_Box[20];
					all_Hand_Shine = new AppearDisappearSpirite_Line_Box[20];
					for(int i=0;i<all_Hand_nails.Length;i++)
					{
		            all_Hand_nails[i] = allNails[i].GetComponent<AppearDisappearSpirite_Line_Box>();
		           	all_Hand_Shine[i]= allNails[i].transform.parent.GetChild(1).transform.gameObject.GetComponent<AppearDisappearSpirite_Line_Box>();
					}
			}
			for (int i =0; i<all_Hand_nails.Length; i++) {
				all_Hand_nails [i].nailcolor = new Color (0f, 0f, 0f, 0f);
				all_Hand_nails [i].isColorChanged = true;
				all_Hand_nails [i].isNailColor = true;
			}
		}

		if(!chk && AppController.isSimpleDesignComplete)
		{
			gameObject.SetActive(false);
		    chk = true;
		}


	}


}
