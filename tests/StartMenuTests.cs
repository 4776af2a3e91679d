using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Section A: start, menu, sound, leaving, Google Play, friends.</summary>
public class StartMenuTests : Scene
{
	GameObject Splash ()
	{
		GameObject splash = new GameObject ("Splash");
		splash.SetActive (false);
		splash.AddComponent<loadingtime> ();
		splash.AddComponent<multiRez> ();
		splash.SetActive (true);
		return splash;
	}

	[Fact]
	public void J1_FirstLaunchSavesDefaultsAndLoadsLevelOneAfterFiveSeconds ()
	{
		Splash ();
		Assert.Equal (3000, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (2, PlayerPrefs.GetInt ("cabinetspurchased"));
		Assert.Equal (0, PlayerPrefs.GetInt ("eventswon"));
		Assert.Equal (78, PlayerPrefsX.GetIntArray ("superflow").Length);
		Assert.Equal (90, PlayerPrefsX.GetIntArray ("events").Length);
		Assert.Equal (3000, AppController.No_Of_Coins);
		Assert.Equal (2, AppController.all_Cabinets_Purchased);
		Assert.Equal (50 + 4 * 5, loadingtime.basePriceValues [4] + 4 * loadingtime.incrementValues [4]);
		Engine.Run (4.9f);
		Assert.Equal (-1, Engine.RequestedLevel);
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void J1_LaterLaunchReadsTheSavesAndWritesNoDefaults ()
	{
		PlayerPrefs.SetInt ("ArrayInit", 0);
		PlayerPrefs.SetInt ("totalCoins", 1234);
		PlayerPrefs.SetInt ("cabinetspurchased", 3);
		PlayerPrefs.SetInt ("itemspurchased", 7);
		Splash ();
		Assert.Equal (1234, AppController.No_Of_Coins);
		Assert.Equal (3, AppController.all_Cabinets_Purchased);
		Assert.Equal (7, AppController.item_Purchased);
		Assert.False (PlayerPrefs.HasKey ("jessie"));
	}
}
