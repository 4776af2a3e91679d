using UnityEngine;

public class objectdestroyer : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	void Fun ()
	{
		// This has no caller in this file. It can be reached by name, for example through an
		// animation event or SendMessage.
		Destroy (gameObject);
	}
		
}
