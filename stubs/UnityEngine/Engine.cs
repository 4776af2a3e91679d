// The host's side of the engine stand-in: the player loop on simulated time, level builders,
// the data root, and the input a host or test injects. Unity's own player does this on a device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			internal MonoBehaviour target;
			internal string method;
			internal float time;
			internal float repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<(Object obj, float time)> destroyQueue = new List<(Object, float)> ();
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action> ();
		static int? levelToLoad;
		static string dataRoot;

		/// <summary>Simulated seconds per frame.</summary>
		public const float FrameTime = 1f / 30f;

		/// <summary>Where saves, screenshots and the persistent data folder live; tests point it at a temporary folder.</summary>
		public static string DataRoot {
			get { return dataRoot ?? (DataRoot = Environment.GetEnvironmentVariable ("GAME_DATA_ROOT") ?? Path.GetFullPath ("data")); }
			set {
				dataRoot = Path.GetFullPath (value);
				Directory.CreateDirectory (Application.persistentDataPath);
				PlayerPrefs.Load ();
			}
		}

		/// <summary>The level the game last asked for, or -1.</summary>
		public static int RequestedLevel { get; private set; } = -1;

		/// <summary>Whether the game asked to quit.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>The texts that GUI.Label drew in the last frame.</summary>
		public static readonly List<string> Labels = new List<string> ();

		/// <summary>Registers what a scene holds: the builder runs when LoadLevel(level) takes effect.</summary>
		public static void RegisterLevel (int level, Action builder)
		{
			levels [level] = builder;
		}

		/// <summary>
		/// Host: makes an object built inactive into a prefab, an asset out of the scene that
		/// Instantiate copies as an active object.
		/// </summary>
		public static GameObject Prefab (GameObject go)
		{
			foreach (GameObject g in go.Hierarchy ().ToList ()) {
				objects.Remove (g);
				g.isAsset = true;
			}
			go.activeSelfValue = true;
			return go;
		}

		/// <summary>Forgets every object, timer, level, resource and injected input, and uses a new data root.</summary>
		public static void Reset (string root)
		{
			foreach (GameObject go in objects.ToList ())
				go.DestroyNow ();
			objects.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			destroyQueue.Clear ();
			levels.Clear ();
			Resources.registered.Clear ();
			Labels.Clear ();
			levelToLoad = null;
			RequestedLevel = -1;
			Application.loadedLevel = 0;
			QuitRequested = false;
			Time.time = 0f;
			Time.frameCount = 0;
			Input.Reset ();
			Screen.width = 1280;
			Screen.height = 720;
			AndroidJavaObject.Calls.Clear ();
			Debug.Errors.Clear ();
			Social.Active = new UnityEngine.SocialPlatforms.Local ();
			GooglePlayGames.PlayGamesPlatform.instance = null;
			FB.Forget ();
			ChartboostSDK.Chartboost.interstitialsShown = 0;
			GoogleAnalytics.GAActivity.Calls.Clear ();
			OnePF.OpenIAB.SetPayingForTests (false);
			DataRoot = root;
		}

		internal static void RequestLevel (int level)
		{
			RequestedLevel = level;
			levelToLoad = level;
		}

		internal static void ScheduleDestroy (Object obj, float time)
		{
			destroyQueue.Add ((obj, time));
		}

		/// <summary>Runs frames until the given simulated seconds have passed.</summary>
		public static void Run (float seconds)
		{
			int frames = Mathf.CeilToInt (seconds / FrameTime - 0.001f);
			for (int i = 0; i < frames; i++)
				Frame ();
		}

		/// <summary>One frame: Start, Update, timers and coroutines, OnGUI, then destroys and a level load.</summary>
		public static void Frame ()
		{
			Time.deltaTime = FrameTime;
			Time.time += FrameTime;
			Time.frameCount++;
			Input.BeginFrame ();
			List<MonoBehaviour> behaviours = Live ().ToList ();
			foreach (MonoBehaviour mb in behaviours)
				if (!mb.started && Running (mb)) {
					mb.started = true;
					mb.Send ("Start");
				}
			foreach (MonoBehaviour mb in behaviours)
				if (mb.started && Running (mb))
					mb.Send ("Update");
			foreach (Invocation inv in invokes.Where (i => i.time <= Time.time + 0.0001f).OrderBy (i => i.time).ToList ()) {
				if (!inv.target || !invokes.Contains (inv))
					continue;
				if (inv.repeat > 0f)
					inv.time += inv.repeat;
				else
					invokes.Remove (inv);
				inv.target.Send (inv.method);
			}
			invokes.RemoveAll (i => !i.target);
			foreach (Coroutine c in coroutines.ToList ())
				if (c.Due ())
					c.Step ();
			coroutines.RemoveAll (c => c.done);
			Labels.Clear ();
			foreach (MonoBehaviour mb in behaviours)
				if (mb.started && Running (mb))
					mb.Send ("OnGUI");
			foreach (var entry in destroyQueue.Where (d => d.time <= Time.time + 0.0001f).ToList ()) {
				destroyQueue.Remove (entry);
				entry.obj.DestroyNow ();
			}
			Input.EndFrame ();
			if (levelToLoad.HasValue)
				LoadLevelNow ();
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			return objects.ToList ().SelectMany (g => g.components.OfType<MonoBehaviour> ());
		}

		static bool Running (MonoBehaviour mb)
		{
			return mb && mb.enabled && mb.awoken && mb.gameObject.activeInHierarchy;
		}

		static void LoadLevelNow ()
		{
			int level = levelToLoad.Value;
			levelToLoad = null;
			foreach (GameObject go in objects.ToList ())
				if (go.transform.parent == null && !go.keptOnLoad)
					go.DestroyNow ();
			invokes.RemoveAll (i => !i.target);
			coroutines.RemoveAll (c => !c.owner);
			Application.loadedLevel = level;
			if (levels.TryGetValue (level, out Action builder))
				builder ();
		}
	}

	/// <summary>A running coroutine: a stack of nested enumerators and what the top one waits for.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal object waiting;
		internal bool done;
		internal int startFrame = Time.frameCount;

		internal bool Due ()
		{
			if (!owner || !owner.gameObject.activeInHierarchy) {
				done = true;
				return false;
			}
			if (startFrame == Time.frameCount)
				return false;
			if (waiting is WaitForSeconds w)
				return Time.time >= w.until - 0.0001f;
			if (waiting is Coroutine c)
				return c.done;
			return true;
		}

		internal void Step ()
		{
			while (stack.Count > 0) {
				IEnumerator top = stack.Peek ();
				if (!top.MoveNext ()) {
					stack.Pop ();
					continue;
				}
				waiting = top.Current;
				if (waiting is IEnumerator nested) {
					stack.Push (nested);
					continue;
				}
				if (waiting is WaitForSeconds w)
					w.until = Time.time + w.seconds;
				return;
			}
			done = true;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		internal static int frameCount;
	}
}
