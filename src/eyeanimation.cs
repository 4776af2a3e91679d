using UnityEngine;

public class eyeanimation : MonoBehaviour {
	int eyeNumb;
	public Sprite[] alleyes;
	// Use this for initialization
	void Start () {
		// Picks a random eye sprite every 2 seconds, starting after 3.
		InvokeRepeating ("Anim", 3f,2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Anim(){
		eyeNumb=	Random.Range (0, alleyes.Length);
		gameObject.GetComponent<SpriteRenderer>().sprite=alleyes[eyeNumb];
	}
}
