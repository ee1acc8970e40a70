// Stand-in for the Unity player loop: object lifetimes (Awake, OnEnable, Start, Update, OnDisable),
// string-named coroutines, Invoke, deferred Destroy, Instantiate by cloning a hierarchy, and scene
// loading with DontDestroyOnLoad. Play drives it one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool stopped, done;
		internal int frame;
		internal double resumeAt;
		internal bool realtime, endOfFrame;
		internal Coroutine waitFor;
	}

	public static class Host
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static bool buildingAssets;
		static bool loading;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<Action> posted = new List<Action>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static string pendingScene;
		internal static int frame;
		internal static double time, realtime;

		/// <summary>Seconds each frame advances before Time.timeScale.</summary>
		public static float frameTime = 1f / 30f;
		public static bool quitRequested;

		/// <summary>Registers the builder that creates a scene's objects when it is loaded.</summary>
		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		/// <summary>Registers an object that Resources.Load returns.</summary>
		public static void RegisterResource(string path, Object asset) { resources[path] = asset; }
		internal static Object Resource(string path) { resources.TryGetValue(path, out Object o); return o; }

		/// <summary>Creates objects outside the scene (prefabs, Resources): never found, updated or shown.</summary>
		public static GameObject Prefab(string name, Action<GameObject> fill = null)
		{
			bool was = buildingAssets;
			buildingAssets = true;
			try { GameObject go = new GameObject(name); fill?.Invoke(go); return go; }
			finally { buildingAssets = was; }
		}
		/// <summary>Blank placeholder art or sound with a name and nothing else.</summary>
		public static T Asset<T>(string name) where T : Object, new() { return new T { name = name }; }

		/// <summary>A new device: empty scene, clock at zero, the saved data kept in dataPath.</summary>
		public static void Reset(string dataPath)
		{
			foreach (Transform r in roots.ToList()) DestroyNow(r.gameObject);
			roots.Clear(); coroutines.Clear(); destroys.Clear(); invokes.Clear(); posted.Clear();
			frame = 0; time = realtime = 0; Time.timeScale = 1f; pendingScene = null; quitRequested = false;
			Application.persistentDataPath = dataPath;
			System.IO.Directory.CreateDirectory(dataPath);
			Application.loadedLevelName = "";
			PlayerPrefs.Reload();
			AudioListener.volume = 1f;
			Input.Clear();
		}

		public static void LoadScene(string name) { pendingScene = name; }
		static void LoadNow(string name)
		{
			if (!scenes.TryGetValue(name, out Action build)) { Debug.LogError("Scene " + name + " is not registered"); return; }
			foreach (Transform r in roots.ToList()) if (!r.gameObject.persistent) DestroyNow(r.gameObject);
			coroutines.RemoveAll(c => c.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			Application.loadedLevelName = name;
			loading = true;
			try { build(); } finally { loading = false; }
			foreach (Transform r in roots.ToList()) Activate(r.gameObject);
		}
		/// <summary>Loads a scene at once (the start, and tests); scripts load at the end of a frame.</summary>
		public static void Load(string name) { LoadNow(name); }

		public static IEnumerable<GameObject> AllObjects()
		{
			foreach (Transform r in roots.ToList())
				foreach (GameObject g in Walk(r)) yield return g;
		}
		static IEnumerable<GameObject> Walk(Transform t)
		{
			yield return t.gameObject;
			foreach (Transform c in t.children.ToList())
				foreach (GameObject g in Walk(c)) yield return g;
		}

		public static string PathOf(GameObject go)
		{
			string p = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
			return p;
		}

		/// <summary>Finds by name or by the end of a "a/b/c" path; active objects only when activeOnly.</summary>
		public static GameObject Find(string path, bool activeOnly)
		{
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject g in AllObjects())
			{
				if (activeOnly && !g.activeInHierarchy) continue;
				Transform t = g.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && (!path.StartsWith("/") || t == null)) return g;
			}
			return null;
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject root)
		{
			foreach (GameObject g in Walk(root.transform))
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) yield return b;
		}

		internal static void Activate(GameObject root)
		{
			if (loading || !root.activeInHierarchy) return;
			foreach (GameObject g in Walk(root.transform).ToList())
			{
				if (!g.activeInHierarchy) continue;
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (b.destroyed || !g.activeInHierarchy) continue;
					if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
					if (b.enabled && g.activeInHierarchy) Call(b, "OnEnable", null);
				}
			}
		}

		internal static void ActiveChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			if (now) { Activate(go); return; }
			foreach (GameObject g in Walk(go.transform))
				foreach (Animator a in g.components.OfType<Animator>()) a.ResetParameters();
			foreach (MonoBehaviour b in Behaviours(go).ToList())
			{
				if (!b.awoken) continue;
				StopCoroutines(b, null);
				if (b.enabled) Call(b, "OnDisable", null);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			// Disabling a script here also stops its coroutines. Unity stops them only when the
			// GameObject is deactivated or the script is destroyed, so there a coroutine keeps
			// running on a disabled MonoBehaviour.
			if (!(b is MonoBehaviour m) || loading || !b.gameObject.activeInHierarchy || !m.awoken) return;
			if (b.enabled) Call(m, "OnEnable", null);
			else { StopCoroutines(m, null); Call(m, "OnDisable", null); }
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is MonoBehaviour b && !loading && c.gameObject.activeInHierarchy)
			{
				b.awoken = true;
				Call(b, "Awake", null);
				if (b.enabled) Call(b, "OnEnable", null);
			}
		}

		// ---- messages ----

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1)
					.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a method by name, public or not; a parameterless one also takes a message with an argument.</summary>
		public static object Invoke(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) { Debug.LogError(b.GetType().Name + " has no method " + name); return null; }
			object[] args = m.GetParameters().Length == 0 ? new object[0] : new[] { arg };
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}
		internal static bool Call(MonoBehaviour b, string name, object arg)
		{
			if (b.destroyed || Method(b.GetType(), name) == null) return false;
			try { Invoke(b, name, arg); }
			catch (Exception e) { Debug.LogError(e); }
			return true;
		}
		/// <summary>Sends a Unity message to every script on the object.</summary>
		public static void Message(GameObject go, string name, object arg = null)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (b.enabled && go.activeInHierarchy) Call(b, name, arg);
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because " + owner.name + " is inactive");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, name = name };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == (object)owner && (name == null || c.name == name)) c.stopped = true;
		}

		static void Step(Coroutine co)
		{
			while (!co.stopped)
			{
				IEnumerator it = co.stack.Peek();
				bool moved;
				try { moved = it.MoveNext(); }
				catch (Exception e) { Debug.LogError(e); co.done = true; return; }
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; return; }
					continue;
				}
				if (co.stopped) return;
				object y = it.Current;
				co.frame = frame; co.realtime = co.endOfFrame = false; co.waitFor = null; co.resumeAt = 0;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (y is WaitForSeconds w) co.resumeAt = time + w.seconds;
				else if (y is WaitForSecondsRealtime r) { co.realtime = true; co.resumeAt = realtime + r.seconds; }
				else if (y is WaitForEndOfFrame) co.endOfFrame = true;
				else if (y is Coroutine other) co.waitFor = other;
				return;
			}
		}

		static bool Ready(Coroutine c)
		{
			if (c.stopped || c.done || c.endOfFrame || c.frame >= frame) return false;
			if (c.waitFor != null) return c.waitFor.done || c.waitFor.stopped;
			return (c.realtime ? realtime : time) >= c.resumeAt - 1e-6;
		}

		// ---- destroy, invoke, posting ----

		internal static void ScheduleDestroy(Object obj, float t) { destroys.Add((obj, time + Math.Max(0, t))); }
		internal static void ScheduleInvoke(MonoBehaviour b, string name, float t) { invokes.Add((b, name, time + t)); }
		/// <summary>Runs an action at the start of the next frame (messages from outside, as Android's UnitySendMessage).</summary>
		public static void Post(Action a) { posted.Add(a); }

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				bool was = go.activeInHierarchy;
				foreach (Transform c in go.transform.children.ToList()) DestroyNow(c.gameObject);
				// Destroying a GameObject here sends OnDisable to its awoken, enabled scripts but
				// never sends OnDestroy, which Unity sends to each script that was awoken.
				if (was)
					foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>())
						if (b.awoken && b.enabled) Call(b, "OnDisable", null);
				foreach (Component c in go.components) { c.destroyed = true; if (c is MonoBehaviour m) StopCoroutines(m, null); }
				if (go.transform.parentField != null) go.transform.parentField.children.Remove(go.transform);
				else roots.Remove(go.transform);
				go.destroyed = true;
			}
			else if (obj is Component comp)
			{
				// A script destroyed on its own only has its coroutines stopped and is removed.
				// Unity would also send it OnDisable, if it was enabled on an active object, and
				// OnDestroy.
				if (comp is MonoBehaviour m) StopCoroutines(m, null);
				comp.gameObject.components.Remove(comp);
				comp.destroyed = true;
			}
			else obj.destroyed = true;
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return original.CloneShallow();
			var map = new Dictionary<object, object>();
			bool wasLoading = loading;
			loading = true;
			GameObject copy;
			try { copy = CloneTree(source, null, map); }
			finally { loading = wasLoading; }
			foreach (object c in map.Values.OfType<Component>().ToList()) Remap(c, map);
			Activate(copy);
			return original is Component ? (Object)map[original] : copy;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			bool wasAssets = buildingAssets;
			buildingAssets = false;
			GameObject go = new GameObject(parent == null ? src.name + "(Clone)" : src.name);
			buildingAssets = wasAssets;
			go.tag = src.tag; go.layer = src.layer; go.activeField = src.activeSelf;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localScale = src.transform.localScale;
			go.transform.rotation = src.transform.rotation;
			if (parent != null) go.transform.SetParent(parent);
			go.transform.localPosition = parent == null ? src.transform.position : src.transform.localPosition;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies every field, private and non-serialized ones included, so
				// a clone keeps the original's runtime state. Unity's Instantiate copies only
				// serialized fields and leaves the rest at their initial values.
				Component cc = (Component)c.CloneShallow();
				if (cc is MonoBehaviour m) { m.awoken = false; m.started = false; }
				cc.destroyed = false;
				cc.gameObject = go;
				go.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in src.transform.children) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		static void Remap(object component, Dictionary<object, object> map)
		{
			for (Type t = component.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "go") continue;
					// References are swapped into the clone only in plain fields and Object
					// arrays. A List of references still points at the original's objects, whereas
					// Unity also remaps serialized lists.
					object v = f.GetValue(component);
					if (v != null && map.TryGetValue(v, out object inside)) f.SetValue(component, inside);
					else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
					{
						Array copy = (Array)arr.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) != null && map.TryGetValue(copy.GetValue(i), out object e)) copy.SetValue(e, i);
						f.SetValue(component, copy);
					}
				}
		}

		// ---- the frame ----

		static List<MonoBehaviour> Live()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject g in AllObjects())
				if (g.activeInHierarchy)
					foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>()) if (b.enabled) list.Add(b);
			return list;
		}

		/// <summary>Runs Start where due, so that the next event reaches started scripts.</summary>
		public static void RunStarts()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (MonoBehaviour b in Live())
					if (b.awoken && !b.started && b.isActiveAndEnabled && !b.destroyed)
					{ b.started = true; any = true; Call(b, "Start", null); }
			}
		}

		/// <summary>One frame: Start, Update, coroutines and Invoke, end of frame (destroys, scene loads).</summary>
		public static void Step()
		{
			frame++;
			realtime += frameTime;
			Time.deltaTime = frameTime * Time.timeScale;
			time += Time.deltaTime;
			foreach (Action a in posted.ToList()) { posted.Remove(a); a(); }
			RunStarts();
			foreach (MonoBehaviour b in Live())
				if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update", null);
			foreach (Coroutine c in coroutines.ToList())
				if (Ready(c)) Step(c);
			foreach (var inv in invokes.ToList())
				if (time >= inv.at - 1e-6) { invokes.Remove(inv); if (!inv.owner.destroyed) Invoke(inv.owner, inv.method, null); }
			foreach (Coroutine c in coroutines.ToList())
				if (c.endOfFrame && !c.stopped && !c.done) Step(c);
			coroutines.RemoveAll(c => c.stopped || c.done);
			foreach (var d in destroys.ToList())
				if (time >= d.at - 1e-6) { destroys.Remove(d); DestroyNow(d.obj); }
			Input.EndFrame();
			if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadNow(s); }
		}

		/// <summary>Runs frames until the given seconds of unscaled time have passed.</summary>
		public static void Wait(float seconds)
		{
			for (double end = realtime + seconds - 1e-6; realtime < end;) Step();
		}
	}
}
