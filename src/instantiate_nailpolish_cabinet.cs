/*
 * Builds the cabinet shelves when the scene loads. Awake clears the shared AppController purchase
 * and instance lists, spawns one cabinet prefab per purchased cabinet in a row, then reads each
 * brand's saved ownership array and spawns a resource prefab for every owned item on a grid of
 * shelf slots. The grid is filled row by row from xpositions and ypositions and overflows into the
 * next cabinet by shifting the columns. PurchasedData and Instantiated_Data record each owned
 * index and each spawned object in brand-specific lists, keyed by the brand's position in
 * brand_Names, so that order must match their switch cases.
 */
using UnityEngine;

public class instantiate_nailpolish_cabinet : MonoBehaviour
{

	public GameObject[] jessie, sendy, soreal, vibrant, popi, nior, cutenails, neon, bevlon, trends, superflow;
	/// <summary>
	/// Resource path prefixes, one per brand in brand_Names order; the 1-based item number is
	/// appended to form the load path.
	/// </summary>
	public string[] paths;
	public GameObject hand;
	public GameObject[] nailAccessories, tattoes, jewels;
	public string[] jewleryBrands;
	private GameObject[] brands;


	public string[] brand_Names;
	/// <summary>
	/// Column x values and row y values of one cabinet's slots; xpositions is changed in place as
	/// the layout moves on to later cabinets.
	/// </summary>
	public float[] xpositions;
	public float[] ypositions;
	/// <summary>
	/// xChk and yChk are the next free column and row; cabinetsCount is the index of the cabinet
	/// being filled, starting at 0.
	/// </summary>
	private int xChk, yChk, cabinetsCount;
	public GameObject cabinets;
	public Vector3 cabinetPosition;
	private Vector3 cabinetPos2;
	private GameObject tryMy;
	void Awake ()
	{

		// These lists are static on AppController and so keep entries across scene loads; clearing
		// them first limits them to what this load spawns.
		AppController.allBrandsInstantiated.Clear();
		AppController.allaccessoriesused.Clear ();
		AppController.allbrandNumberUsed.Clear ();
		 AppController.nailAccessoriesInstantiated.Clear ();
		AppController.jewleryInstantiated.Clear ();
		AppController.jessieInstantiated.Clear ();
		 AppController.tattoesInstantiated.Clear ();
		 AppController.sendyInstantiated.Clear ();
		 AppController.sorealInstantiated.Clear ();
		 AppController.vibrantInstantiated.Clear ();
		 AppController.popiInstantiated.Clear ();
		 AppController.neonInstantiated.Clear ();
		 AppController.niorInstantiated.Clear ();
		 AppController.cuteNailsInstantiated.Clear ();
		 AppController.bevlonInstantiated.Clear ();
		 AppController.trendsInstantiated.Clear ();
		 AppController.superFlowInstantiated.Clear ();
		 AppController.purchasedBrands.Clear ();
		 AppController.jewleryPurchasedBrands.Clear ();
		 AppController.purchasedNailAccessories.Clear ();
		 AppController.purchasedJewlery.Clear ();
		 AppController.purchasedJessie.Clear ();
		 AppController.purchasedTattoes.Clear ();
		 AppController.purchasedSendy.Clear ();
		 AppController.purchasedSoreal.Clear ();
		 AppController.purchasedVibrant.Clear ();
		 AppController.purchasedPopi.Clear ();
		 AppController.purchasedNior.Clear ();
		 AppController.purchasedCutenails.Clear ();
		 AppController.purchasedNeon.Clear ();
		 AppController.purchasedBevlon.Clear ();
		 AppController.purchasedTrends.Clear ();
		 AppController.purchasedSuperflow.Clear ();
		// Example with cabinetPosition.x = 2 and three cabinets: the first goes at 2, the second
		// at 7.85 and x becomes 7.8, then the third goes at 13.65 with its first child turned on.
		for (int i = 1; i <= AppController.all_Cabinets_Purchased; i++) {
			GameObject c;
			if (i == 1) {
				c = Instantiate (cabinets, new Vector3 (cabinetPosition.x * i, cabinetPosition.y, 0), Quaternion.identity) as GameObject;
                cabinetPosition.x = cabinetPosition.x * i;
                
			} else {
                
				c = Instantiate (cabinets, new Vector3 (cabinetPosition.x + 5.85f, cabinetPosition.y, 0), Quaternion.identity) as GameObject;
				if (i == AppController.all_Cabinets_Purchased) {
					// Only the last cabinet, and only when there is more than one, gets child 0
					// turned on.
					c.transform.GetChild (0).gameObject.SetActive (true);
				}
				cabinetPosition.x = cabinetPosition.x + 5.8f;
			}

		}
		
		for (int j = 0; j < brand_Names.Length; j++) {
			bool chk = false;
			
			// An entry above 0 marks item i of brand j as owned.
			AppController.Record_nailPolish = PlayerPrefsX.GetIntArray (brand_Names [j]);
			brand_chk (j);
			for (int i = 0; i < AppController.Record_nailPolish.Length; i++) {
				if (AppController.Record_nailPolish [i] > 0) {
					if (chk == false) {
						chk = true;
						// Brand 2 and brands above 3 go to purchasedBrands, brands 0 and 1 go to
						// jewleryPurchasedBrands, and brand 3 goes to neither. chk adds each brand
						// once, however many items it owns.
						if (j > 3 || j == 2)
							AppController.purchasedBrands.Add (j);
						else if (j != 3)
							AppController.jewleryPurchasedBrands.Add (j);
					}
					PurchasedData (j, i);
					// When the rows run out, the layout moves to the next cabinet by shifting
					// every column 5.8 and starting again at row 0. If no cabinet is left it logs
					// and leaves the item off the shelves.
					if (yChk >= ypositions.Length) {
						cabinetsCount++;
						if (cabinetsCount >= AppController.all_Cabinets_Purchased) {
							Debug.Log ("you don't have enough space in cabinet please buy another cabinet from store");
							continue;
						} else {
							for (int k = 0; k < xpositions.Length; k++)
								xpositions [k] += 5.8f;
							
							
							yChk = 0;
						}
					}
					
					Vector3 vect = new Vector3 (xpositions [xChk], ypositions [yChk], 0);
					// Resource names are 1-based: item index 0 loads paths[j] followed by 1.
					int count = i + 1;
					tryMy = Instantiate (Resources.Load (paths [j] + count), vect, transform.rotation) as GameObject;
					tryMy.transform.localScale = new Vector3 (0.8f, 0.8f, 1);
					Instantiated_Data (tryMy, j);
					// Example with three columns: items fill columns 0, 1 and 2, then xChk wraps
					// to 0 and yChk moves to the next row.
					xChk++;
					if (xChk >= xpositions.Length) {
						yChk++;
							
						xChk = 0;
					}
					
						
					
				}
				
			}
			chk = false;
			
					
		}
		
        
		
				
	}
	// Use this for initialization
	void Start ()
	{
		if(AppController.isFirstTime)
		{
			hand.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	/// <summary>
	/// Copies element by element, so brands must already be allocated at least as long as
	/// selectedBrand.
	/// </summary>
	void moveIn (GameObject[] selectedBrand)
	{
		for (int i = 0; i < selectedBrand.Length; i++)
						brands [i] = selectedBrand [i];
	}
	/// <summary>
	/// Uses a different index order from brand_chk: 0 is tattoes, 1 is nailAccessories and 3 is
	/// jewels; any other value leaves brands as it was.
	/// </summary>
	void jewlerychk (int m)
	
	{
		switch (m) {
		
		case 0:
			brands = new GameObject[tattoes.Length];
			moveIn (tattoes);
			break;
		case 1:
			brands = new GameObject[nailAccessories.Length];
			moveIn (nailAccessories);
			break;
		case 3:
			brands = new GameObject[jewels.Length];
			
			moveIn (jewels);
			break;
			
			
		}
	}
	/// <summary>
	/// Replaces brands with a copy of brand k's prefab array; values outside 0 to 13 leave brands
	/// as it was.
	/// </summary>
	void brand_chk (int k)
	{
		switch (k) {
		case 0:
			brands = new GameObject[nailAccessories.Length];
			
			moveIn (nailAccessories);
			break;
			
		case 1:
			
			brands = new GameObject[jewels.Length];
			moveIn (jewels);
			break;
		case 3:
			brands = new GameObject[tattoes.Length];
			moveIn (tattoes);
			break;
		case 2:
			brands = new GameObject[jessie.Length];
			moveIn (jessie);
			break;
		case 4:
			brands = new GameObject[sendy.Length];
			moveIn (sendy);
			break;
		
		case 5:
			brands = new GameObject[soreal.Length];
			moveIn (soreal);
			break;
		case 6:
			brands = new GameObject[vibrant.Length];
			moveIn (vibrant);
			break;
		
		case 7:
			brands = new GameObject[popi.Length];
			
			moveIn (popi);
			break;
		
		case 8:
			brands = new GameObject[nior.Length];
			moveIn (nior);
			break;
		case 9:
			brands = new GameObject[cutenails.Length];
			moveIn (cutenails);
			break;
		case 10:
			brands = new GameObject[neon.Length];
			moveIn (neon);
			break;
		
		case 11:
			brands = new GameObject[bevlon.Length];
			
			moveIn (bevlon);
			break;
	
		case 12:
			brands = new GameObject[trends.Length];
			moveIn (trends);
			break;
		case 13:
			brands = new GameObject[superflow.Length];
			moveIn (superflow);
			break;
		
			
		}
		
	}
	/// <summary>
	/// i is the brand number and j the item index; the index is recorded rather than the object,
	/// and brand numbers outside 0 to 13 are ignored.
	/// </summary>
	void PurchasedData (int i, int j)
	{
		
		switch (i) {
		case 0:
			AppController.purchasedNailAccessories.Add (j);
			break;
		case 1:
			AppController.purchasedJewlery.Add (j);
			break;
		case 2:
			AppController.purchasedJessie.Add (j);
			break;
		case 3:
			AppController.purchasedTattoes.Add (j);
			break;
		case 4:
			AppController.purchasedSendy.Add (j);
			break;
		case 5:
			AppController.purchasedSoreal.Add (j);
			break;
		case 6:
			AppController.purchasedVibrant.Add (j);
			break;
		case 7:
			AppController.purchasedPopi.Add (j);
			break;
		case 8:
			AppController.purchasedNior.Add (j);
			break;
		case 9:
			AppController.purchasedCutenails.Add (j);
			break;
		case 10:
			AppController.purchasedNeon.Add (j);
			break;
		case 11:
			AppController.purchasedBevlon.Add (j);
			break;
		case 12:
			AppController.purchasedTrends.Add (j);
			break;
		case 13:
			AppController.purchasedSuperflow.Add (j);
			break;
			}
	}
	/// <summary>
	/// Every object goes into allBrandsInstantiated, but a brand-specific list is added to only for
	/// brand numbers 0 to 13.
	/// </summary>
	void Instantiated_Data (GameObject lastObj, int brandNumber)
	{
		AppController.allBrandsInstantiated.Add (lastObj);
		switch (brandNumber) {
		case 0:
			AppController.nailAccessoriesInstantiated.Add (lastObj);
			break;
		case 1:
			AppController.jewleryInstantiated.Add (lastObj);
		
			break;
		case 2:
			AppController.jessieInstantiated.Add (lastObj);
			break;
		case 3:
			AppController.tattoesInstantiated.Add (lastObj);
			break;
		case 4:
			AppController.sendyInstantiated.Add (lastObj);
		
			break;
		
		case 5:
			AppController.sorealInstantiated.Add (lastObj);
			break;
		case 6:
			AppController.vibrantInstantiated.Add (lastObj);
			break;

		case 7:
			AppController.popiInstantiated.Add (lastObj);
		
			break;

		case 8:
			AppController.niorInstantiated.Add (lastObj);
			break;
		case 9:
			AppController.cuteNailsInstantiated.Add (lastObj);
			break;
		case 10:
			AppController.neonInstantiated.Add (lastObj);
			break;

		case 11:
			AppController.bevlonInstantiated.Add (lastObj);
		
			break;

		case 12:
			AppController.trendsInstantiated.Add (lastObj);
			break;
		case 13:
			AppController.superFlowInstantiated.Add (lastObj);
			break;

		}
	}
}
