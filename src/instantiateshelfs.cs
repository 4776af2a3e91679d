/*
 * Lays out a shop for the kind chosen in brandSelected: 1 is nail accessories, 2 is jewellery and
 * 4 is tattoos. Awake spawns one shelf per 12 items, placed 12.8 units apart, and sets Max_POS to
 * the x of the last shelf. Start loads the saved per-item array from PlayerPrefsX under the
 * Brand_Name that Awake set. It then places every item prefab into a 4 by 3 grid on each shelf,
 * using xpos and ypos.
 */
using UnityEngine;

public class instantiateshelfs : MonoBehaviour {
	public GameObject shelf;
	public GameObject[] nailAccessiories;
	public GameObject[] jewlery;
	public GameObject[] tattoes;
	
	private int no_Of_Cabinets;
	private int no_Of_Shelfs;
	
	public float[] xpos;
	public float[] ypos;
	
	void Awake() {
		if (AppController.brandSelected ==1) {
						no_Of_Cabinets = nailAccessiories.Length;	
						AppController.Record_nailPolish = new int[nailAccessiories.Length];
						AppController.Brand_Name = "nailAccessiories";
				} else if (AppController.brandSelected == 2) {
						no_Of_Cabinets = jewlery.Length;
						AppController.Record_nailPolish = new int[jewlery.Length];
						AppController.Brand_Name = "jewlery";
				}
				else if (AppController.brandSelected == 4) {
						no_Of_Cabinets = tattoes.Length;	
						AppController.Record_nailPolish = new int[tattoes.Length];
						AppController.Brand_Name = "tattoes";
				}
		// This is ceiling division. With 26 items, 26/12 = 2 plus one for the remainder makes 3
		// shelves, and Max_POS = 3*12.8 - 12.8 = 25.6. Any other brandSelected leaves 0 shelves
		// and Max_POS at -12.8.
		no_Of_Shelfs = no_Of_Cabinets/12;
		if(no_Of_Cabinets % 12 != 0)
		{
			no_Of_Shelfs++;
		}
		
		for(int lp=0; lp<no_Of_Shelfs; lp++)
		{
			Instantiate(shelf, new Vector3(lp*12.8f,-0.47f, 0), Quaternion.identity);
		}
		AppController.Max_POS = no_Of_Shelfs * 12.8f-12.8f;
	}
	
	// Use this for initialization
	void Start () {
		// The loaded array replaces the one sized in Awake.
		AppController.Record_nailPolish = PlayerPrefsX.GetIntArray(AppController.Brand_Name);
		if (AppController.brandSelected ==1) {
						allNailAccessories ();
				} else if (AppController.brandSelected == 2) {
						allJewlery ();
				}
				else if (AppController.brandSelected == 4) {
						allTattoes ();
				}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void allNailAccessories() {
		int count = 0;
		int ii = 0;
		int jj = 0;
		
		for (int i= 0; i<nailAccessiories.Length; i++) {
			Instantiate (nailAccessiories [i], new Vector3 (xpos[jj], ypos[ii], 0), Quaternion.identity);
			// The prefab name must be a 1-based number that indexes the saved array. The column
			// advances only when that entry is 0. Otherwise the next item lands on the same spot.
			if(AppController.Record_nailPolish [System.Convert.ToInt32(nailAccessiories[i].name)-1] == 0) {
				jj++;
			}
			if(jj == 4) {
				ii++;
				jj = 0;
					}
			// After 3 rows of 4, the four column x values move one shelf width right. xpos is
			// changed in place.
			if(ii == 3) {
				ii = 0;
				jj = 0;
				count ++;
				xpos[0] = xpos[0] + 12.8f;
				xpos[1] = xpos[1] + 12.8f;
				xpos[2] = xpos[2] + 12.8f;
				xpos[3] =xpos[3] + 12.8f;
			}
		}
	}
	void allJewlery() {
		int count = 0;
		int ii = 0;
		int jj = 0;
		
		for (int i= 0; i<jewlery.Length; i++) {
			// Jewellery sits 0.2 units higher and is scaled to 0.8.
			GameObject temp= Instantiate (jewlery [i], new Vector3 (xpos[jj], ypos[ii]+0.2f, 0), Quaternion.identity)as GameObject;
			temp.transform.localScale= new Vector3(0.8f,0.8f, 1);
			if(AppController.Record_nailPolish [System.Convert.ToInt32(jewlery[i].name)-1] == 0) {
				jj++;
			}
			if(jj == 4) {
				ii++;
				jj = 0;
					}
			if(ii == 3) {
				ii = 0;
				jj = 0;
				count ++;
				xpos[0] = xpos[0] + 12.8f;
				xpos[1] = xpos[1] + 12.8f;
				xpos[2] = xpos[2] + 12.8f;
				xpos[3] =xpos[3] + 12.8f;
			}
		}
	}
	
	void allTattoes() {
		int count = 0;
		int ii = 0;
		int jj = 0;
		
		for (int i= 0; i<tattoes.Length; i++) {
			Instantiate (tattoes [i], new Vector3 (xpos[jj], ypos[ii], 0), Quaternion.identity);
			if(AppController.Record_nailPolish [System.Convert.ToInt32(tattoes[i].name)-1] == 0) {
				jj++;
			}
			if(jj == 4) {
				ii++;
				jj = 0;
					}
			if(ii == 3) {
				ii = 0;
				jj = 0;
				count ++;
				xpos[0] = xpos[0] + 12.8f;
				xpos[1] = xpos[1] + 12.8f;
				xpos[2] = xpos[2] + 12.8f;
				xpos[3] =xpos[3] + 12.8f;
			}
		}
	}
}
