/// <summary>
/// These Unity components drive a touch-based nail and accessory scene, and they coordinate through
/// static flags and lists on AppController instead of direct references. Most input handlers run
/// only while flags such as isApp, isDialogue and isSimpleDesignComplete allow it, and when they
/// act they flip those same flags to open or close the application panel. showOnlyOneBrand lays out
/// the shown item GameObjects on a shared grid cursor. usejewelry appends one instance to
/// allaccessoriesused and one brand number to allbrandNumberUsed, and undobtn later removes the
/// last pair and reverses its gem change. dragging moves a held object and sends MessageReceived
/// and MessageReceived2 to a listener, which dirt_removal and bubbles_activation implement to fade
/// or reveal sprites.
/// </summary>
public class showOnlyOneBrand : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject temp;
	private UnityEngine.GameObject temporary;
	private bool isFirstTime;
	/// <summary>
	/// Checkbox i in this array stands for brand number i + 1, and Resetter visits the checkboxes
	/// in array order.
	/// </summary>
	public rePopulater[] allChilds;
	/// <summary>
	/// Column x values of the layout grid. The length of this array sets how many items fit in one
	/// row before the cursor wraps to the next row.
	/// </summary>
	public float[] xPositions;
	public float[] yPositions;
	/// <summary>
	/// xChk and yChk form one grid cursor shared by all the per-brand methods, so each brand placed
	/// later continues from the slot where the previous brand stopped. With 3 x positions and 5
	/// items, the slots are (0,0), (1,0), (2,0), (0,1) and (1,1). The grid must have at least as
	/// many slots as there are shown items, or the yPositions index goes out of range.
	/// </summary>
	private int xChk;
	private int yChk;
	private void Start()
	{
	}
	private void Update()
	{
	}
	/// <summary>
	/// Hides every item in allBrandsInstantiated and moves the cursor back to the first slot. It
	/// then lays out each checked brand in checkbox order, so the visible grid contains only the
	/// ticked brands, packed from the top-left.
	/// </summary>
	public void Resetter()
	{
		this.xChk = 0;
		this.yChk = 0;
		for (int i = 0; i < AppController.allBrandsInstantiated.Count; i++)
		{
			this.temp = (UnityEngine.GameObject)AppController.allBrandsInstantiated[i];
			this.temp.SetActive(false);
		}
		for (int i = 0; i < this.allChilds.Length; i++)
		{
			if (this.allChilds[i].istickcheked)
			{
				this.Active_Selective_Brand(i + 1);
			}
		}
	}
	/// <summary>
	/// The first call after allshow, or the first call ever, since isFirstTime starts false,
	/// ignores brandNumber and rebuilds the grid through Resetter. The nested calls that Resetter
	/// makes then find isFirstTime true and dispatch normally. Later calls add one brand after the
	/// items already shown without clearing them. The value 15, and any value outside 1 to 14,
	/// changes nothing.
	/// </summary>
	public void Active_Selective_Brand(int brandNumber)
	{
		if (!this.isFirstTime)
		{
			this.isFirstTime = true;
			this.Resetter();
		}
		else if (brandNumber == 1)
		{
			this.NailAccessoriesInstantiate();
		}
		else if (brandNumber == 2)
		{
			this.JewleryInstantiate();
		}
		else if (brandNumber == 3)
		{
			this.jessieInstantiate();
		}
		else if (brandNumber == 4)
		{
			this.tattoeInstantiate();
		}
		else if (brandNumber == 5)
		{
			this.sendyInstantiate();
		}
		else if (brandNumber == 6)
		{
			this.sorealInstantiate();
		}
		else if (brandNumber == 7)
		{
			this.vibrantInstantiate();
		}
		else if (brandNumber == 8)
		{
			this.popiInstantiate();
		}
		else if (brandNumber == 9)
		{
			this.niorInstantiated();
		}
		else if (brandNumber == 10)
		{
			this.cuteNailsInstantiate();
		}
		else if (brandNumber == 11)
		{
			this.neonInstantiated();
		}
		else if (brandNumber == 12)
		{
			this.bevlonInstantiated();
		}
		else if (brandNumber == 13)
		{
			this.trendsInstantiated();
		}
		else if (brandNumber == 14)
		{
			this.SuperFlowInstantiate();
		}
		else if (brandNumber == 15)
		{
		}
	}
	/// <summary>
	/// Each per-brand method below runs this same loop over its own AppController list. It
	/// activates every item in the list, places it at the cursor slot with z set to 0, and advances
	/// the cursor, wrapping to the next row at the end of xPositions.
	/// </summary>
	private void NailAccessoriesInstantiate()
	{
		for (int i = 0; i < AppController.nailAccessoriesInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.nailAccessoriesInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void JewleryInstantiate()
	{
		for (int i = 0; i < AppController.jewleryInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.jewleryInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void jessieInstantiate()
	{
		for (int i = 0; i < AppController.jessieInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.jessieInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void tattoeInstantiate()
	{
		for (int i = 0; i < AppController.tattoesInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.tattoesInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void sendyInstantiate()
	{
		for (int i = 0; i < AppController.sendyInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.sendyInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void sorealInstantiate()
	{
		for (int i = 0; i < AppController.sorealInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.sorealInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void vibrantInstantiate()
	{
		for (int i = 0; i < AppController.vibrantInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.vibrantInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void popiInstantiate()
	{
		for (int i = 0; i < AppController.popiInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.popiInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void niorInstantiated()
	{
		for (int i = 0; i < AppController.niorInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.niorInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void cuteNailsInstantiate()
	{
		for (int i = 0; i < AppController.cuteNailsInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.cuteNailsInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void neonInstantiated()
	{
		for (int i = 0; i < AppController.neonInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.neonInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void bevlonInstantiated()
	{
		for (int i = 0; i < AppController.bevlonInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.bevlonInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void trendsInstantiated()
	{
		for (int i = 0; i < AppController.trendsInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.trendsInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	private void SuperFlowInstantiate()
	{
		for (int i = 0; i < AppController.superFlowInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.superFlowInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
	/// <summary>
	/// Shows every item of every brand, starting from the first slot. It clears isFirstTime so that
	/// the next Active_Selective_Brand call begins with a full Resetter pass, which hides
	/// everything again and keeps only the checked brands.
	/// </summary>
	public void allshow()
	{
		this.isFirstTime = false;
		this.xChk = 0;
		this.yChk = 0;
		for (int i = 0; i < AppController.allBrandsInstantiated.Count; i++)
		{
			this.temporary = (UnityEngine.GameObject)AppController.allBrandsInstantiated[i];
			this.temporary.SetActive(true);
			this.temporary.transform.position = new UnityEngine.Vector3(this.xPositions[this.xChk], this.yPositions[this.yChk], 0f);
			this.xChk++;
			if (this.xChk >= this.xPositions.Length)
			{
				this.yChk++;
				this.xChk = 0;
			}
		}
	}
}
public class sliderbtn : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject application;
	private float startingXaxis;
	private float endingXaxis;
	private bool chk;
	private float forceVariable;
	/// <summary>
	/// Rigidbody2D of the application panel, cached in Start. The application object must carry
	/// this component, because a rightward swipe pushes it with AddForce.
	/// </summary>
	private UnityEngine.Rigidbody2D app;
	private bool chk2;
	private void Awake()
	{
	}
	private void Start()
	{
		this.app = this.application.GetComponent<UnityEngine.Rigidbody2D>();
	}
	private void Update()
	{
		if (AppController.isSimpleDesignComplete && !this.chk2)
		{
			base.gameObject.GetComponent<UnityEngine.Animator>().speed = 0f;
		}
		// Swipes are read only while the application panel is open, the simple design is not
		// complete, and no dialogue is showing.
		if (Utility.isTouched() && AppController.isApp && !AppController.isSimpleDesignComplete && !AppController.isDialogue)
		{
			// A swipe starts only when a touch begins directly on this object's collider. That
			// touch marks sliding as in progress and clears the jewel and rubber modes.
			if (UnityEngine.TouchPhase.Began == Utility.getTouched_Phase2D(0) && this.collider2D == UnityEngine.Physics2D.OverlapPoint(Utility.getPositionVector2()))
			{
				AppController.isslidingComplete = true;
				AppController.isslider = true;
				AppController.isJewel = false;
				AppController.isRubber = false;
				this.chk = true;
				this.startingXaxis = Utility.getPositionVector2().x;
			}
			if (UnityEngine.TouchPhase.Ended == Utility.getTouched_Phase2D(0) && this.chk)
			{
				this.chk = false;
				AppController.isTrendSelected = false;
				this.endingXaxis = Utility.getPositionVector2().x;
				// Only a swipe to the right flings the panel, with a force of 150 times the
				// horizontal distance. For a swipe from x = 1.0 to x = 3.0, the distance is 2.0,
				// so the panel receives a push of 300 along x. A leftward or zero-length swipe
				// applies no force and closes the panel after 0.1 s.
				if (this.endingXaxis > this.startingXaxis)
				{
					this.forceVariable = this.endingXaxis - this.startingXaxis;
					this.app.AddForce(new UnityEngine.Vector2(150f * this.forceVariable, 0f));
					AppController.isslider = false;
					AppController.startColoring = false;
					// The 0.5 s delay gives the pushed panel time to move off before deactivate
					// hides it.
					base.Invoke("deactivate", 0.5f);
				}
				else
				{
					base.Invoke("deactivate", 0.1f);
				}
			}
		}
	}
	/// <summary>
	/// Stores the "firsttime" key the first time this runs and clears the panel flags. It then
	/// hides the panel and moves it back to the origin, so the next time it opens it is centred.
	/// </summary>
	private void deactivate()
	{
		if (!UnityEngine.PlayerPrefs.HasKey("firsttime"))
		{
			UnityEngine.PlayerPrefs.SetInt("firsttime", 0);
		}
		AppController.isApp = false;
		AppController.chkNailPolish = false;
		this.application.SetActive(false);
		this.application.transform.position = new UnityEngine.Vector3(0f, 0f, 0f);
	}
}
public class tutorialChanger : UnityEngine.MonoBehaviour
{
	public UnityEngine.Sprite[] allTutorials;
	private void Start()
	{
	}
	/// <summary>
	/// Runs each time the object is enabled, so the sprite follows the brand selected most
	/// recently. Brand 1 shows sprite 0, brand 2 shows sprite 1, brand 4 shows sprite 2, and every
	/// other value, including 3, shows sprite 3. allTutorials must therefore hold at least four
	/// sprites.
	/// </summary>
	private void OnEnable()
	{
		if (AppController.makeUproomBrandSelected == 1)
		{
			base.gameObject.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.allTutorials[0];
		}
		else if (AppController.makeUproomBrandSelected == 2)
		{
			base.gameObject.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.allTutorials[1];
		}
		else if (AppController.makeUproomBrandSelected == 4)
		{
			base.gameObject.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.allTutorials[2];
		}
		else
		{
			base.gameObject.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.allTutorials[3];
		}
	}
	private void Update()
	{
	}
}
public class tutorialcrpssclicked : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject parent;
	public bool isParented;
	public UnityEngine.GameObject dialogueToActive;
	private void Awake()
	{
	}
	private void Update()
	{
		// When the cross is clicked, a parented dialogue is told to run its CancelingInvoke
		// handler. Otherwise the global dialogue flag is cleared so that other input handlers work
		// again.
		if (Utility.isClicked_2D(this.collider2D))
		{
			if (this.isParented)
			{
				this.dialogueToActive.SendMessage("CancelingInvoke");
			}
			else
			{
				AppController.isDialogue = false;
			}
			// isCrossDone is raised only while the "handHoldingTutorial" key has never been saved.
			if (!UnityEngine.PlayerPrefs.HasKey("handHoldingTutorial"))
			{
				AppController.isCrossDone = true;
			}
			// This hides this object's transform parent, not the object held in the public parent
			// field.
			base.gameObject.transform.parent.gameObject.SetActive(false);
		}
	}
}
public class undobtn : UnityEngine.MonoBehaviour
{
	private int price;
	private int sun;
	private int indexNo;
	private UnityEngine.GameObject temp;
	private UnityEngine.GameObject[] temporarystorage;
	private int[] temporaryintstorage;
	private void Start()
	{
	}
	private void Update()
	{
		// Clicking undo while no dialogue is open and no design is complete removes the accessory
		// added last. allaccessoriesused and allbrandNumberUsed must stay the same length, with
		// one brand number for each accessory, because both lists lose their last entry together.
		if (Utility.isClicked_2D(this.collider2D, true) && !AppController.isDialogue && !AppController.isSimpleDesignComplete && !AppController.isDesignComplete && AppController.allaccessoriesused.Count > 0)
		{
			UnityEngine.Debug.Log(AppController.totaldiamonds);
			// Each storage array is one element shorter than its list, so copying indices 0 to
			// Count - 2 keeps everything except the last entry.
			this.temporarystorage = new UnityEngine.GameObject[AppController.allaccessoriesused.Count - 1];
			this.temporaryintstorage = new int[AppController.allbrandNumberUsed.Count - 1];
			for (int i = 0; i < AppController.allbrandNumberUsed.Count - 1; i++)
			{
				this.temporaryintstorage[i] = (int)AppController.allbrandNumberUsed[i];
			}
			for (int i = 0; i < AppController.allaccessoriesused.Count - 1; i++)
			{
				this.temporarystorage[i] = (UnityEngine.GameObject)AppController.allaccessoriesused[i];
			}
			this.temp = (UnityEngine.GameObject)AppController.allaccessoriesused[AppController.allaccessoriesused.Count - 1];
			// The clone name must begin with its index number, as in "3(Clone)", or
			// Convert.ToInt32 throws. The price rule matches usejewelry, with the same divisor of
			// 10. For index 3, increment 20 and base 50, the price is 2*20+50 = 90, and 90/10 = 9
			// gems are subtracted. The division is integer, so the remainder is dropped. As in
			// usejewelry, tattoos (brand 4) and items outside an event granted none to take back.
			string[] tokens = this.temp.name.Split(new string[]
			{
				"(Clone)"
			}, System.StringSplitOptions.RemoveEmptyEntries);
			this.indexNo = System.Convert.ToInt32(tokens[0]);
			this.price = (this.indexNo - 1) * loadingtime.incrementValues[(int)AppController.allbrandNumberUsed[AppController.allbrandNumberUsed.Count - 1] - 1] + loadingtime.basePriceValues[(int)AppController.allbrandNumberUsed[AppController.allbrandNumberUsed.Count - 1] - 1];
			this.sun = this.price / 10;
			if (AppController.isEventPlaying && (int)AppController.allbrandNumberUsed[AppController.allbrandNumberUsed.Count - 1] != 4)
			{
				AppController.totaldiamonds -= this.sun;
			}
			UnityEngine.Debug.Log(AppController.totaldiamonds);
			// The shared lists are replaced by new ArrayLists built from the copies, which leaves
			// them holding every entry except the one being undone.
			AppController.allbrandNumberUsed = new System.Collections.ArrayList(this.temporaryintstorage.Length);
			AppController.allaccessoriesused = new System.Collections.ArrayList(this.temporarystorage.Length);
			for (int i = 0; i < this.temporarystorage.Length; i++)
			{
				AppController.allaccessoriesused.Add(this.temporarystorage[i]);
			}
			for (int i = 0; i < this.temporaryintstorage.Length; i++)
			{
				AppController.allbrandNumberUsed.Add(this.temporaryintstorage[i]);
			}
			// The removed instance is destroyed only after it has been dropped from the shared
			// list, so the list never keeps a destroyed object.
			UnityEngine.Object.Destroy(this.temp);
		}
	}
}
public class useNailPolish : UnityEngine.MonoBehaviour
{
	private int indexNo;
	public int brandNumber;
	private UnityEngine.Vector3 initPos;
	public UnityEngine.GameObject applic;
	public bool istrends;
	public int price;
	public int sun;
	public UnityEngine.GameObject cam;
	/// <summary>
	/// Works out the item's price from its clone name, as usejewelry does, but divides by 5 rather
	/// than 10. For index 2, increment 10 and base 40, the price is 10 + 40 = 50, which gives 10.
	/// Each new instance also clears the bottle sprite that AppController stores.
	/// </summary>
	private void Awake()
	{
		AppController.nailPolishBottle = null;
		this.cam = UnityEngine.GameObject.Find("Main Camera");
		this.initPos = base.gameObject.transform.position;
		string[] tokens = base.gameObject.name.Split(new string[]
		{
			"(Clone)"
		}, System.StringSplitOptions.RemoveEmptyEntries);
		this.indexNo = System.Convert.ToInt32(tokens[0]);
		this.price = (this.indexNo - 1) * loadingtime.incrementValues[this.brandNumber - 1] + loadingtime.basePriceValues[this.brandNumber - 1];
		this.sun = this.price / 5;
	}
	private void Start()
	{
	}
	private void Update()
	{
		if (Utility.isClicked_2D(this.collider2D) && !AppController.isApp && !AppController.isDialogue)
		{
			// In delete mode a click only records which brand and index are targeted, and opens
			// nothing.
			if (AppController.readyToDel)
			{
				AppController.nailPolishSelected = this.brandNumber;
				AppController.nailPolishIndexNumber = this.indexNo;
			}
			else
			{
				// The selector hint is raised only while the "handHoldingTutorial" key has never
				// been saved.
				if (!UnityEngine.PlayerPrefs.HasKey("handHoldingTutorial"))
				{
					AppController.isNailselectorShown = true;
				}
				AppController.makeUproomBrandSelected = this.brandNumber;
				if (AppController.isSound)
				{
					Utility.SoundPollInitCall();
				}
				// Opening a polish opens the shared application panel, recentres the camera at z =
				// -10 so the panel is in view, and stores this bottle's sprite and its computed
				// value in AppController for later steps to read.
				this.applic = AppController.refrence;
				AppController.isApp = true;
				AppController.nailPolishBottle = base.GetComponent<UnityEngine.SpriteRenderer>().sprite;
				AppController.chkNailPolish = true;
				AppController.isJewel = false;
				if (this.istrends)
				{
					AppController.isTrendSelected = true;
				}
				this.cam.transform.position = new UnityEngine.Vector3(0f, 0f, -10f);
				AppController.isslider = false;
				AppController.startColoring = true;
				AppController.nailPolishSelected = this.brandNumber;
				AppController.nailPolishIndexNumber = this.indexNo;
				AppController.lastNailPolishSuns = this.sun;
				this.applic.SetActive(true);
			}
		}
	}
	private void hello()
	{
		if (this.initPos == base.gameObject.transform.position)
		{
		}
	}
}
public class usejewelry : UnityEngine.MonoBehaviour
{
	public bool jewelchk;
	private UnityEngine.GameObject applic;
	private UnityEngine.Vector3 initPos;
	public UnityEngine.GameObject duplicate;
	public bool Tattoe;
	public int price;
	public int sun;
	public int brandNumber;
	private int indexNo;
	private void Awake()
	{
		this.initPos = base.gameObject.transform.position;
		string[] tokens = base.gameObject.name.Split(new string[]
		{
			"(Clone)"
		}, System.StringSplitOptions.RemoveEmptyEntries);
		this.indexNo = System.Convert.ToInt32(tokens[0]);
		this.price = (this.indexNo - 1) * loadingtime.incrementValues[this.brandNumber - 1] + loadingtime.basePriceValues[this.brandNumber - 1];
		this.sun = this.price / 10;
	}
	private void Start()
	{
	}
	private void Update()
	{
		// Clicks are ignored while the panel is open or a dialogue is showing, so only one
		// accessory can be applied at a time.
		if (Utility.isClicked_2D(this.collider2D) && !AppController.isApp && !AppController.isDialogue)
		{
			if (AppController.readyToDel)
			{
				AppController.nailPolishSelected = this.brandNumber;
				AppController.nailPolishIndexNumber = this.indexNo;
			}
			else
			{
				// GetInt returns 0 when the key is missing, so the selector hint also appears for
				// players who have never saved a tutorial step.
				if (UnityEngine.PlayerPrefs.GetInt("handHoldingTutorial") <= 2)
				{
					AppController.isNailselectorShown = true;
				}
				AppController.makeUproomBrandSelected = this.brandNumber;
				if (AppController.isSound)
				{
					Utility.SoundPollInitCall();
				}
				AppController.nailPolishSelected = this.brandNumber;
				AppController.nailPolishIndexNumber = this.indexNo;
				if (this.jewelchk)
				{
					AppController.isJewel = true;
				}
				this.applic = AppController.refrence;
				// Tattoos never change gems. Other items add their value to the total during an
				// event, and outside an event they are remembered as the player's jewelry choice
				// instead. undobtn subtracts the same value when it removes such an item.
				if (!this.Tattoe)
				{
					if (AppController.isEventPlaying)
					{
						AppController.totaldiamonds += this.sun;
					}
					else
					{
						AppController.playerJewleryBrandNumber = this.brandNumber;
						AppController.playerJewleryIndexNumber = this.indexNo;
					}
				}
				AppController.isApp = true;
				// A copy of the duplicate prefab is placed at the origin. It is recorded together
				// with its brand number so that undobtn can remove exactly this pair later.
				UnityEngine.GameObject temp = UnityEngine.Object.Instantiate(this.duplicate, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
				AppController.allaccessoriesused.Add(temp);
				AppController.allbrandNumberUsed.Add(this.brandNumber);
				this.applic.SetActive(true);
			}
		}
	}
}
public class instantiateSelectedBrandshowroom : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] allBrands;
	/// <summary>
	/// brandSelected counts from 1, so brand 1 creates allBrands[0] at the origin.
	/// </summary>
	private void Awake()
	{
		UnityEngine.Object.Instantiate(this.allBrands[AppController.brandSelected - 1], new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
	}
	private void Start()
	{
	}
	private void Update()
	{
	}
}
public class visitshop : UnityEngine.MonoBehaviour
{
	public int scene;
	public UnityEngine.GameObject loading;
	private void Start()
	{
	}
	private void Update()
	{
		// A click creates the loading object first and then requests the scene with index scene.
		if (Utility.isClicked_2D(this.collider2D))
		{
			UnityEngine.Object.Instantiate(this.loading, new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity);
			UnityEngine.Application.LoadLevel(this.scene);
		}
	}
}
public class ParticleSortingLayer : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Each time the object is enabled, its particles are moved to the "fg" sorting layer with
	/// order 4, so they draw above sprites that have a lower layer or order.
	/// </summary>
	private void OnEnable()
	{
		this.particleSystem.renderer.sortingLayerName = "fg";
		this.particleSystem.renderer.sortingOrder = 4;
	}
}
public class bubbles_activation : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject soap;
	public UnityEngine.GameObject[] soap_bubbles;
	public UnityEngine.GameObject brushpointer;
	private bool chk;
	private int hitCount;
	/// <summary>
	/// Both arrays have a fixed capacity of 30, so soap_bubbles can hold at most 30 entries.
	/// </summary>
	private UnityEngine.SpriteRenderer[] soap_bubbles_render = new UnityEngine.SpriteRenderer[30];
	private UnityEngine.Color[] bubbles_color = new UnityEngine.Color[30];
	private void Awake()
	{
		for (int i = 0; i < this.soap_bubbles.Length; i++)
		{
			this.soap_bubbles_render[i] = this.soap_bubbles[i].GetComponent<UnityEngine.SpriteRenderer>();
			// Each bubble's starting colour is copied here so that later alpha changes build on
			// it.
			this.bubbles_color[i] = new UnityEngine.Color(this.soap_bubbles_render[i].color.r, this.soap_bubbles_render[i].color.g, this.soap_bubbles_render[i].color.b, this.soap_bubbles_render[i].color.a);
		}
	}
	private void Start()
	{
	}
	private void Update()
	{
	}
	/// <summary>
	/// dragging calls this every frame while the soap is held. Each bubble whose bounds overlap the
	/// soap is shown together with its first two children, and all three receive the same colour,
	/// whose alpha rises by 0.01 per frame. hitCount counts overlapping bubble-frames, not distinct
	/// bubbles.
	/// </summary>
	public void MessageReceived()
	{
		for (int i = 0; i < this.soap_bubbles.Length; i++)
		{
			if (this.soap_bubbles[i].collider2D.bounds.Intersects(this.soap.collider2D.bounds))
			{
				this.hitCount++;
				this.soap_bubbles_render[i].enabled = true;
				this.soap_bubbles[i].transform.GetChild(0).gameObject.GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
				this.soap_bubbles[i].transform.GetChild(1).gameObject.GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
				if (this.bubbles_color[i].a <= 1f)
				{
					this.bubbles_color[i].a += 0.01f;
				}
				this.soap_bubbles_render[i].color = this.bubbles_color[i];
				this.soap_bubbles[i].transform.GetChild(0).gameObject.GetComponent<UnityEngine.SpriteRenderer>().color = this.bubbles_color[i];
				this.soap_bubbles[i].transform.GetChild(1).gameObject.GetComponent<UnityEngine.SpriteRenderer>().color = this.bubbles_color[i];
			}
		}
	}
	public void MessageReceived2()
	{
		// The brush pointer appears once, when the total of overlapping bubble-frames reaches 30.
		// For example, three bubbles touched for ten frames reach that total.
		if (this.hitCount >= 30 && !this.chk)
		{
			this.brushpointer.SetActive(true);
			this.chk = true;
		}
	}
}
public class changeNailShape : UnityEngine.MonoBehaviour
{
	private UnityEngine.Sprite originalSprite;
	private UnityEngine.Texture2D originalSpriteTexture;
	private UnityEngine.Texture2D maskedSpriteTexture;
	private UnityEngine.GameObject nail;
	private UnityEngine.Texture2D nailTexture;
	public UnityEngine.Sprite[] allNails;
	public bool isShine;
	private void Awake()
	{
		// Shine overlays are moved to the origin. Every nail then shows the design matching
		// nail_Design_Selected, which counts from 1.
		if (this.isShine)
		{
			base.gameObject.transform.position = new UnityEngine.Vector3(0f, 0f, 0f);
		}
		base.gameObject.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.allNails[AppController.nail_Design_Selected - 1];
	}
	private void Start()
	{
	}
	private void ApplyColorAuto()
	{
		UnityEngine.Color[] maskedPixels = new UnityEngine.Color[this.originalSpriteTexture.width * this.originalSpriteTexture.height];
		UnityEngine.Color[] pixels = this.nailTexture.GetPixels(0, 0, this.originalSpriteTexture.width, this.originalSpriteTexture.height);
		for (int i = 0; i < maskedPixels.Length; i++)
		{
			if (pixels[i].a == 0f)
			{
				maskedPixels[i].a = 0f;
			}
		}
		this.maskedSpriteTexture.SetPixels(0, 0, this.originalSpriteTexture.width, this.originalSpriteTexture.height, maskedPixels);
		this.maskedSpriteTexture.Apply();
	}
	private void CreateDummySprite()
	{
		this.originalSprite = base.GetComponent<UnityEngine.SpriteRenderer>().sprite;
		int width = this.originalSpriteTexture.width;
		int height = this.originalSpriteTexture.height;
		this.maskedSpriteTexture = new UnityEngine.Texture2D(width, height, UnityEngine.TextureFormat.RGBA32, false);
		this.ApplyColorAuto();
		base.GetComponent<UnityEngine.SpriteRenderer>().sprite = UnityEngine.Sprite.Create(this.maskedSpriteTexture, this.originalSprite.rect, new UnityEngine.Vector2(0.5f, 0.5f), 100f);
	}
	private void Update()
	{
		// While isNailChanged is set, every instance applies the new design each frame. The flag
		// is cleared about 0.2 s later, which gives all instances time to see it before it resets.
		if (AppController.isNailChanged)
		{
			base.gameObject.GetComponent<UnityEngine.SpriteRenderer>().sprite = this.allNails[AppController.nail_Design_Selected - 1];
			base.Invoke("disable", 0.2f);
		}
	}
	private void disable()
	{
		AppController.isNailChanged = false;
	}
}
public class creamactivation : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject creamPointer;
	private void Start()
	{
	}
	private void Update()
	{
		// A click hides the pointer and starts the "cream" animation.
		if (Utility.isClicked_2D(this.collider2D))
		{
			this.creamPointer.SetActive(false);
			base.gameObject.GetComponent<UnityEngine.Animator>().SetTrigger("cream");
		}
	}
}
public class dirt_removal : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject brush;
	public UnityEngine.GameObject[] dirt;
	public UnityEngine.GameObject creamPointer;
	public UnityEngine.GameObject brushpointer;
	private bool chk;
	private int hitCount;
	private UnityEngine.SpriteRenderer[] dirt_render = new UnityEngine.SpriteRenderer[5];
	private UnityEngine.Color[] dirt_color = new UnityEngine.Color[5];
	private void Start()
	{
		// Exactly five dirt entries are read, so dirt must hold at least five objects to fill
		// these five-slot arrays.
		for (int i = 0; i < 5; i++)
		{
			this.dirt_render[i] = this.dirt[i].GetComponent<UnityEngine.SpriteRenderer>();
			this.dirt_color[i] = new UnityEngine.Color(this.dirt_render[i].color.r, this.dirt_render[i].color.g, this.dirt_render[i].color.b, this.dirt_render[i].color.a);
		}
	}
	private void Update()
	{
	}
	/// <summary>
	/// Called each frame the brush is dragged. Every dirt sprite the brush overlaps loses 0.01
	/// alpha per frame.
	/// </summary>
	private void MessageReceived()
	{
		for (int i = 0; i < this.dirt.Length; i++)
		{
			if (this.dirt[i].collider2D.bounds.Intersects(this.brush.collider2D.bounds))
			{
				this.hitCount++;
				if (this.dirt_color[i].a >= 0f)
				{
					this.dirt_color[i].a -= 0.01f;
				}
				this.dirt_render[i].color = this.dirt_color[i];
			}
		}
	}
	private void MessageReceived2()
	{
		// The threshold is the number of dirt objects, counted in overlap-frames. With five dirt
		// objects, five frames of contact are enough to show the cream pointer, long before any
		// sprite has faded out. The chk flag makes this happen only once.
		if (this.hitCount >= this.dirt.Length && !this.chk)
		{
			this.creamPointer.SetActive(true);
			this.chk = true;
		}
	}
}
public class dragging : UnityEngine.MonoBehaviour
{
	private bool detected;
	public UnityEngine.Animator wateranimation;
	private bool animatorchk;
	private UnityEngine.Vector2 offset;
	private UnityEngine.Vector3 initialPosition;
	private bool insideBucket;
	public UnityEngine.GameObject listener;
	public bool chk;
	public bool isBrush;
	public bool chk3;
	public bool chk2;
	public UnityEngine.LayerMask layermask;
	public bool isSpa;
	public bool istattoe;
	private float startTime = 1f;
	/// <summary>
	/// This flag is static, so it is shared by every dragging instance. It lets only one object
	/// claim a touch when the touch begins.
	/// </summary>
	private static bool objectDetected = false;
	private void Awake()
	{
		// Objects flagged chk2 use the "dustbin" object as their listener. initialPosition is
		// where an object snaps back to on release.
		if (this.chk2)
		{
			this.listener = UnityEngine.GameObject.Find("dustbin");
		}
		this.initialPosition = base.transform.position;
	}
	private void Start()
	{
		dragging.objectDetected = false;
	}
	private void Update()
	{
		if (Utility.isTouched())
		{
			// A drag starts only when the touch begins on this collider within the given layers.
			if (UnityEngine.TouchPhase.Began == Utility.getTouched_Phase2D(0) && this.collider2D == UnityEngine.Physics2D.OverlapPoint(Utility.getPositionVector2(), this.layermask) && !this.insideBucket && !dragging.objectDetected)
			{
				this.detected = true;
				// The offset keeps the point that was grabbed under the finger. An object at (2,
				// 1) grabbed at (1.5, 0.5) gets an offset of (0.5, 0.5), so moving the touch to
				// (3, 3) places the object at (3.5, 3.5).
				this.offset = new UnityEngine.Vector2(base.transform.position.x - Utility.getPositionVector2().x, base.transform.position.y - Utility.getPositionVector2().y);
				dragging.objectDetected = true;
				if (AppController.isSound && this.isSpa)
				{
					base.audio.Play();
				}
				// Child 0 is hidden while the object is held, except on tattoo objects. For chk2
				// objects it is shown again on release.
				if (!this.istattoe)
				{
					base.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				}
			}
			if (this.detected)
			{
				if (this.isBrush && !this.animatorchk)
				{
					this.wateranimation.SetTrigger("startwater");
					this.animatorchk = true;
				}
				base.transform.position = new UnityEngine.Vector3(Utility.getPositionVector2().x + this.offset.x, Utility.getPositionVector2().y + this.offset.y, base.transform.position.z);
				if (this.chk)
				{
					this.listener.SetActive(true);
				}
				if (this.chk2)
				{
					AppController.nailPolish = base.gameObject;
				}
				// The listener receives MessageReceived on every frame of the drag. This is what
				// drives the per-frame fading in dirt_removal and bubbles_activation. Any listener
				// therefore needs to implement that method.
				this.listener.SendMessage("MessageReceived", null);
			}
			dragging.objectDetected = false;
		}
		if (UnityEngine.TouchPhase.Ended == Utility.getTouched_Phase2D(0))
		{
			this.detected = false;
			if (this.isSpa)
			{
				base.audio.Stop();
			}
			if (this.isBrush && this.animatorchk)
			{
				this.wateranimation.SetTrigger("stopwater");
				this.animatorchk = false;
			}
			if (this.chk)
			{
				this.listener.SetActive(false);
			}
			if (this.chk2)
			{
				AppController.nailPolish = null;
				if (!this.istattoe)
				{
					base.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				}
			}
			// On release, chk3 objects ask the listener to check its completion threshold through
			// MessageReceived2.
			if (this.chk3)
			{
				this.listener.SendMessage("MessageReceived2", null);
			}
			dragging.objectDetected = false;
			// A released object returns to where it started, unless an application panel opened
			// during the drag, in which case it stays where it was dropped.
			if (!AppController.isApp)
			{
				base.transform.position = this.initialPosition;
			}
		}
	}
}
