// Stand-in for the Unity engine's scripting core (UnityEngine): the scene of GameObjects, their
// components and transforms, the MonoBehaviour messages, Invoke, coroutines and Destroy. It is not a
// rebuilt engine: nothing is rendered and no physics runs. EngineHost plays the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags { None = 0, DontSave = 52, HideAndDontSave = 61 }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class Object
	{
		internal bool destroyed;
		private string objectName;
		public HideFlags hideFlags;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		internal Object CloneObject() { return (Object)MemberwiseClone(); }

		public static void Destroy(Object obj, float t = 0f)
		{
			EngineHost.destroys.Add(new EngineHost.Scheduled { target = obj, due = Time.time + t, frame = EngineHost.frameCount });
		}

		/// <summary>
		/// Does nothing in this stub; Unity marks the object to survive the next scene load.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		/// <summary>
		/// Only a GameObject can be cloned in this stub, and any other Object fails the cast; Unity
		/// also clones components, copying their whole GameObject.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = EngineHost.CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			EngineHost.RemapReferences(map);
			copy.SetActive(source.activeSelf);
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in EngineHost.objects.ToArray())
			{
				if (!go.activeInHierarchy || (go.hideFlags & HideFlags.DontSave) != 0)
					continue;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c))
						return c;
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		/// <summary>
		/// Any string is accepted here; Unity throws when a tag not defined in the project is
		/// assigned.
		/// </summary>
		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene)
				EngineHost.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value != active)
				EngineHost.Change(EngineHost.Subtree(this), () => active = value);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObject = this;
			EngineHost.Change(c, () => components.Add(c));
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (Component c in components)
				if (c is T t)
					found.Add(t);
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
				return default(T);
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() is T found)
					return found;
			return default(T);
		}

		/// <summary>
		/// A message that no script receives is silently dropped here; with Unity's default options
		/// it logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b)
					EngineHost.Call(b, methodName, value, true);
		}

		/// <summary>
		/// Matches the whole name only; Unity also reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return EngineHost.FindActive(go => go.name == name);
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return EngineHost.FindActive(go => go.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public bool CompareTag(string tag) { return gameObject.CompareTag(tag); }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		internal Transform() { }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}

		public Transform FindChild(string name)
		{
			return children.Find(child => child.name == name);
		}

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction != Vector3.zero)
				rotation = Quaternion.LookRotation(direction);
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value != isEnabled)
					EngineHost.Change(this, () => isEnabled = value);
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			EngineHost.invokes.Add(new EngineHost.Scheduled { target = this, method = methodName, due = Time.time + time, frame = EngineHost.frameCount });
		}

		public void CancelInvoke(string methodName)
		{
			EngineHost.invokes.RemoveAll(s => ReferenceEquals(s.target, this) && s.method == methodName);
		}

		/// <summary>
		/// Only WaitForSeconds delays by time here; any other yielded value, a Coroutine included,
		/// resumes on the next frame, whereas Unity waits for a yielded coroutine to finish. On an
		/// inactive object the routine silently never starts, where Unity logs an error.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { target = this, routine = routine };
			EngineHost.Step(coroutine);
			return coroutine;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour target;
		internal IEnumerator routine;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogException(Exception exception) { Console.WriteLine(exception); }
	}

	public static class Resources
	{
		/// <summary>
		/// Never returns null: any path, existing or not, gives a new object named after its last
		/// segment and kept out of the scene; Unity returns null when nothing is at the path.
		/// </summary>
		public static Object Load(string path)
		{
			return new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }

		/// <summary>
		/// Does nothing, and values live only in memory for this run; Unity writes them to
		/// persistent storage.
		/// </summary>
		public static void Save() { }
	}

	/// <summary>
	/// The host's part: the scene reset, the frame step and the mouse press; the game's own code
	/// never calls it.
	/// </summary>
	public static class EngineHost
	{
		internal class Scheduled
		{
			internal object target;
			internal string method;
			internal float due;
			internal int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Scheduled> invokes = new List<Scheduled>();
		internal static readonly List<Scheduled> coroutines = new List<Scheduled>();
		internal static readonly List<Scheduled> destroys = new List<Scheduled>();
		internal static int frameCount;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroys.Clear();
			Time.time = 0f;
			Time.deltaTime = 0f;
			Input.mouseDown = false;
		}

		public static void Frame(float deltaTime = 1f / 60f)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				scripts.AddRange(go.GetComponents<MonoBehaviour>());
			foreach (MonoBehaviour b in scripts)
				if (!b.destroyed && !b.started && b.isActiveAndEnabled)
				{
					b.started = true;
					Call(b, "Start", null, false);
				}
			foreach (MonoBehaviour b in scripts)
				if (!b.destroyed && b.started && b.isActiveAndEnabled)
					Call(b, "Update", null, false);
			foreach (Scheduled s in Due(invokes, frameCount))
				if (!((MonoBehaviour)s.target).destroyed)
					Call((MonoBehaviour)s.target, s.method, null, false);
			foreach (Scheduled s in Due(coroutines, frameCount))
				Step((Coroutine)s.target);
			foreach (Camera camera in FindAll<Camera>())
				if (camera.enabled)
				{
					foreach (MonoBehaviour b in camera.GetComponents<MonoBehaviour>())
						Call(b, "OnPreRender", null, false);
					foreach (MonoBehaviour b in camera.GetComponents<MonoBehaviour>())
						Call(b, "OnPostRender", null, false);
				}
			foreach (Scheduled s in Due(destroys, frameCount + 1))
				DestroyNow((Object)s.target);
			Input.mouseDown = false;
		}

		public static void Run(float seconds, float deltaTime = 1f / 60f)
		{
			for (float end = Time.time + seconds; Time.time < end - deltaTime / 2f;)
				Frame(deltaTime);
		}

		/// <summary>Fills a private [SerializeField] field, as a scene's saved values would.</summary>
		public static void SetSerializedField(Object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
		}

		public static void PressMouse(Vector3 screenPoint)
		{
			Input.mouseDown = true;
			Input.mousePosition = screenPoint;
		}

		// Invokes and coroutines wait for a later frame than the one that scheduled them; a Destroy
		// takes effect at the end of its own frame.
		static List<Scheduled> Due(List<Scheduled> scheduled, int beforeFrame)
		{
			List<Scheduled> due = scheduled.FindAll(s => s.due <= Time.time + 1e-4f && s.frame < beforeFrame);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			scheduled.RemoveAll(due.Contains);
			return due;
		}

		internal static void Step(Coroutine coroutine)
		{
			if (coroutine.target.destroyed || !coroutine.target.gameObject.activeInHierarchy)
				return;
			if (!coroutine.routine.MoveNext())
				return;
			var wait = coroutine.routine.Current as WaitForSeconds;
			coroutines.Add(new Scheduled { target = coroutine, due = Time.time + (wait == null ? 0f : wait.seconds), frame = frameCount });
		}

		internal static List<T> FindAll<T>()
		{
			var found = new List<T>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					found.AddRange(go.GetComponents<T>());
			return found;
		}

		internal static GameObject FindActive(Predicate<GameObject> match)
		{
			return objects.Find(go => go.activeInHierarchy && match(go));
		}

		internal static List<MonoBehaviour> Subtree(GameObject root)
		{
			var scripts = new List<MonoBehaviour>(root.GetComponents<MonoBehaviour>());
			foreach (Transform child in root.transform.children)
				scripts.AddRange(Subtree(child.gameObject));
			return scripts;
		}

		internal static void Change(Component component, Action change)
		{
			var script = component as MonoBehaviour;
			Change(script == null ? new MonoBehaviour[0] : new[] { script }, change);
		}

		// Awake runs once the object is first active; OnEnable and OnDisable follow every change of
		// a script's active-and-enabled state.
		internal static void Change(IList<MonoBehaviour> scripts, Action change)
		{
			var was = new bool[scripts.Count];
			for (int i = 0; i < scripts.Count; i++)
				was[i] = scripts[i].awoken && scripts[i].isActiveAndEnabled;
			change();
			for (int i = 0; i < scripts.Count; i++)
			{
				MonoBehaviour b = scripts[i];
				if (b.destroyed)
					continue;
				if (!b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					Call(b, "Awake", null, false);
				}
				if (b.awoken && b.isActiveAndEnabled != was[i])
					Call(b, was[i] ? "OnDisable" : "OnEnable", null, false);
			}
		}

		static void DestroyNow(Object target)
		{
			if (target.destroyed)
				return;
			var go = target as GameObject;
			var component = target as Component;
			MonoBehaviour[] scripts = go != null ? go.GetComponents<MonoBehaviour>() : new[] { component as MonoBehaviour };
			foreach (MonoBehaviour b in scripts)
				if (b != null)
				{
					if (b.awoken && b.isActiveAndEnabled)
						Call(b, "OnDisable", null, false);
					if (b.awoken)
						Call(b, "OnDestroy", null, false);
				}
			if (component != null)
			{
				component.gameObject.components.Remove(component);
				component.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}

		internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = parent != null && source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				var clone = (Component)c.CloneObject();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b)
					b.awoken = b.started = false;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		internal static void RemapReferences(Dictionary<Object, Object> map)
		{
			foreach (Object clone in map.Values)
				for (Type t = clone.GetType(); clone is MonoBehaviour && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(clone) is Object value && map.TryGetValue(value, out Object mapped))
							field.SetValue(clone, mapped);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
						m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = method;
			}
			return method;
		}

		// Messages from the host are logged when they throw, as Unity does; SendMessage rethrows, so
		// that a caller of it sees the fault.
		internal static void Call(MonoBehaviour target, string name, object value, bool rethrow)
		{
			MethodInfo method = Method(target.GetType(), name);
			if (method == null)
				return;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				if (rethrow)
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				Debug.LogException(e.InnerException);
			}
		}
	}
}
