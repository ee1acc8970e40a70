// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): only the members that src calls, with the behaviour the scripts rely on (see
// DESIGN.md). The frame loop, coroutines and scene loading live in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : (o == null && IsNull(this)); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Host.ScheduleDestroy(obj, t); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.persistent = true;
		}
		public static Object Instantiate(Object original) { return Host.Clone(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Host.Clone(original);
			// Position and rotation are set only after Clone has already run Awake and OnEnable,
			// so those see the original's position. Unity places the copy before calling Awake.
			Transform t = (copy as GameObject)?.transform ?? (copy as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return copy;
		}
		internal virtual Object CloneShallow() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeField = true;
		internal bool asset;
		internal bool persistent;
		string tagField = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			asset = Host.buildingAssets;
			if (!asset) Host.roots.Add(transform);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return tagField; } set { tagField = value; } }
		public bool activeSelf { get { return activeField; } }
		public bool activeInHierarchy
		{
			get { return activeField && !destroyed && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value)
		{
			if (value == activeField) return;
			bool was = activeInHierarchy;
			activeField = value;
			Host.ActiveChanged(this, was);
		}
		public bool CompareTag(string t) { return tagField == t; }

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(c => !(c as Object).destroyed); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() where T : class
		{
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform)
			{
				T found = child.gameObject.activeInHierarchy ? child.gameObject.GetComponentInChildren<T>() : null;
				if (found != null) return found;
			}
			return null;
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}
		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Host.ComponentAdded(c);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			// Messages reach the scripts even when the object is inactive, while Unity sends none
			// to inactive objects.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				received |= Host.Call(b, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find(string path) { return Host.Find(path, true); }
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that was never defined gives an empty array here, whereas Unity throws.
			return Host.AllObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : class { return go.GetComponentInChildren<T>(); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		// Unity 4 shortcuts that the scripts still use.
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position
		{
			// World position is the parent's position plus the local offset, ignoring the parent's
			// rotation and scale, which Unity's Transform applies.
			get { return parentField == null ? local : parentField.position + local; }
			set { local = parentField == null ? value : value - parentField.position; }
		}
		public Transform root { get { return parentField == null ? this : parentField.root; } }
		public Transform parent { get { return parentField; } set { SetParent(value); } }
		public void SetParent(Transform value)
		{
			if (value == parentField) return;
			bool was = gameObject.activeInHierarchy;
			Vector3 world = position;
			if (parentField != null) parentField.children.Remove(this); else Host.roots.Remove(this);
			parentField = value;
			if (value != null) value.children.Add(this); else if (!gameObject.asset) Host.roots.Add(this);
			position = world;
			Host.ActiveChanged(gameObject, was);
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Behaviour : Component
	{
		bool enabledField = true;
		public bool enabled
		{
			get { return enabledField; }
			set { if (value == enabledField) return; enabledField = value; Host.EnabledChanged(this); }
		}
		public bool isActiveAndEnabled { get { return enabledField && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = Host.Invoke(this, methodName, value) as IEnumerator;
			return routine == null ? null : Host.StartCoroutine(this, routine, methodName);
		}
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }
		public void StopCoroutine(string methodName) { Host.StopCoroutines(this, methodName); }
		public void StopAllCoroutines() { Host.StopCoroutines(this, null); }
		public void Invoke(string methodName, float time) { Host.ScheduleInvoke(this, methodName, time); }
		public static void print(object message) { Debug.Log(message); }
	}
}
