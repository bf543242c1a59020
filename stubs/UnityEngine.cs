// Stand-in for the Unity 4 engine (UnityEngine): only the members the game calls, plus Engine, the
// frame loop a host drives. It renders nothing; what a player would see or hear is printed as a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<int> build;
		public static bool quit, building;
		public static KeyCode key;
		public static int mouse = -1, held = -1;
		internal static int pending = -1;
		internal static double time;
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		public static void Log(string line) { if (!building) Console.WriteLine(line); }

		internal static void Set<T>(ref T field, T value, string line)
		{
			if (!Equals(field, value)) Log(line);
			field = value;
		}

		// Calls a method of a component by name, as Unity's messages do; an exception is logged, not thrown.
		public static void Call(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { m?.Invoke(target, args); }
			catch (TargetInvocationException e) { Console.WriteLine("Exception: " + e.InnerException); }
		}

		public static void Reset()
		{
			objects.Clear(); destroyed.Clear(); coroutines.Clear();
			quit = false; pending = -1; time = 0; key = KeyCode.None; mouse = held = -1;
			Time.timeScale = 1; PlayerPrefs.prefs = null;
		}

		public static void Load(int level)
		{
			objects.Clear(); destroyed.Clear(); coroutines.Clear();
			Application.loadedLevel = level;
			building = true; build(level); building = false;
			Log("scene " + level + " loaded");
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Live(GameObject g) { return objects.Contains(g) && g.activeInHierarchy; }

		// One frame of 0.1 s: Start, the host's input, Update, coroutines, then Destroy and LoadLevel.
		public static void Frame(Action input)
		{
			time += 0.1 * Time.timeScale;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Live(b.gameObject)) { b.started = true; Call(b, "Start"); }
			if (input != null) input();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b.gameObject)) Call(b, "Update");
			foreach (var c in coroutines.ToArray())
			{
				if (!Live(c.owner.gameObject)) coroutines.Remove(c);
				else if (!(c.routine.Current is WaitForSeconds w) || time >= w.end - 1e-6) Step(c.owner, c.routine);
			}
			key = KeyCode.None; mouse = -1;
			foreach (GameObject g in destroyed) Remove(g);
			destroyed.Clear();
			if (pending >= 0) { int level = pending; pending = -1; Load(level); }
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			coroutines.Remove((owner, routine));
			try { if (routine.MoveNext()) coroutines.Add((owner, routine)); }
			catch (Exception e) { Console.WriteLine("Exception: " + e); }
		}

		static void Remove(GameObject g)
		{
			if (!objects.Remove(g)) return;
			Log("removed " + g.name);
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			foreach (Transform t in g.transform.children.ToArray()) Remove(t.gameObject);
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject is accepted, and its components are copied shallowly onto a new root
		/// object without its children; Unity clones any Object together with its whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject o = (GameObject)original, g = new GameObject(o.name) { tag = o.tag };
			g.transform.position = position;
			foreach (Component c in o.components) g.components.Add(c.CopyTo(g));
			Engine.Log("placed " + g.name);
			return g;
		}

		/// <summary>
		/// Only a GameObject is accepted here; Unity also destroys a component passed on its own.
		/// </summary>
		public static void Destroy(Object obj) { Engine.destroyed.Add((GameObject)obj); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { Engine.Set(ref activeSelf, value, name + (value ? " active" : " inactive")); }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>
		/// A component without the method is skipped silently; Unity's default SendMessage logs an
		/// error when nothing receives it.
		/// </summary>
		public void SendMessage(string method, object value)
		{
			foreach (Component c in components.ToArray()) Engine.Call(c, method, value);
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CopyTo(GameObject g)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Step(this, routine); }
	}

	public class Transform
	{
		public GameObject gameObject;
		public Vector3 localPosition;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			// World position is the parent's plus the local offset, with no rotation or scale;
			// Unity applies the parent's rotation and scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Always +z whatever the rotation; Unity's forward follows the rotation.
		/// </summary>
		public Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Vector2 { public float x, y; }

	public struct Quaternion { public static Quaternion identity; }

	public enum KeyCode { None, Escape, R }

	public class WaitForSeconds
	{
		internal double end;
		public WaitForSeconds(float seconds) { end = Engine.time + seconds; }
	}

	public class AsyncOperation { }

	public static class Time { public static float timeScale = 1; }

	public static class Screen { public static bool lockCursor; }

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public static class Input
	{
		/// <summary>
		/// Always 0, so touch input never occurs here.
		/// </summary>
		public static int touchCount { get { return 0; } }
		public static bool GetKey(KeyCode key) { return Engine.key == key; }
		public static bool GetMouseButton(int button) { return Engine.mouse == button || Engine.held == button; }
		public static bool GetMouseButtonDown(int button) { return Engine.mouse == button; }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel(int level) { Engine.pending = level; }
		public static AsyncOperation LoadLevelAsync(int level) { LoadLevel(level); return new AsyncOperation(); }
		public static void Quit() { Engine.Log("quit"); Engine.quit = true; }
		public static void OpenURL(string url) { Engine.Log("open " + url); }
	}

	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// Host side: a prefab is kept out of the scene and handed out by name.
		public static void Add(GameObject prefab)
		{
			Engine.objects.Remove(prefab);
			prefabs[prefab.name] = prefab;
		}

		public static Object Load(string path) { return prefabs.TryGetValue(path, out GameObject p) ? p : null; }
	}

	// Kept in the file named by PLAYERPREFS (default PlayerPrefs.txt), one Key=Value a line.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> prefs;
		static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, string> all
		{
			get
			{
				return prefs ??= File.Exists(path)
					? File.ReadAllLines(path).Where(l => l.Contains('=')).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
					: new Dictionary<string, string>();
			}
		}

		public static bool HasKey(string key) { return all.ContainsKey(key); }
		public static string GetString(string key) { return all.TryGetValue(key, out string v) ? v : ""; }
		public static int GetInt(string key) { return int.TryParse(GetString(key), out int v) ? v : 0; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		/// <summary>
		/// Every set rewrites the whole file at once; Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetString(string key, string value)
		{
			all[key] = value;
			File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
		}
	}

	public class AudioClip : Object { }

	public class AnimationClip : Object { }

	public class AudioSource : Component
	{
		float level = 1;
		public AudioClip clip;
		public float volume { get { return level; } set { Engine.Set(ref level, value, name + " volume " + value); } }
		public void Play() { Engine.Log(name + " plays " + clip.name); }
	}

	public class Animation : Component
	{
		public AnimationClip clip;
		public void Play() { Engine.Log(name + " animation " + clip.name); }
	}

	public class Camera : Component
	{
		float view = 60;
		public float fieldOfView { get { return view; } set { Engine.Set(ref view, value, "field of view " + value); } }
	}

	public class MeshRenderer : Component
	{
		/// <summary>
		/// A new renderer starts hidden here; Unity's starts enabled.
		/// </summary>
		bool shown;
		public bool enabled { get { return shown; } set { Engine.Set(ref shown, value, name + (value ? " shown" : " hidden")); } }
	}

	public class Collider : Component { }

	public class SphereCollider : Collider { public float radius = 1; }

	public class Collision { public GameObject gameObject; }

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// Nearest sphere collider on the ray; one that holds the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (GameObject g in Engine.objects)
			{
				SphereCollider s = g.GetComponent<SphereCollider>();
				if (s == null || !g.activeInHierarchy) continue;
				Vector3 to = g.transform.position - origin;
				float along = to.x * direction.x + to.y * direction.y + to.z * direction.z;
				float off = to.magnitude * to.magnitude - along * along, r = s.radius * s.radius;
				if (to.magnitude <= s.radius || along < 0 || off > r) continue;
				float distance = along - (float)Math.Sqrt(r - off);
				if (hit.collider == null || distance < hit.distance) hit = new RaycastHit { collider = s, distance = distance };
			}
			return hit.collider != null;
		}
	}
}
