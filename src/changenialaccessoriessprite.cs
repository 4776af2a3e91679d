using UnityEngine;

public class changenialaccessoriessprite : MonoBehaviour {

	int indexNo;

	public string path;
	
	// Use this for initialization
	void Awake () {
         // The object name must be a number, with or without the "(Clone)" suffix, such as
         // "12(Clone)"; any other name makes ToInt32 throw.
         string[] arrSplit = gameObject.name.Split(new string[] { "(Clone)" }, System.StringSplitOptions.RemoveEmptyEntries);

		 indexNo = System.Convert.ToInt32(arrSplit[0]);
		// The sprite is loaded from Resources at path plus the number, e.g. path "acc/" and index
		// 12 give "acc/12".
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path+indexNo);
	}	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
