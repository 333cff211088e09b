// Stand-in for the game engine (UnityEngine): a plain world of objects, components and a frame loop,
// written from what the game's scripts call, so that they run without the engine. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute { }

	public class Object
	{
		string ownName = "";
		internal bool destroyed;
		public virtual string name { get => ownName; set => ownName = value; }

		static bool alive(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => alive(a) && alive(b) ? ReferenceEquals(a, b) : !alive(a) && !alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => alive(o);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		public static T Instantiate<T>(T original) where T : Object
		{
			if (original is GameObject g)
				return (T)(Object)g.copy();
			var c = (Component)(Object)original;
			int index = c.gameObject.components.IndexOf(c);
			return (T)(Object)c.gameObject.copy().components[index];
		}

		/// <summary>
		/// Destroys at once, detaching from the parent and calling OnDestroy during the call,
		/// unlike Unity, which completes destruction after the current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (!alive(o)) return;
			if (o is GameObject g)
			{
				g.transform.parent?.children.Remove(g.transform);
				g.destroyTree();
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				if (c is MonoBehaviour b) EngineLoop.call(b, "OnDestroy");
			}
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var g in GameObject.all.ToList())
				if (g.activeInHierarchy && g.GetComponent<T>() is T found) return found;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, new Transform()) { }
		GameObject(string name, Transform t)
		{
			this.name = name;
			transform = t;
			t.gameObject = this;
			components.Add(t);
			all.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only flips the flag and calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Searches inactive children too, unlike Unity, whose default finds components only on
		/// active objects.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			var mine = GetComponent<T>();
			if (mine != null) return mine;
			foreach (var child in transform.children)
			{
				var found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>
		/// A method no behaviour has is skipped silently, unlike Unity, which by default logs an
		/// error when no receiver is found.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) EngineLoop.call(b, methodName);
		}

		internal GameObject copy()
		{
			var t = transform;
			var g = new GameObject(name + "(Clone)", (Transform)t.copy()) { active = active, tag = tag };
			foreach (var c in components.Skip(1))
			{
				var cc = c.copy();
				cc.gameObject = g;
				g.components.Add(cc);
			}
			foreach (var child in t.children.ToList())
				child.gameObject.copy().transform.SetParent(g.transform, false);
			return g;
		}

		internal void destroyTree()
		{
			foreach (var child in transform.children.ToList()) child.gameObject.destroyTree();
			destroyed = true;
			all.Remove(this);
			foreach (var c in components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour b) EngineLoop.call(b, "OnDestroy");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

		internal Component copy()
		{
			var c = (Component)MemberwiseClone();
			c.copied();
			return c;
		}
		// Lets a component take its own copy of what it holds by reference.
		internal virtual void copied() { }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal override void copied() { started = false; }
		public void StartCoroutine(IEnumerator routine) => EngineLoop.step(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		internal override void copied() { children = new List<Transform>(); parentT = null; }

		public Transform parent { get => parentT; set => SetParent(value); }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Adds up local positions only and ignores the parents' scale and rotation, unlike Unity's
		/// world position.
		/// </summary>
		public Vector3 position
		{
			get => (parentT == null ? Vector3.zero : parentT.position) + localPosition;
			set => localPosition = value - (parentT == null ? Vector3.zero : parentT.position);
		}
		public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			var world = position;
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
			if (worldPositionStays) position = world;
		}
		public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }
	}

	public class RectTransform : Transform
	{
		public Rect rect;
		public Vector2 pivot;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 size => new Vector2(width, height);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1);
		public static Color green => new Color(0, 1, 0);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
		public static Color blue => new Color(0, 0, 1);
		public static implicit operator Color32(Color c) => new Color32(b8(c.r), b8(c.g), b8(c.b), b8(c.a));
		static byte b8(float f) => (byte)Math.Round(Math.Clamp(f, 0, 1) * 255);
		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
	}

	public static class Random
	{
		static readonly System.Random rnd = new System.Random();
		public static int Range(int min, int max) => rnd.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public static class Time
	{
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; internal set; }
		internal static double now;
		public static float time => (float)now;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string lastOpenedURL;
		static string dataPath = Path.Combine(AppContext.BaseDirectory, "save");
		/// <summary>
		/// Settable, and creates its folder when read, unlike Unity, where the path is read-only
		/// and fixed by the platform.
		/// </summary>
		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set => dataPath = value;
		}
		public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		/// <summary>
		/// Prints the address and opens no browser, unlike Unity.
		/// </summary>
		public static void OpenURL(string url)
		{
			lastOpenedURL = url;
			Console.WriteLine("[browser] " + url);
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static HashSet<KeyCode> next = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	// Saved settings: kept in a file under persistentDataPath, written on every change.
	public static class PlayerPrefs
	{
		static string loadedFrom;
		static Dictionary<string, int> ints;
		static Dictionary<string, string> strings;

		static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		static void load()
		{
			if (loadedFrom == file) return;
			loadedFrom = file;
			ints = new Dictionary<string, int>();
			strings = new Dictionary<string, string>();
			if (!File.Exists(file)) return;
			foreach (var line in File.ReadAllLines(file))
			{
				var part = line.Split('\t', 3);
				if (part[0] == "i") ints[part[1]] = int.Parse(part[2]);
				else strings[part[1]] = part[2];
			}
		}
		static void save()
		{
			File.WriteAllLines(file, ints.Select(p => "i\t" + p.Key + "\t" + p.Value).Concat(strings.Select(p => "s\t" + p.Key + "\t" + p.Value)));
		}

		public static int GetInt(string key, int defaultValue = 0) { load(); return ints.TryGetValue(key, out var v) ? v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { load(); return strings.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { load(); ints[key] = value; save(); }
		public static void SetString(string key, string value) { load(); strings[key] = value; save(); }
		public static void DeleteKey(string key) { load(); ints.Remove(key); strings.Remove(key); save(); }
	}

	public static class Resources
	{
		/// <summary>
		/// Finds only sprites, and only when a matching png exists beside the program; any other
		/// type gives null, unlike Unity, which loads any asset type from a Resources folder.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			var png = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			return typeof(T) == typeof(Sprite) && File.Exists(png) ? (T)(Object)new Sprite { name = path } : null;
		}
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public List<AudioClip> played = new List<AudioClip>();
		internal override void copied() { played = new List<AudioClip>(); }
		/// <summary>
		/// Records the clip and plays no sound.
		/// </summary>
		public void PlayOneShot(AudioClip clip) => played.Add(clip);
		public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
		public Vector2 size = new Vector2(1, 1);
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class LineRenderer : Component
	{
		Vector3[] points = new Vector3[0];
		public float startWidth;
		public Color startColor, endColor;
		public bool useWorldSpace;
		public int sortingOrder;
		internal override void copied() { points = (Vector3[])points.Clone(); }
		public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
		public Vector3 GetPosition(int index) => points[index];
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public struct AnimatorStateInfo
	{
		public float length;
	}

	// Keeps the parameters the game sets; it plays no clips, so a state lasts no time.
	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public List<string> triggers = new List<string>();
		internal override void copied() { bools = new Dictionary<string, bool>(bools); triggers = new List<string>(); }
		public void SetTrigger(string name) => triggers.Add(name);
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
		/// <summary>
		/// Always reports a length of 0, unlike Unity, which gives the current state's length.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();
	}

	public class CanvasGroup : Component
	{
		public bool interactable = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// For the host, and nothing more: the frame loop (60 frames to a second of game time) and key presses.
	public static class EngineLoop
	{
		class Routine { public MonoBehaviour owner; public IEnumerator it; public double wakeAt; public int frame; }
		static List<Routine> routines = new List<Routine>();
		static double fixedTime;

		internal static void call(MonoBehaviour b, string methodName)
		{
			var m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { m?.Invoke(b, null); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}

		internal static void step(MonoBehaviour owner, IEnumerator it)
		{
			try
			{
				if (!it.MoveNext()) return;
			}
			catch (Exception e) { Debug.Log(e); return; }
			var wait = it.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, it = it, wakeAt = wait == null ? -1 : Time.now + wait.seconds, frame = Time.frameCount });
		}

		public static void PressKey(KeyCode key) => Input.next.Add(key);

		/// <summary>
		/// Calls no Awake or OnEnable, as Unity would; within a frame, Start runs before
		/// FixedUpdate, Update and then coroutines.
		/// </summary>
		public static void RunFrames(int count)
		{
			for (int f = 0; f < count; f++)
			{
				Time.frameCount++;
				Time.now += 1.0 / 60;
				Input.down = Input.next;
				Input.next = new HashSet<KeyCode>();
				var live = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
				foreach (var b in live.Where(b => !b.started)) { b.started = true; call(b, "Start"); }
				for (; fixedTime + Time.fixedDeltaTime <= Time.now; fixedTime += Time.fixedDeltaTime)
					foreach (var b in live.Where(b => !b.destroyed)) call(b, "FixedUpdate");
				foreach (var b in live.Where(b => !b.destroyed)) call(b, "Update");
				foreach (var r in routines.ToList())
				{
					if (r.wakeAt < 0 ? r.frame >= Time.frameCount : r.wakeAt > Time.now + 1e-9) continue;
					routines.Remove(r);
					// A deactivated object's coroutines carry on here, unlike Unity, which stops
					// them when the object is deactivated.
					if (!r.owner.destroyed) step(r.owner, r.it);
				}
				Input.down.Clear();
			}
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void RemoveAllListeners() => listeners.Clear();
		public void Invoke() { foreach (var l in listeners.ToList()) l(); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public Events.UnityEvent onClick = new Events.UnityEvent();
		internal override void copied() { onClick = new Events.UnityEvent(); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string lastLoaded;
		public static Action<string> hostLoad;
		/// <summary>
		/// Passes the name on at once and loads nothing, unlike Unity, which completes the load in
		/// a later frame.
		/// </summary>
		public static void LoadScene(string sceneName) { lastLoaded = sceneName; hostLoad?.Invoke(sceneName); }
		public static void LoadSceneAsync(string sceneName) => LoadScene(sceneName);
	}
}
