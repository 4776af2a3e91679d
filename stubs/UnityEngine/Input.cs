// Stand-in for Unity's input, screen, orthographic camera and 2D overlap tests: a host injects
// one pointer (mouse button 0 and touch 0), an optional second touch and key presses.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		static bool hostDown, wasDown;
		static Vector2 hostPosition, lastPosition;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static readonly List<Touch> touches = new List<Touch> ();
		static Touch? second;

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && touches.Count > 0 && touches [0].phase == TouchPhase.Began;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && touches.Count > 0 && touches [0].phase == TouchPhase.Ended;
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}

		/// <summary>Host: the pointer is down at this screen point from the next frame on.</summary>
		public static void PointerDown (Vector2 screenPoint)
		{
			hostDown = true;
			hostPosition = screenPoint;
		}

		/// <summary>Host: the held pointer moves to this screen point.</summary>
		public static void PointerMove (Vector2 screenPoint)
		{
			hostPosition = screenPoint;
		}

		/// <summary>Host: the pointer goes up; the next frame reports Ended.</summary>
		public static void PointerUp ()
		{
			hostDown = false;
		}

		/// <summary>Host: a second finger for the next frame, or none.</summary>
		public static void SecondTouch (Touch? touch)
		{
			second = touch;
		}

		/// <summary>Host: the key goes down in the next frame.</summary>
		public static void PressKey (KeyCode key)
		{
			keys.Add (key);
		}

		internal static void Reset ()
		{
			hostDown = wasDown = false;
			hostPosition = lastPosition = Vector2.zero;
			mousePosition = Vector3.zero;
			keys.Clear ();
			touches.Clear ();
			second = null;
		}

		internal static void BeginFrame ()
		{
			touches.Clear ();
			mousePosition = hostPosition;
			if (hostDown || wasDown) {
				TouchPhase phase = !wasDown ? TouchPhase.Began : !hostDown ? TouchPhase.Ended
					: hostPosition == lastPosition ? TouchPhase.Stationary : TouchPhase.Moved;
				touches.Add (new Touch { position = hostPosition, deltaPosition = wasDown ? hostPosition - lastPosition : Vector2.zero, phase = phase });
				if (second.HasValue)
					touches.Add (second.Value);
			}
		}

		internal static void EndFrame ()
		{
			wasDown = hostDown;
			lastPosition = hostPosition;
			keys.Clear ();
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	/// <summary>Orthographic, centred on its transform; 7.2 world units high.</summary>
	public class Camera : Behaviour
	{
		private float? aspectValue;

		public float orthographicSize = 3.6f;

		public static Camera main {
			get {
				return GameObject.FindGameObjectsWithTag ("MainCamera").Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}

		public float aspect {
			get { return aspectValue ?? (float)Screen.width / Screen.height; }
			set { aspectValue = value; }
		}

		float HalfWidth { get { return orthographicSize * aspect; } }

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) / HalfWidth * Screen.width / 2f + Screen.width / 2f,
				(p.y - c.y) / orthographicSize * Screen.height / 2f + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - Screen.width / 2f) / (Screen.width / 2f) * HalfWidth,
				c.y + (p.y - Screen.height / 2f) / (Screen.height / 2f) * orthographicSize, c.z + p.z);
		}

		public Vector3 ScreenToViewportPoint (Vector3 p)
		{
			return new Vector3 (p.x / Screen.width, p.y / Screen.height, p.z);
		}
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint (Vector2 point)
		{
			return OverlapPointAll (point).FirstOrDefault ();
		}

		public static Collider2D OverlapPoint (Vector2 point, int layerMask)
		{
			return OverlapPointAll (point).FirstOrDefault (c => (layerMask & (1 << c.gameObject.layer)) != 0);
		}

		/// <summary>Every enabled collider of an active object that holds the point, lowest z first.</summary>
		public static Collider2D[] OverlapPointAll (Vector2 point)
		{
			return Engine.objects.Where (g => g.activeInHierarchy)
				.SelectMany (g => g.components.OfType<Collider2D> ())
				.Where (c => !c.destroyed && c.enabled && c.bounds.Contains (point))
				.OrderBy (c => c.transform.position.z).ToArray ();
		}
	}

	public abstract class Collider2D : Behaviour
	{
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1f, 1f);
		public Vector2 offset;

		/// <summary>As Unity does when the collider is added: the size of the object's sprite.</summary>
		internal void FitSprite ()
		{
			SpriteRenderer r = GetComponent<SpriteRenderer> ();
			if (r != null && r.sprite != null)
				size = new Vector2 (r.sprite.rect.width / r.sprite.pixelsPerUnit, r.sprite.rect.height / r.sprite.pixelsPerUnit);
		}

		public override Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				Vector3 centre = transform.position + new Vector3 (offset.x * s.x, offset.y * s.y, 0f);
				return new Bounds (centre, new Vector3 (System.Math.Abs (size.x * s.x), System.Math.Abs (size.y * s.y), 0f));
			}
		}
	}

	/// <summary>No simulation: forces are only recorded.</summary>
	public class Rigidbody2D : Component
	{
		public readonly List<Vector2> forces = new List<Vector2> ();

		public void AddForce (Vector2 force)
		{
			forces.Add (force);
		}

		internal override Component CopyComponent ()
		{
			return new Rigidbody2D ();
		}
	}
}
