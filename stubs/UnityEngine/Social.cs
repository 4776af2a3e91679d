// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): the platform
// that Social.Active names does the work; before Google Play is activated, no one can sign in.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ShowAchievementsUI ();
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
	}

	/// <summary>The platform of a device with no social service: sign-in fails, reports are refused.</summary>
	class Local : ISocialPlatform, ILocalUser
	{
		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return false; } }

		public void Authenticate (Action<bool> callback)
		{
			callback (false);
		}

		public void ShowAchievementsUI ()
		{
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			callback?.Invoke (false);
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new Local ();
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ShowAchievementsUI ()
		{
			Active.ShowAchievementsUI ();
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress (achievementID, progress, callback);
		}
	}
}
