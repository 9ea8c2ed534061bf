// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour): not Unity, only the members that src/ uses, with Unity's
// rules for hierarchy, lifecycle, Destroy, Instantiate and DontDestroyOnLoad, plus the
// find-or-create rule (README) for the scene and prefab data that is not here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public string name
		{
			get { return this is Component c && (object)c.go != null ? c.go.name : _name; }
			set { if (this is Component c) c.go.name = value; else _name = value; }
		}

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object x, Object y)
		{
			if (IsNull(x) || IsNull(y)) return IsNull(x) && IsNull(y);
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Only the name is returned here; Unity's ToString also adds the object's type in
		/// parentheses.
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj)) Engine.destroys.Add((obj, Engine.time + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target is Component c ? c.go : target as GameObject;
			// Here the whole root of any object is kept, whereas Unity's DontDestroyOnLoad only
			// warns and has no effect on an object that is not a root.
			if ((object)g != null) g.transform.root.go.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var src = original is Component c ? c.go : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			var copy = src.CopyTree(null, map);
			foreach (var pair in map)
				if (pair.Value is Component comp) Engine.Remap(comp, map);
			// The rotation argument is ignored here, whereas Unity gives it to the copy.
			copy.transform.position = position;
			Engine.AddRoot(copy);
			copy.Activate();
			return original is Component oc ? map[oc] : copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, prefab;
		Transform _transform;

		public GameObject(string name)
		{
			this.name = name;
			_transform = new Transform();
			_transform.go = this;
			components.Add(_transform);
			Engine.AddRoot(this);
		}
		internal GameObject(string name, bool prefab)
		{
			this.name = name; this.prefab = prefab;
			_transform = new Transform();
			_transform.go = this;
			components.Add(_transform);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null ? !prefab : transform.parent.go.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			if (!value) foreach (var b in Engine.Live(this)) Engine.Disable(b);
			active = value;
			if (!was && activeInHierarchy) Activate();
		}

		internal void Activate()
		{
			if (!activeInHierarchy) return;
			foreach (var b in Engine.Live(this)) Engine.Enable(b);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		internal Component AddComponent(Type t)
		{
			var c = (Component)Activator.CreateInstance(t);
			c.go = this;
			components.Add(c);
			Engine.all.Add(c);
			foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (Find(r.type) == null) AddComponent(r.type);
			if (activeInHierarchy) Engine.Enable(c);
			return c;
		}

		internal Component Find(Type t)
		{
			foreach (var c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>()
		{
			// A missing component that can be added is created and returned here, whereas Unity's
			// GetComponent returns null.
			var c = Find(typeof(T));
			if (c == null && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
				c = AddComponent(typeof(T));
			return (T)(object)c;
		}

		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			Transform found = null;
			foreach (var root in Engine.Roots())
			{
				// Inactive objects are found too, unlike Unity's GameObject.Find, which returns
				// only active ones.
				found = parts.Length == 1 ? root.transform.Search(parts[0]) : root.name == parts[0] ? root.transform.Path(parts, 1, false) : null;
				if (found != null) return found.go;
			}
			// A path that matches nothing is built here from new objects, and its last object is
			// returned, whereas Unity returns null.
			var g = Array.Find(Engine.Roots(), r => r.name == parts[0]) ?? new GameObject(parts[0]);
			return g.transform.Path(parts, 1, true).go;
		}

		internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name, false) { active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			if (parent != null) copy.transform.SetParent(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (var c in components)
			{
				if (c is Transform || c.destroyed) continue;
				var cc = c.Clone();
				cc.go = copy;
				copy.components.Add(cc);
				Engine.all.Add(cc);
				map[c] = cc;
			}
			foreach (var child in transform.children.ToArray()) child.go.CopyTree(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started, onEnabled;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }

		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent)
			{
				var c = t.go.Find(typeof(T));
				if (c != null && t.go.activeInHierarchy) return (T)(object)c;
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (var c in go.components) if (!c.destroyed && c is T x) list.Add(x);
			return list.ToArray();
		}

		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			Collect(transform, list);
			return list.ToArray();
		}
		static void Collect<T>(Transform t, List<T> list)
		{
			if (!t.go.activeInHierarchy) return;
			foreach (var c in t.go.components) if (!c.destroyed && c is T x) list.Add(x);
			foreach (var child in t.children) Collect(child, list);
		}

		internal virtual Component Clone()
		{
			var c = (Component)MemberwiseClone();
			c.awoken = c.started = c.onEnabled = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (value && go.activeInHierarchy) Engine.Enable(this);
				if (!value) Engine.Disable(this);
			}
		}
		public bool isActiveAndEnabled { get { return _enabled && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 position
		{
			// The world position is only the sum of local positions here, whereas Unity also
			// applies each parent's rotation and scale.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}
		internal Transform root { get { return _parent == null ? this : _parent.root; } }

		public Transform parent { get { return _parent; } set { SetParent(value); } }
		public void SetParent(Transform parent)
		{
			// The local position is kept as it is, so the world position moves, whereas Unity's
			// SetParent(parent) keeps the world position.
			if (_parent != null) _parent.children.Remove(this);
			else Engine.roots.Remove(go);
			_parent = parent;
			if (parent != null) parent.children.Add(this);
			else Engine.AddRoot(go);
		}

		/// <summary>
		/// Missing children along the path are created here, whereas Unity's Transform.Find returns
		/// null.
		/// </summary>
		public Transform Find(string name) { return Path(name.Split('/'), 0, true); }
		public Transform FindChild(string name) { return Find(name); }

		internal Transform Path(string[] parts, int i, bool create)
		{
			if (i == parts.Length) return this;
			Transform next = null;
			foreach (var c in children) if (!c.go.destroyed && c.name == parts[i]) { next = c; break; }
			if (next == null)
			{
				if (!create) return null;
				next = (go.prefab ? new GameObject(parts[i], true) : new GameObject(parts[i])).transform;
				next.SetParent(this);
			}
			return next.Path(parts, i + 1, create);
		}

		internal Transform Search(string n)
		{
			if (name == n) return this;
			foreach (var c in children)
			{
				var f = c.go.destroyed ? null : c.Search(n);
				if (f != null) return f;
			}
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	/// <summary>The host side of the stand-in: the frame loop, taps, scene loads. Called by the Player.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Component> all = new List<Component>();
		internal static readonly List<(Object, float)> destroys = new List<(Object, float)>();
		internal static float time;
		internal static string pendingScene;
		internal static bool escape;
		public static string activeScene = "";
		public static bool quit;
		/// <summary>Builds the objects of a scene after it becomes the active one.</summary>
		public static Action<string> sceneBuilder;
		/// <summary>Gives a prefab, as it is first loaded, the scripts it carries that no code asks for.</summary>
		public static Action<GameObject> prefabBuilder;
		public static Action<string> output = Console.WriteLine;

		public static bool LoadPending { get { return pendingScene != null; } }

		internal static void AddRoot(GameObject g) { if (!g.prefab && !roots.Contains(g)) roots.Add(g); }
		public static GameObject[] Roots() { return roots.FindAll(g => !g.destroyed).ToArray(); }

		internal static IEnumerable<Component> Live(GameObject g)
		{
			var list = new List<Component>();
			Gather(g.transform, list);
			return list;
		}
		static void Gather(Transform t, List<Component> list)
		{
			foreach (var c in t.go.components.ToArray()) if (!c.destroyed && !(c is Transform)) list.Add(c);
			foreach (var child in t.children.ToArray()) if (child.go.active) Gather(child, list);
		}

		internal static void Enable(Component c)
		{
			if (c.destroyed || !c.go.activeInHierarchy) return;
			if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
			if (c is Behaviour b && !b.enabled || c.onEnabled || c.destroyed) return;
			c.onEnabled = true;
			Call(c, "OnEnable");
		}
		internal static void Disable(Component c)
		{
			if (!c.onEnabled) return;
			c.onEnabled = false;
			Call(c, "OnDisable");
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		public static bool Call(Component c, string method)
		{
			var key = (c.GetType(), method);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = c.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m == null) return false;
			try { m.Invoke(c, null); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			return true;
		}

		static void Report(Exception e)
		{
			output("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
		}

		/// <summary>Delivers a mouse press to the scripts on the object (Unity's OnMouseDown), after the
		/// Start of every component that has not started yet, as Unity's frame runs them first.</summary>
		public static void Tap(GameObject g)
		{
			StartNew(all.ToArray());
			foreach (var c in g.components.ToArray())
				if (!c.destroyed && g.activeInHierarchy) Call(c, "OnMouseDown");
		}

		public static void Back() { escape = true; }

		/// <summary>One frame: Start for new components, Update for all, then the end-of-frame work.</summary>
		public static void Frame()
		{
			var snapshot = all.ToArray();
			StartNew(snapshot);
			foreach (var c in snapshot)
				if (Runs(c) && c.started) Call(c, "Update");
			escape = false;
			AudioSource.EndFrame();
			time += 1f / 30f;
			EndFrame();
		}
		static void StartNew(Component[] components)
		{
			foreach (var c in components)
				if (Runs(c) && !c.started) { c.started = true; Call(c, "Start"); }
		}
		static bool Runs(Component c)
		{
			return !c.destroyed && c.go.activeInHierarchy && c.awoken && (!(c is Behaviour b) || b.enabled);
		}

		static void EndFrame()
		{
			var due = destroys.FindAll(d => d.Item2 <= time);
			destroys.RemoveAll(d => d.Item2 <= time);
			foreach (var d in due) Kill(d.Item1);
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				foreach (var g in Roots()) if (!g.kept) Kill(g);
				activeScene = scene;
				output("scene: " + scene);
				sceneBuilder?.Invoke(scene);
			}
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				foreach (var c in Live(g)) Disable(c);
				foreach (var t in g.transform.GetComponentsInChildrenAll())
				{
					foreach (var c in t.go.components) { if (c.awoken && !c.destroyed) Call(c, "OnDestroy"); c.destroyed = true; all.Remove(c); }
					t.go.destroyed = true;
				}
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				roots.Remove(g);
			}
			else if (o is Component c && !(c is Transform))
			{
				Disable(c);
				if (c.awoken) Call(c, "OnDestroy");
				c.destroyed = true;
				all.Remove(c);
				c.go.components.Remove(c);
			}
		}

		internal static List<Transform> GetComponentsInChildrenAll(this Transform t)
		{
			var list = new List<Transform> { t };
			foreach (var c in t.children) list.AddRange(c.GetComponentsInChildrenAll());
			return list;
		}

		/// <summary>Points the copied scripts' references into the copied hierarchy, as Instantiate does.</summary>
		internal static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
					else if (f.GetValue(c) is Array a && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						var copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
						f.SetValue(c, copy);
					}
				}
		}

		/// <summary>Clears every object, for a fresh start of the Player in the same process.</summary>
		public static void Reset()
		{
			roots.Clear(); all.Clear(); destroys.Clear();
			pendingScene = null; activeScene = ""; quit = false; escape = false; time = 0;
			PlayerPrefs.Clear();
		}
	}
}
