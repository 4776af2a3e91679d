// Stand-in for the Facebook SDK, a sign-in service that these machines cannot reach: login
// succeeds; an app request waits for the answer that the host (the friend picker) gives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Facebook
{
	public delegate void InitDelegate ();
	public delegate void HideUnityDelegate (bool isUnityShown);
	public delegate void FacebookDelegate (FBResult result);

	public enum HttpMethod
	{
		GET,
		POST,
		DELETE
	}

	/// <summary>An app request as the game sent it, with the callback that takes the answer.</summary>
	public class AppRequestCall
	{
		public string message, title, data;
		public List<object> filters;
		public string[] to;
		public int? maxRecipients;
		public FacebookDelegate callback;
	}
}

namespace Facebook.MiniJSON
{
	/// <summary>Hands on to System.Text.Json: objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;.</summary>
	public static class Json
	{
		public static object Deserialize (string json)
		{
			if (json == null)
				return null;
			using (JsonDocument document = JsonDocument.Parse (json))
				return Convert (document.RootElement);
		}

		static object Convert (JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object:
				return e.EnumerateObject ().ToDictionary (p => p.Name, p => Convert (p.Value));
			case JsonValueKind.Array:
				return e.EnumerateArray ().Select (Convert).ToList ();
			case JsonValueKind.String:
				return e.GetString ();
			case JsonValueKind.Number:
				return e.TryGetInt64 (out long l) ? (object)l : e.GetDouble ();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}
	}
}

public class FBResult
{
	public string Text { get; private set; }
	public string Error { get; private set; }
	public UnityEngine.Texture2D Texture { get; private set; }

	public FBResult (string text, string error = null)
	{
		Text = text;
		Error = error;
	}
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	/// <summary>The last app request, for the host to answer.</summary>
	public static Facebook.AppRequestCall LastAppRequest { get; private set; }

	/// <summary>Graph API queries asked for; there is no network to answer them.</summary>
	public static readonly List<string> Queries = new List<string> ();

	internal static void Forget ()
	{
		IsLoggedIn = false;
		LastAppRequest = null;
		Queries.Clear ();
	}

	public static void Init (Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity)
	{
		onInitComplete ();
	}

	public static void Login (string scope, Facebook.FacebookDelegate callback)
	{
		IsLoggedIn = true;
		callback (new FBResult ("{\"is_logged_in\":true}"));
	}

	public static void API (string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback)
	{
		Queries.Add (method + " " + query);
	}

	public static void AppRequest (string message, string[] actions, List<object> filters, string[] to, int? maxRecipients, string data, string title, Facebook.FacebookDelegate callback)
	{
		LastAppRequest = new Facebook.AppRequestCall { message = message, filters = filters, to = to, maxRecipients = maxRecipients, data = data, title = title, callback = callback };
	}
}
