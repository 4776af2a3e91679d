using System;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's first level, the splash screen: the scene's camera and
/// splash object, six simulated seconds of the player loop, then what the game asked for and saved.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		bool earlierRun = PlayerPrefs.HasKey ("ArrayInit");
		GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0f, 0f, -10f);

		GameObject splash = new GameObject ("Splash");
		splash.SetActive (false);
		splash.AddComponent<loadingtime> ();
		splash.AddComponent<multiRez> ();
		splash.SetActive (true);

		Engine.Run (6f);
		PlayerPrefs.Save ();

		Console.WriteLine ("Saves in " + Engine.DataRoot + (earlierRun ? " (kept from an earlier run)" : " (first run)"));
		Console.WriteLine ("Level asked for: " + Engine.RequestedLevel);
		Console.WriteLine ("Coins: " + PlayerPrefs.GetInt ("totalCoins"));
		Console.WriteLine ("Cabinets: " + PlayerPrefs.GetInt ("cabinetspurchased"));
		Console.WriteLine ("Events won: " + PlayerPrefs.GetInt ("eventswon"));
	}
}
