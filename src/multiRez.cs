using UnityEngine;

public class multiRez : MonoBehaviour 
{

	void Awake () 
	{
		// -1 is SleepTimeout.NeverSleep, which keeps the screen on.
		Screen.sleepTimeout = -1;
	}
	
	// Use this for initialization
	void Start () {

		// 16:9 is fixed, so layouts keep their proportions on any screen.
		Camera.main.aspect = 1.7777778f;
		
	}	
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
