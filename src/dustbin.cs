/*
 * When MessageReceived is called and this bin's collider bounds overlap those of
 * AppController.nailPolish, the dragged item is destroyed and deactivated. Its entry is then
 * cleared in the saved PlayerPrefsX int array for the category given by nailPolishSelected. Each
 * of the fourteen categories has its own key. The array is loaded, the slot at
 * nailPolishIndexNumber minus one is set to 0, and the array is written back. PlayerPrefs is saved
 * whether or not anything overlapped.
 */
using UnityEngine;

public class dustbin : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// The saved arrays are touched only when the bounds intersect. A nailPolishSelected outside 1
	/// to 14 still destroys the item but changes no saved array.
	/// </summary>
	public void MessageReceived()
	{
		if (collider2D.bounds.Intersects (AppController.nailPolish.collider2D.bounds)) {
			
			// Unity's Destroy takes effect at the end of the frame, so the object can still be
			// deactivated on the next line.
			Destroy (AppController.nailPolish);
			AppController.nailPolish.SetActive(false);
			if(AppController.nailPolishSelected == 1)
			{

				// Record_nailPolish is reassigned to the array read from PlayerPrefsX, so
				// afterwards the shared field holds this category's list. nailPolishIndexNumber
				// counts from 1, so an index of 3 clears element 2.
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("nailAccessiories") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("nailAccessiories",AppController.Record_nailPolish);
				// Logs the cleared slot, which reads 0 after the write.
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 2)
			{
				// Categories 2 to 14 repeat the same load, clear and store steps, differing only
				// in the key.
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("jewlery") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("jewlery",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 3)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("jessie") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("jessie",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 4)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("tattoes") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("tattoes",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 5)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("sendy") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("sendy",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 6)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("soreal") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("soreal",AppController.Record_nailPolish);
				// Category 6 logs every element, and then the index of each element still set to
				// 1. For example, a stored array of 1, 0, 1 logs those three values, then indices
				// 0 and 2.
				for(int i =0;i<AppController.Record_nailPolish.Length;i++)
				{

					Debug.Log( AppController.Record_nailPolish[i] );
					if(AppController.Record_nailPolish[i] == 1)
					{
						Debug.Log(i);
					}
				}
			}else if(AppController.nailPolishSelected == 7)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("vibrant") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("vibrant",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 8)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("popi") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("popi",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 9)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("nior") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("nior",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 10)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("cutenails") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("cutenails",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 11)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("neon") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("neon",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 12)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("bevlon") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("bevlon",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 13)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("trends") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("trends",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}else if(AppController.nailPolishSelected == 14)
			{
				AppController.Record_nailPolish = PlayerPrefsX.GetIntArray("superflow") ;
				AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] = 0;
				PlayerPrefsX.SetIntArray("superflow",AppController.Record_nailPolish);
				Debug.Log( AppController.Record_nailPolish[AppController.nailPolishIndexNumber -1] );
			}
			
			

		}
		// Because this save sits outside the overlap check, PlayerPrefs is flushed on every call,
		// including calls that removed nothing.
		PlayerPrefs.Save ();
	}
}
