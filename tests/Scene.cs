using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the scene's part for a test: a fresh engine and game state on a temporary data root,
/// objects built as a scene holds them, and clicks, drags and waits through the player loop.
/// </summary>
public abstract class Scene : IDisposable
{
	protected readonly string root = Path.Combine (Path.GetTempPath (), "game-test-" + Guid.NewGuid ().ToString ("N"));
	protected readonly GameObject cameraObject;

	protected Scene ()
	{
		if (initial == null) {
			initial = new Dictionary<FieldInfo, object> ();
			foreach (Type t in typeof(AppController).Assembly.GetTypes ().Where (t => !t.IsGenericTypeDefinition)) {
				RuntimeHelpers.RunClassConstructor (t.TypeHandle);
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly)
						initial [f] = Copy (f.GetValue (null));
			}
		}
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue (null, Copy (field.Value));
		Engine.Reset (root);
		cameraObject = new GameObject ("Main Camera") { tag = "MainCamera" };
		cameraObject.AddComponent<Camera> ().aspect = 1.7777778f;
		cameraObject.transform.position = new Vector3 (0f, 0f, -10f);
		UnityEngine.Object.DontDestroyOnLoad (cameraObject);
	}

	/// <summary>The game's static state as the program starts, restored before each test.</summary>
	static Dictionary<FieldInfo, object> initial;

	static object Copy (object value)
	{
		if (value is Array array)
			return array.Clone ();
		if (value is ArrayList list)
			return list.Clone ();
		return value;
	}

	public void Dispose ()
	{
		Directory.Delete (root, true);
	}

	/// <summary>The splash screen's part: price tables and the first run's saves.</summary>
	protected static void Launch ()
	{
		UnityEngine.Object.Destroy (Make<loadingtime> ("splash", 50f, 50f).gameObject);
		Engine.Frame ();
	}

	/// <summary>A blank placeholder picture of one colour.</summary>
	protected static Texture2D Blank (int width, int height, Color color)
	{
		Texture2D t = new Texture2D (width, height);
		t.SetPixels (Enumerable.Repeat (color, width * height).ToArray ());
		return t;
	}

	protected static Sprite SpriteOf (Texture2D texture)
	{
		return Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f), 100f);
	}

	/// <summary>
	/// An inactive object at (x, y) with a one-unit sprite and a box collider, so a test can add
	/// components and set their fields before Awake, as a scene does. Under an inactive parent it
	/// is active itself and waits for the parent.
	/// </summary>
	protected static GameObject Obj (string name, float x = 0f, float y = 0f, Transform parent = null)
	{
		GameObject go = new GameObject (name);
		go.SetActive (false);
		go.transform.parent = parent;
		go.transform.position = new Vector3 (x, y, 0f);
		go.AddComponent<SpriteRenderer> ().sprite = SpriteOf (Blank (100, 100, Color.white));
		go.AddComponent<BoxCollider2D> ();
		if (parent != null && !parent.gameObject.activeInHierarchy)
			go.SetActive (true);
		return go;
	}

	/// <summary>Obj with one behaviour, its fields set by init, then activated.</summary>
	protected static T Make<T> (string name, float x, float y, Action<T> init = null) where T : MonoBehaviour, new()
	{
		GameObject go = Obj (name, x, y);
		T b = go.AddComponent<T> ();
		init?.Invoke (b);
		go.SetActive (true);
		return b;
	}

	/// <summary>A prefab: an Obj out of the scene, which Instantiate copies.</summary>
	protected static GameObject Prefab (string name)
	{
		return Engine.Prefab (Obj (name));
	}

	protected static Vector2 Screen (Vector2 world)
	{
		return Camera.main.WorldToScreenPoint (world);
	}

	/// <summary>Presses and releases the pointer at a world point: two frames.</summary>
	protected static void Click (Vector2 world)
	{
		Input.PointerDown (Screen (world));
		Engine.Frame ();
		Input.PointerUp ();
		Engine.Frame ();
	}

	protected static void Click (Component c)
	{
		Click (c.transform.position);
	}

	protected static void Click (GameObject g)
	{
		Click (g.transform.position);
	}

	/// <summary>Presses at from, moves to to in steps frames, releases.</summary>
	protected static void Drag (Vector2 from, Vector2 to, int steps = 5)
	{
		Input.PointerDown (Screen (from));
		Engine.Frame ();
		for (int i = 1; i <= steps; i++) {
			Input.PointerMove (Screen (from + (to - from) * ((float)i / steps)));
			Engine.Frame ();
		}
		Input.PointerUp ();
		Engine.Frame ();
	}

	protected static void Key (KeyCode key)
	{
		Input.PressKey (key);
		Engine.Frame ();
	}

	protected static object Field (object target, string name)
	{
		return target.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue (target);
	}
}
