using UnityEngine;

public class confirmgoingSpa : MonoBehaviour {

	public int level;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		if(Utility.isClicked_2D(collider2D,true))
		{

			// Takes the 200-coin spa fee and saves the balance before loading. gottoSpa opens this
			// only at 200 coins or more.
			AppController.No_Of_Coins-=200;

			PlayerPrefs.SetInt("totalCoins",AppController.No_Of_Coins);

			AppController.isDialogue=false;
			Application.LoadLevel(level);

		}


	}
}
