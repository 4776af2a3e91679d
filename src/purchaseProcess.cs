/*
 * Handles buying one shelf item. Awake derives the item's number and price from the object name
 * and the brand tables, and Start hides the item if it is already owned. A click either spends
 * coins, saves the purchase and shows a confirmation, or shows the not-enough-coins or no-space
 * prompt. AppController.isDialogue is raised while a prompt shows, which blocks clicks here and in
 * the dragging and scrolling scripts.
 */
using UnityEngine;

public class purchaseProcess : MonoBehaviour 
{
	public bool isFirst;
	
	public int sun;
	public int price;

	
	public int brandNumber;
	
	public int index_Number;
	public int scene;
	
	GameObject cam;
	GameObject congdialog;
	public GameObject dialoge;

	GameObject dialogeboxmorecoins;
	
	public bool jewelchk;

	void Awake()
	{

			cam = GameObject.Find ("Main Camera");
			
			string name = gameObject.name;
			string[] delimiters = new string[]{"(Clone)"};
			// A clone named "7(Clone)" splits to "7", so index_Number is the 1-based item number.
			// A name without a leading number makes ToInt32 throw.
			string[] result = name.Split (delimiters, System.StringSplitOptions.RemoveEmptyEntries);
			
			index_Number = System.Convert.ToInt32 (result [0]);
			
			// For brand 3 (base 300, increment 55), item 7 costs 6 × 55 + 300 = 630. sun is then
			// 630 / 5 = 126 by integer division, or 63 when jewelchk is set.
			price = (index_Number - 1) * loadingtime.incrementValues[(brandNumber - 1)] + loadingtime.basePriceValues[(brandNumber - 1)];
			
			if (jewelchk)
					sun = price / 10;
			else
					sun = price / 5;
	}
	void Start () 
	{
		// The bottle spawner loads Record_nailPolish in its Start before instantiating, so this
		// entry already holds the saved value.
		if (AppController.Record_nailPolish [index_Number - 1] > 0) {
			GetComponent<SpriteRenderer>().enabled = false ;
			gameObject.SetActive(false);
		}
	}
	
	void Update () 
	{
		if (PlayerPrefs.GetInt("handHoldingTutorial")==3 || isFirst)
		{
			if (Utility.isClicked_2D(collider2D) && !AppController.isDialogue)
			{
				if (AppController.isSound) 
				{
					Utility.SoundPollInitCall();
				}
				// Room is (cabinets − 1) × 12 items, so the starting 2 cabinets allow 12
				// purchases.
				if (AppController.item_Purchased < AppController.all_Cabinets_Purchased*12-12)
				{
					if (AppController.No_Of_Coins >= price)
					{
						if (!PlayerPrefs.HasKey ("handHoldingTutorial")
						    || PlayerPrefs.GetInt ("handHoldingTutorial") <= 2) 
						{
							AppController.istickDone = true;
						}
						if (AppController.Record_nailPolish[index_Number-1]<1)
						{
							if(!PlayerPrefs.HasKey("firsttime"))
							{
								AppController.isFirstTime=true;
								Debug.Log(AppController.isFirstTime);
								AppController.isPointed=true;
							}
							// Coins, the item record and the purchase count are each stored before
							// the single PlayerPrefs.Save below.
							AppController.No_Of_Coins -= price;
							PlayerPrefs.SetInt("totalCoins",AppController.No_Of_Coins);
							AppController.Record_nailPolish[index_Number-1] = 1;

							AppController.isDialogue=true;
							
							// Parenting the confirmation to the camera at local z 10 keeps it in
							// front of whichever part of the shelf is in view.
							congdialog = Instantiate(dialoge,new Vector3(0,0,0),Quaternion.identity) as GameObject;
							congdialog.transform.parent = cam.transform;
							congdialog.transform.localPosition = new Vector3(0,0,10);
							PlayerPrefsX.SetIntArray(AppController.Brand_Name, AppController.Record_nailPolish);

							AppController.item_Purchased++;
							PlayerPrefs.SetInt("itemspurchased",AppController.item_Purchased);
							if(jewelchk)
							{
								if(brandNumber==1)
								{
									Logs.LogIncrement("GemCollector");
								}
								if(brandNumber==2)
								{
									Logs.LogIncrement("AwesomeBuyer");
								}
								if(brandNumber==4)
								{
									Logs.LogIncrement("TattooArtist");
								}
							}
							if(!jewelchk)
							{
								Logs.LogBrand("BrandAmbassador", brandNumber);
								Logs.LogIncrement("Collector");
								Logs.LogIncrement("Purchaser");
								
								if(brandNumber==3 )
								{
									Logs.LogIncrement("Jessie");
								}
								if(brandNumber==5)
								{
									Logs.LogIncrement("Sendy");
								}
								if(brandNumber==6)
								{
									Logs.LogIncrement("Soreal");
								}
								if(brandNumber==7)
								{
									Logs.LogIncrement("Vibrant");
								}
								if(brandNumber==8)
								{
									Logs.LogIncrement("Popi");
								}
								if(brandNumber==9)
								{
									Logs.LogIncrement("Nior");
								}
								if(brandNumber==10)
								{
									Logs.LogIncrement("CuteNails");
								}
								if(brandNumber==11)
								{
									Logs.LogIncrement("Neon");
								}
								if(brandNumber==12)
								{
									Logs.LogIncrement("Bevlon");
								}
								if(brandNumber==13)
								{
									Logs.LogIncrement("Trends");
								}
								if(brandNumber==14)
								{
									Logs.LogIncrement("SuperFlow");
								}
							}
							// deActive destroys the confirmation and clears isDialogue after three
							// seconds.
							Invoke ("deActive",3.0f);
							
							PlayerPrefs.Save();
							
							gameObject.SetActive(false);
						}
						else{
							Debug.Log("you already have this nailpolish Plese select another one");
						}
					}else{
						
						AppController.isDialogue=true;
						AppController.lessCoins=true;
						// Unlike the no-space case, no timer closes this prompt here. lessCoins
						// stays set, which lets playmusicnoCoins play its clip.
						dialogeboxmorecoins=GameObject.Find("getmorecoins");
						dialogeboxmorecoins.GetComponent<SpriteRenderer>().enabled=true;
						(dialogeboxmorecoins.transform.GetChild(0).transform).gameObject.SetActive(true);
					    
					}
				}else{
					AppController.isDialogue=true;
					AppController.lessPace=true;

					dialogeboxmorecoins=GameObject.Find("nospace");
					dialogeboxmorecoins.GetComponent<SpriteRenderer>().enabled=true;
					// fun hides the prompt after one second and clears both shortage flags and
					// isDialogue.
					Invoke ("fun",1.0f);
				}
			}
		}
	}
	void fun()
	{
		dialogeboxmorecoins.GetComponent<SpriteRenderer>().enabled=false;
		AppController.lessCoins=false;
		AppController.lessPace=false;
		AppController.isDialogue=false;
	}
	
	void deActive()
	{
		Destroy (congdialog);
		AppController.isDialogue=false;
	}
}
