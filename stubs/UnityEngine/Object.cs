// Stand-in for Unity 4's object model (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): no renderer, only the state and lifecycle that the game's code reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode ()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this);
		}

		public override string ToString ()
		{
			return name + " (" + GetType ().Name + ")";
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t)
		{
			if (obj)
				Engine.ScheduleDestroy (obj, Time.time + t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.transform.root.gameObject.keptOnLoad = true;
		}

		public static Object Instantiate (Object original)
		{
			return Cloner.Clone (original, null, null);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone (original, position, rotation);
		}

		internal virtual void DestroyNow ()
		{
			// A destroyed component is only flagged, and GetComponent skips it from then on. Unity
			// calls OnDisable and OnDestroy on an active MonoBehaviour that Destroy removes, but
			// this stub sends neither.
			destroyed = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelfValue = true;
		internal bool keptOnLoad;
		internal bool isAsset;
		private Transform transformValue;

		public string tag = "Untagged";
		public int layer;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			transformValue = new Transform ();
			Attach (transformValue);
			Engine.objects.Add (this);
		}

		public Transform transform { get { return transformValue; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy {
			get { return activeSelfValue && !destroyed && !isAsset && (transformValue.parent == null || transformValue.parent.gameObject.activeInHierarchy); }
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public T GetComponent<T> () where T : class
		{
			return GetComponent (typeof(T)) as T;
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c));
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			Serialization.FillDefaults (c);
			Attach (c);
			(c as BoxCollider2D)?.FitSprite ();
			if (activeInHierarchy && c is MonoBehaviour mb)
				mb.Activate ();
			return c;
		}

		internal void Attach (Component c)
		{
			c.owner = this;
			components.Add (c);
		}

		public void SetActive (bool value)
		{
			if (value == activeSelfValue)
				return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			bool now = activeInHierarchy;
			if (!was && now)
				foreach (GameObject go in Hierarchy ())
					go.RunActivation ();
			else if (was && !now)
				foreach (GameObject go in Hierarchy ())
					go.RunDeactivation ();
		}

		internal void RunActivation ()
		{
			if (!activeInHierarchy)
				return;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour> ().ToList ())
				mb.Activate ();
		}

		void RunDeactivation ()
		{
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour> ().ToList ())
				if (mb.awoken && mb.enabled)
					mb.Send ("OnDisable");
		}

		/// <summary>This object and all below it, parents first.</summary>
		internal IEnumerable<GameObject> Hierarchy ()
		{
			yield return this;
			foreach (Transform child in transformValue.children.ToList ())
				foreach (GameObject go in child.gameObject.Hierarchy ())
					yield return go;
		}

		public static GameObject Find (string name)
		{
			// Names are compared whole, unlike Unity's Find, which treats a name containing '/' as
			// a path through the hierarchy.
			return Engine.objects.FirstOrDefault (g => !g.destroyed && g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// A tag that is not defined gives an empty array here, unlike Unity, which throws.
			return Engine.objects.Where (g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		public void SendMessage (string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour> ().ToList ())
				received |= mb.Send (methodName, value);
			if (!received)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		internal override void DestroyNow ()
		{
			if (destroyed)
				return;
			if (activeInHierarchy)
				RunDeactivation ();
			foreach (Transform child in transformValue.children.ToList ())
				child.gameObject.DestroyNow ();
			// Each component is flagged, but no OnDestroy is sent to any MonoBehaviour, whereas
			// Unity calls OnDestroy on each one that was awoken.
			foreach (Component c in components)
				c.destroyed = true;
			if (transformValue.parent != null)
				transformValue.parent.children.Remove (transformValue);
			Engine.objects.Remove (this);
			base.DestroyNow ();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Collider2D collider2D { get { return owner.collider2D; } }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.audio; } }
		public ParticleSystem particleSystem { get { return owner.particleSystem; } }

		public T GetComponent<T> () where T : class
		{
			return owner.GetComponent<T> ();
		}

		public Component GetComponent (Type type)
		{
			return owner.GetComponent (type);
		}

		public void SendMessage (string methodName)
		{
			owner.SendMessage (methodName);
		}

		internal virtual Component CopyComponent ()
		{
			Component c = (Component)MemberwiseClone ();
			c.owner = null;
			return c;
		}

		public void SendMessage (string methodName, object value)
		{
			owner.SendMessage (methodName, value);
		}
	}

	public class Behaviour : Component
	{
		private bool enabledValue = true;

		public bool enabled {
			get { return enabledValue; }
			set {
				if (value == enabledValue)
					return;
				enabledValue = value;
				if (this is MonoBehaviour mb && mb.awoken && owner.activeInHierarchy)
					mb.Send (value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Awake the first time, then OnEnable, as Unity does when the object becomes active.</summary>
		internal void Activate ()
		{
			if (destroyed)
				return;
			if (!awoken) {
				awoken = true;
				Send ("Awake");
			}
			if (enabled && owner.activeInHierarchy)
				Send ("OnEnable");
		}

		/// <summary>Calls the named method, private too; an IEnumerator result runs as a coroutine.</summary>
		internal bool Send (string methodName, object value = null)
		{
			MethodInfo m = Messages.Find (GetType (), methodName);
			if (m == null)
				return false;
			object[] args = m.GetParameters ().Length == 0 ? null : new[] { value };
			object result = m.Invoke (this, args);
			if (result is IEnumerator routine)
				StartCoroutine (routine);
			return true;
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Invocation { target = this, method = methodName, time = Time.time + time, repeat = -1f });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invocation { target = this, method = methodName, time = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invokes.RemoveAll (i => i.target == this && i.method == methodName);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this };
			c.stack.Push (routine);
			Engine.coroutines.Add (c);
			c.Step ();
			return c;
		}
	}

	static class Messages
	{
		static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo> ();

		internal static MethodInfo Find (Type type, string name)
		{
			if (cache.TryGetValue ((type, name), out MethodInfo found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
			cache [(type, name)] = found;
			return found;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		internal Transform parentValue;
		private Vector3 localPositionValue;
		private Vector3 localScaleValue = Vector3.one;

		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get { return parentValue; }
			set {
				Vector3 world = position;
				if (parentValue != null)
					parentValue.children.Remove (this);
				parentValue = value;
				if (value != null)
					value.children.Add (this);
				// Only the world position is kept, and localScale is left as it was, so the world
				// scale changes with the new parent's scale. Unity also adjusts local scale and
				// rotation to keep both the same in world space.
				position = world;
			}
		}

		public Transform root { get { return parentValue == null ? this : parentValue.root; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

		public Vector3 lossyScale {
			get {
				if (parentValue == null)
					return localScaleValue;
				Vector3 p = parentValue.lossyScale;
				return new Vector3 (p.x * localScaleValue.x, p.y * localScaleValue.y, p.z * localScaleValue.z);
			}
		}

		public Vector3 position {
			get {
				if (parentValue == null)
					return localPositionValue;
				Vector3 s = parentValue.lossyScale;
				// The parent's rotation plays no part here or in lossyScale, unlike Unity, where a
				// rotated parent turns its children's offsets.
				return parentValue.position + new Vector3 (localPositionValue.x * s.x, localPositionValue.y * s.y, localPositionValue.z * s.z);
			}
			set {
				if (parentValue == null) {
					localPositionValue = value;
					return;
				}
				Vector3 s = parentValue.lossyScale, d = value - parentValue.position;
				localPositionValue = new Vector3 (s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public void Translate (Vector3 translation, Space relativeTo)
		{
			// relativeTo is ignored and the move is always along world axes, unlike Unity, where
			// Space.Self moves along the object's own rotated axes.
			position += translation;
		}
	}

	public enum Space
	{
		World,
		Self
	}

	/// <summary>
	/// Unity's serializer leaves no public field of a serializable type null, and Instantiate copies
	/// serialized fields; private fields keep what the constructor gave them.
	/// </summary>
	static class Serialization
	{
		internal static IEnumerable<FieldInfo> SerializedFields (Type type)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.IsPublic || f.IsDefined (typeof(SerializeField))))
						yield return f;
		}

		internal static void FillDefaults (Component c)
		{
			if (!(c is MonoBehaviour))
				return;
			foreach (FieldInfo f in SerializedFields (c.GetType ()))
				if (f.GetValue (c) == null) {
					if (f.FieldType == typeof(string))
						f.SetValue (c, "");
					else if (f.FieldType.IsArray)
						f.SetValue (c, Array.CreateInstance (f.FieldType.GetElementType (), 0));
					else if (f.FieldType == typeof(GUIStyle))
						f.SetValue (c, new GUIStyle ());
				}
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	/// <summary>Instantiate: copies a GameObject with its hierarchy, pointing inner references at the copies.</summary>
	static class Cloner
	{
		internal static Object Clone (Object original, Vector3? position, Quaternion? rotation)
		{
			if (original is Texture2D texture)
				return texture.Copy ();
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = CopyTree (source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToList ())
				if (pair.Key is Component c && !(c is Transform))
					foreach (FieldInfo f in Serialization.SerializedFields (c.GetType ()))
						f.SetValue (pair.Value, CopyValue (f.GetValue (c), map));
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			copy.activeSelfValue = false;
			copy.SetActive (source.activeSelf);
			return original is GameObject ? copy : map [original];
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (source.name) { tag = source.tag, layer = source.layer };
			copy.activeSelfValue = parent == null || source.activeSelf;
			map [source] = copy;
			map [source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			if (parent != null)
				parent.children.Add (copy.transform);
			copy.transform.parentValue = parent;
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed) {
					Component cc = c is MonoBehaviour ? (Component)Activator.CreateInstance (c.GetType ()) : c.CopyComponent ();
					if (cc is Behaviour b)
						b.enabled = ((Behaviour)c).enabled;
					copy.Attach (cc);
					map [c] = cc;
				}
			foreach (Transform child in source.transform.children)
				CopyTree (child.gameObject, copy.transform, map);
			return copy;
		}

		static object CopyValue (object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
				return map.TryGetValue (o, out Object mapped) ? mapped : o;
			if (value is Array array) {
				Array copy = (Array)array.Clone ();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue (CopyValue (copy.GetValue (i), map), i);
				return copy;
			}
			if (value is GUIStyle style)
				return style.Copy ();
			// Lists and other serializable values that are not Objects are shared with the
			// original, unlike Unity's Instantiate, which gives the copy its own instances of
			// them.
			return value;
		}
	}
}
