/*
 * In Awake loads the five Resources sprites named in AppController.colorsSelected into the five
 * child renderers.
 */
using UnityEngine;

public class changecolor : MonoBehaviour {

	public SpriteRenderer[] childrender;

	// Use this for initialization
	void Awake () {

		for (int i = 0; i < 5; i++) {

				childrender [i].sprite = Resources.Load<Sprite> (AppController.colorsSelected [i]);
				}
	}
	
	void Start () {
	
	}
	void Update () {
	
	}
}
