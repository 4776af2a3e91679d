// Stand-in for the Google Play Games plug-in, a sign-in and achievements service that these
// machines cannot reach: sign-in succeeds, and the service holds the progress reported to it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		internal static PlayGamesPlatform instance;
		private bool signedIn;

		/// <summary>What the service holds: achievement id to progress.</summary>
		public readonly Dictionary<string, double> progress = new Dictionary<string, double> ();

		/// <summary>How often the achievements screen was opened.</summary>
		public int achievementsShown;

		public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform ()); } }

		public static PlayGamesPlatform Activate ()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return signedIn; } }

		public void Authenticate (Action<bool> callback)
		{
			signedIn = true;
			callback (true);
		}

		public void SignOut ()
		{
			signedIn = false;
		}

		public void ShowAchievementsUI ()
		{
			if (signedIn)
				achievementsShown++;
		}

		public void ReportProgress (string achievementID, double value, Action<bool> callback)
		{
			if (signedIn)
				progress [achievementID] = value;
			callback?.Invoke (signedIn);
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEventsClient
	{
	}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface ISavedGameClient
	{
	}
}
