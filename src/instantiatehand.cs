/*
 * Holds an inspector-set array of hand prefabs. Its methods are empty.
 */
using UnityEngine;

public class instantiatehand : MonoBehaviour {
	public GameObject[] hands; 
	void Awake () {
	}
	
	void Start () {
		
	}

	void Update () {
		
	}
}
