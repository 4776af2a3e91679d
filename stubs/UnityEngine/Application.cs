// Stand-in for Unity's Application, PlayerPrefs, Resources, Debug and the Android bridge
// (AndroidJavaClass / AndroidJavaObject): the Java plug-ins are absent, so calls are recorded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using StbImageWriteSharp;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>Four folders below the data root, as on an Android device.</summary>
		public static string persistentDataPath {
			get { return Path.Combine (Engine.DataRoot, "Android", "data", "game", "files"); }
		}

		public static void LoadLevel (int index)
		{
			Engine.RequestLevel (index);
		}

		public static void Quit ()
		{
			Engine.QuitRequested = true;
		}

		/// <summary>Nothing is rendered: writes a blank PNG of the screen's size at persistentDataPath + filename.</summary>
		public static void CaptureScreenshot (string filename)
		{
			string path = Path.GetFullPath (persistentDataPath + filename);
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			using (FileStream stream = File.Create (path))
				new ImageWriter ().WritePng (new byte[Screen.width * Screen.height * 4], Screen.width, Screen.height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
		}
	}

	/// <summary>Kept in a JSON file under the data root.</summary>
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int> ();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string> ();
		}

		static Store store;

		static Store Data { get { if (store == null) Load (); return store; } }

		static string FilePath { get { return Path.Combine (Engine.DataRoot, "playerprefs.json"); } }

		internal static void Load ()
		{
			store = File.Exists (FilePath) ? JsonSerializer.Deserialize<Store> (File.ReadAllText (FilePath)) : new Store ();
		}

		public static bool HasKey (string key)
		{
			return Data.Ints.ContainsKey (key) || Data.Strings.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue)
		{
			return Data.Ints.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Data.Strings.Remove (key);
			Data.Ints [key] = value;
		}

		public static string GetString (string key)
		{
			return Data.Strings.TryGetValue (key, out string value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			Data.Ints.Remove (key);
			Data.Strings [key] = value;
		}

		public static void Save ()
		{
			Directory.CreateDirectory (Engine.DataRoot);
			File.WriteAllText (FilePath, JsonSerializer.Serialize (Data));
		}
	}

	/// <summary>Holds what the host registered, by path.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object> ();

		/// <summary>Host: what a Resources folder would hold at this path.</summary>
		public static void Register (string path, Object asset)
		{
			registered [path] = asset;
		}

		public static Object Load (string path)
		{
			return registered.TryGetValue (path, out Object asset) ? asset : null;
		}

		public static T Load<T> (string path) where T : Object
		{
			return Load (path) as T;
		}
	}

	public static class Debug
	{
		/// <summary>Errors logged, for the host to read.</summary>
		public static readonly List<string> Errors = new List<string> ();

		public static bool Quiet = Environment.GetEnvironmentVariable ("GAME_LOG") == null;

		public static void Log (object message)
		{
			if (!Quiet)
				Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Errors.Add (Convert.ToString (message));
			Log (message);
		}
	}

	/// <summary>The Java side is absent: each call is recorded as "class.method(args)" and a plain value returned.</summary>
	public class AndroidJavaObject
	{
		/// <summary>Every call the game made, in order.</summary>
		public static readonly List<string> Calls = new List<string> ();

		public string className { get; private set; }

		public AndroidJavaObject (string className)
		{
			this.className = className;
		}

		static string Describe (object arg)
		{
			return arg is AndroidJavaObject o ? o.className : Convert.ToString (arg);
		}

		T Record<T> (string method, object[] args)
		{
			Calls.Add (className + "." + method + "(" + string.Join (", ", args.Select (Describe)) + ")");
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject (className + "." + method);
			return default(T);
		}

		public void Call (string method, params object[] args)
		{
			Record<object> (method, args);
		}

		public T Call<T> (string method, params object[] args)
		{
			return Record<T> (method, args);
		}

		public void CallStatic (string method, params object[] args)
		{
			Record<object> (method, args);
		}

		public T CallStatic<T> (string method, params object[] args)
		{
			return Record<T> (method, args);
		}

		public T GetStatic<T> (string field)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject (className + "." + field) : default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}
	}
}
