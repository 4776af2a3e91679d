/*
 * Builds the nail polish shelf for the brand in AppController.brandSelected. Awake picks that
 * brand's prefab array, spawns enough twelve-slot cabinet sets side by side and publishes the
 * camera's pan limit. Start then loads the saved purchase record and fills the slots with bottle
 * prefabs. The field j carries the current cabinet index from Awake, where it is reset to 0, into
 * the brand layout method that Start calls. Each cabinet prefab needs at least twelve children,
 * which serve as slot positions.
 */
using UnityEngine;

public class instantiate_nailpolishbottle : MonoBehaviour {
	
	GameObject [] MainCabinets;
	public GameObject [] bevlon;
	public GameObject [] jessie;
	public GameObject [] sendy;
	public GameObject [] soreal;
	public GameObject [] vibrant;
	public GameObject [] popi;
	public GameObject [] nior;
	public GameObject [] cutenails;
	public GameObject [] neon;
	public GameObject [] trends;
	public GameObject [] superflow;
	

	public GameObject cabinets;

	Vector3 position;
	int numberOfSets;
	int j;
	int noOfCabinets;

	void Awake()
	{
		
		// Brand numbers 3 and 5 to 14 each map to one prefab array and one save key. For any other
		// value noOfCabinets stays 0, so no cabinets are spawned and Start places nothing.
		if (AppController.brandSelected == 3 ) {
			noOfCabinets=jessie.Length;
			// This array is sized to the brand's bottles, but Start replaces it with the array
			// saved under Brand_Name.
			AppController.Record_nailPolish= new int [jessie.Length];
			AppController.Brand_Name="jessie";
		} 
		if (AppController.brandSelected == 5) {
			noOfCabinets=sendy.Length;
			AppController.Record_nailPolish= new int [sendy.Length];
			AppController.Brand_Name="sendy";
		} 
		if (AppController.brandSelected == 6 ) {
			noOfCabinets=soreal.Length;
			AppController.Record_nailPolish= new int [soreal.Length];
			AppController.Brand_Name="soreal";
		} 
		if (AppController.brandSelected == 7 ) {
			noOfCabinets=vibrant.Length;
			AppController.Record_nailPolish= new int[vibrant.Length];
			AppController.Brand_Name="vibrant";
		} 
		if (AppController.brandSelected == 8 ) {
			noOfCabinets=popi.Length;
			AppController.Record_nailPolish= new int [popi.Length];
			AppController.Brand_Name="popi";
		}
		if (AppController.brandSelected == 9) {
			noOfCabinets=nior.Length;
			AppController.Record_nailPolish= new int[nior.Length];
			AppController.Brand_Name="nior";
		} 
		if (AppController.brandSelected == 10 ) {
			noOfCabinets=cutenails.Length;
			AppController.Record_nailPolish= new int[cutenails.Length];
			AppController.Brand_Name="cutenails";
		}
		if (AppController.brandSelected == 11 ) {
			noOfCabinets=neon.Length;
			AppController.Record_nailPolish= new int[neon.Length];
			AppController.Brand_Name="neon";
		}
		if (AppController.brandSelected == 12 ) {
			noOfCabinets=bevlon.Length;
			AppController.Record_nailPolish= new int[bevlon.Length];
			AppController.Brand_Name="bevlon";
		}
		if (AppController.brandSelected == 13) {
			noOfCabinets=trends.Length;
			AppController.Record_nailPolish= new int[trends.Length];
			AppController.Brand_Name="trends";
		}
		if (AppController.brandSelected == 14) {
			noOfCabinets=superflow.Length;
			AppController.Record_nailPolish= new int[superflow.Length];
			AppController.Brand_Name="superflow";
		}
		
		
		// Rounds up to whole sets of twelve. For example, 30 bottles gives 30 / 12 = 2 with 6 left
		// over, so 3 sets.
		numberOfSets = noOfCabinets / 12;
		if(noOfCabinets % 12 != 0)
		{
			numberOfSets++;
		}
		// Sets sit 12.8 units apart starting at x = 0, so the last one is at (sets − 1) × 12.8.
		// For 3 sets that is 25.6, the right pan limit read by the camera.
		AppController.Max_POS = (numberOfSets * 12.8f)-12.8f;

		MainCabinets=new GameObject[numberOfSets];
		

		for(j=0;j<numberOfSets;j++)
		{	
			
			MainCabinets[j] = Instantiate(cabinets ,new Vector3(j*12.8f,0,0),Quaternion.identity) as GameObject;
		}
		
		j = 0;
	}

	void Start () {
		// Loading here, before any bottle is spawned, lets each bottle's purchaseProcess Start
		// read its own entry. loadingtime seeds these arrays with 78 zeros, so a bottle number
		// parsed from a prefab name must be 78 or less.
		AppController.Record_nailPolish = PlayerPrefsX.GetIntArray (AppController.Brand_Name);

		if (AppController.brandSelected == 3) {
			Jessie ();
		} else  if (AppController.brandSelected == 5) {
			Sendy ();
		} else  if (AppController.brandSelected == 6) {
			Soreal ();
		} else if (AppController.brandSelected == 7) {
			Vibrant ();
		} else  if (AppController.brandSelected == 8) {
			Popi ();
		} else  if (AppController.brandSelected == 9) {
			Nior ();
		} else  if (AppController.brandSelected == 10) {
			Cutenails();
		} else if (AppController.brandSelected == 11) {
			Neon ();
		} else  if (AppController.brandSelected == 12) {
			Bevlon ();
		} else  if (AppController.brandSelected == 13) {
			Trends ();
		} else  if (AppController.brandSelected == 14) {
			Superflow ();

		}
	}
	void Update () {
			
	}

	/// <summary>
	/// Places each prefab at slot k of cabinet j, reading the prefab's name as its 1-based bottle
	/// number. The slot only advances when that bottle is unpurchased (record 0), so a purchased
	/// bottle shares its slot with the next one, and purchaseProcess hides the purchased one. For
	/// example, with bottle 3 bought, bottles 3 and 4 both go to slot 2 and bottle 5 goes to slot
	/// 3. After twelve filled slots, k resets and j moves to the next cabinet, so trailing cabinets
	/// stay empty when bottles were bought.
	/// </summary>
	void Bevlon()
	{
		int k=0;
		for (int i=0;i<bevlon.Length;i++) {
			// k stays below 12 here because it wraps to 0 as soon as it reaches 12.
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(bevlon[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(bevlon[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	/// <summary>
	/// Jessie, Sendy, Soreal, Vibrant, Popi, Nior, Cutenails, Neon, Trends and Superflow repeat the
	/// Bevlon layout over their own prefab arrays, each starting from the j that Awake left at 0.
	/// </summary>
	void Jessie()
	{
		int k=0;
		for (int i=0;i<jessie.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(jessie[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(jessie[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Sendy()
	{
		int k=0;
		for (int i=0;i<sendy.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(sendy[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(sendy[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Soreal()
	{
		int k=0;
		for (int i=0;i<soreal.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(soreal[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(soreal[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Vibrant()
	{
		

		int k=0;
		for (int i=0;i<vibrant.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(vibrant[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(vibrant[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Popi()
	{
		int k=0;
		for (int i=0;i<popi.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(popi[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(popi[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Nior()
	{
		int k=0;
		for (int i=0;i<nior.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(nior[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(nior[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Cutenails()
	{
		int k=0;
		for (int i=0;i<cutenails.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(cutenails[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(cutenails[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Neon()
	{
		int k=0;
		for (int i=0;i<neon.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(neon[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(neon[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Trends()
	{
		int k=0;
		for (int i=0;i<trends.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(trends[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(trends[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	void Superflow()
	{
		int k=0;
		for (int i=0;i<superflow.Length;i++) {
			position=MainCabinets[j].transform.GetChild(k).gameObject.transform.position;
			Instantiate(superflow[i],position,Quaternion.identity);
			if(AppController.Record_nailPolish[System.Convert.ToInt32(superflow[i].name)-1]==0)
			{
				k++;
			}
			if(k>=12){
				j++;
				k=0;
			}
		}
	}
	
}
