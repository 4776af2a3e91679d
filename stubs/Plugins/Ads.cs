// Stand-ins for the ad plug-ins (Chartboost, Google Mobile Ads with its demo script on the
// "AdMob" object) and Google Analytics: ad and tracking services these machines cannot reach.
// No ad is ever cached; what the game asks for is recorded.
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation GameLoopEnd = new CBLocation ("Game Loop End");

		public readonly string name;

		CBLocation (string name)
		{
			this.name = name;
		}
	}

	public static class Chartboost
	{
		/// <summary>Interstitials the game asked to show.</summary>
		public static int interstitialsShown;

		public static bool hasInterstitial (CBLocation location)
		{
			return false;
		}

		public static void showInterstitial (CBLocation location)
		{
			interstitialsShown++;
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

namespace GoogleAnalytics
{
	public static class GAActivity
	{
		/// <summary>Every call, as "method arg, arg, ...".</summary>
		public static readonly List<string> Calls = new List<string> ();

		public static void Call (string method, params object[] args)
		{
			Calls.Add (method + " " + string.Join (", ", args ?? new object[0]));
		}
	}
}

/// <summary>The AdMob object's script: an interstitial request is counted, nothing shown.</summary>
public class GoogleMobileAdsDemoScript : UnityEngine.MonoBehaviour
{
	public int interstitialsShown;

	public void ShowInterstitial ()
	{
		interstitialsShown++;
	}
}
