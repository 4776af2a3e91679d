using UnityEngine;

public class animationtrigger : MonoBehaviour {
public GameObject obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		}
	/// <summary>
	/// Called by name, for example from animation events.
	/// </summary>
	void activation(){
		obj.SetActive (true);
	}
	void othersctivation(){
		obj.GetComponent<Animator>().SetTrigger("popStart");
			}
}
