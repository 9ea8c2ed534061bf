// Stand-in for the rest of the Unity engine that src/ uses (values, rendering, sound, input,
// scenes, resources, UI): not Unity, only the members in ../shared/unity-api.txt and the camera's
// ScreenToWorldPoint. Nothing is drawn or heard; values are kept so that the game's own code
// reads back what it set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color operator +(Color a, Color b) { return new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a); }
		public static Color operator -(Color a, Color b) { return new Color(a.r - b.r, a.g - b.g, a.b - b.b, a.a - b.a); }
		public static bool operator ==(Color l, Color r) { return l.r == r.r && l.g == r.g && l.b == r.b && l.a == r.a; }
		public static bool operator !=(Color l, Color r) { return !(l == r); }
		public override bool Equals(object o) { return o is Color c && this == c; }
		public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }
	}

	public struct Bounds
	{
		public Vector3 size { get; set; }
	}

	public struct Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
	}

	public class Random
	{
		static readonly System.Random rng = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// The maximum is never reached here, whereas Unity's float Range can return it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public class Debug
	{
		public static void Log(object message) { Engine.output(message?.ToString()); }
	}

	public enum RuntimePlatform { Android = 11 }
	public enum KeyCode { Escape = 27 }
	public enum TextAnchor { MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5 }

	public class Application
	{
		public static void OpenURL(string url) { Engine.output("open URL: " + url); }
		/// <summary>
		/// This is always 0 here, so it never reports Android.
		/// </summary>
		public static RuntimePlatform platform { get { return default(RuntimePlatform); } }
		public static void Quit() { Engine.quit = true; }
		public static int targetFrameRate { get; set; }
	}

	public class QualitySettings
	{
		public static int vSyncCount { get; set; }
	}

	public class Input
	{
		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && Engine.escape; }
		/// <summary>
		/// This is always zero here.
		/// </summary>
		public static Vector3 mousePosition { get { return default(Vector3); } }
	}

	public class PlayerPrefs
	{
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
		public static string GetString(string key, string defaultValue) { return strings.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetString(string key, string value) { strings[key] = value; }
		internal static void Clear() { strings.Clear(); }
	}

	public class WWW
	{
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}

	public class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		/// <summary>A prefab: a blank GameObject named after the path's last part, outside the scene
		/// (with the scripts the host's prefab table gives it).</summary>
		public static Object Load(string path) { return Load<GameObject>(path); }
		public static T Load<T>(string path) where T : Object
		{
			string key = typeof(T).Name + ":" + path;
			if (!loaded.TryGetValue(key, out var o))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				// This never returns null; Unity returns null for a path with no asset.
				o = typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object) ? new GameObject(name, true) : (Object)Activator.CreateInstance(typeof(T));
				o.name = name;
				if (o is GameObject prefab) Engine.prefabBuilder?.Invoke(prefab);
				loaded[key] = o;
			}
			return o as T;
		}
		/// <summary>
		/// This is always empty here.
		/// </summary>
		public static T[] LoadAll<T>(string path) { return new T[0]; }
	}

	public struct SortingLayer
	{
		public static int NameToID(string name) { return name == null ? 0 : name.GetHashCode(); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
	public class ExecuteInEditMode : Attribute { }
	public class PropertyAttribute : Attribute { }
	public class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }

	public class Sprite : Object { }
	public class Font : Object { }
	public class AudioClip : Object { }
	public class RuntimeAnimatorController : Object { }

	public class Renderer : Component
	{
		public Bounds bounds { get { return default(Bounds); } }
		public bool enabled { get; set; } = true;
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; }
		public int sortingOrder { get; set; }
	}
	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public Sprite sprite { get; set; }
	}
	public class TextMesh : Component
	{
		public TextAnchor anchor { get; set; }
		public float characterSize { get; set; } = 1f;
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public int fontSize { get; set; }
		public string text { get; set; }
	}
	public class Camera : Behaviour
	{
		/// <summary>
		/// The object is looked up or created by its name here, whereas Unity finds the camera by
		/// its MainCamera tag.
		/// </summary>
		public static Camera main { get { return GameObject.Find("MainCamera").GetComponent<Camera>(); } }
		public float orthographicSize { get; set; } = 5f;
		/// <summary>Orthographic, over a screen of 1280 by 720 pixels centred on the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2f * orthographicSize / 720f;
			var c = transform.position;
			return new Vector3(c.x + (p.x - 640f) * unit, c.y + (p.y - 360f) * unit, c.z + p.z);
		}
	}
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class GUILayer : Behaviour { }

	public class AudioSource : Behaviour
	{
		static readonly List<AudioSource> playing = new List<AudioSource>();
		bool _playing;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get { return _playing; } }
		/// <summary>A blank clip has no length: it plays until the end of this frame.</summary>
		public void Play() { _playing = true; playing.Add(this); }
		public void Stop() { _playing = false; }
		internal static void EndFrame()
		{
			foreach (var a in playing) a._playing = false;
			playing.Clear();
		}
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		public readonly Dictionary<string, float> values = new Dictionary<string, float>();
		/// <summary>
		/// This always returns true; Unity returns false when the mixer exposes no parameter of
		/// that name.
		/// </summary>
		public bool SetFloat(string name, float value) { values[name] = value; return true; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
		/// <summary>Takes effect at the end of the frame (Engine.Frame).</summary>
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Graphic : EventSystems.UIBehaviour { }
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; }
	}
}
