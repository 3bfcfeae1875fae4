// Stand-in for the Unity engine: only what the game's scripts call, plus the few members the example
// host needs to build a scene and run it. Engine is its loop; it draws, plays and simulates nothing else.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {

	public enum Space { Self }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// Unity returns the zero vector for a length of 1e-5 or less. Here only an exact zero
		/// vector comes back unchanged, and (0.000001, 0, 0) becomes (1, 0, 0).
		/// </summary>
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this * (1 / m) : this; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
	}

	public struct Bounds {
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public bool Intersects(Bounds other) {
			return Math.Abs(center.x - other.center.x) * 2 <= size.x + other.size.x
				&& Math.Abs(center.y - other.center.y) * 2 <= size.y + other.size.y
				&& Math.Abs(center.z - other.center.z) * 2 <= size.z + other.size.z;
		}
	}

	public static class Mathf {
		public static float PingPong(float t, float length) {
			// For a negative t the remainder is negative and the result leaves 0..length. For
			// example, t -1 with length 2 gives -1 here, while Unity's PingPong stays in range and
			// gives 1.
			float r = t % (length * 2);
			return length - Math.Abs(r - length);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Time {
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Debug {
		/// <summary>
		/// Messages go to standard error rather than Unity's console; the tests capture them there.
		/// </summary>
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Gizmos {
		public static Color color;
		/// <summary>
		/// Draws nothing, where Unity draws the line in the editor's scene view.
		/// </summary>
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public static class WWW {
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel(int index) {
			Console.WriteLine("LoadLevel " + index);
			Engine.pendingLevel = index;
		}
		/// <summary>
		/// Prints the address instead of opening it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in this dictionary for the process only, while Unity writes them to disk, so
		/// nothing survives a restart here.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Destruction is immediate here, while Unity delays it until after the current frame's
		/// updates. A destroyed GameObject's children stay in Engine.objects but count as inactive,
		/// since activeInHierarchy follows the parent chain.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject go) {
				go.destroyed = true;
				Engine.objects.Remove(go);
			} else if (obj is Component c) {
				c.gameObject.components.Remove(c);
			}
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// Any string is accepted here, while Unity throws on a tag not defined in the project. The
		/// race level sets tags such as "2".
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}
		/// <summary>
		/// Only the flag changes; OnEnable and OnDisable are never sent, unlike in Unity.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// Awake and OnEnable are never called here, and the new behaviour first runs in Engine's
		/// Start pass. Unity calls Awake during AddComponent.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}
		/// <summary>
		/// Matches the whole name among active objects only. A path with '/', which Unity would
		/// walk, is taken here as a plain name.
		/// </summary>
		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
		public void SendMessage(string methodName) { SendMessage(methodName, new object[0], true); }
		internal void SendMessage(string methodName, object[] args, bool requireReceiver) {
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo m = Engine.Method(b, methodName, args.Length);
				if (m == null)
					continue;
				received = true;
				Engine.Call(b, m, args);
			}
			if (!received && requireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	// Positions are offsets from the parent; there is no rotation or scale in this stand-in's maths.
	public class Transform {
		public GameObject gameObject;
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		public void Translate(float x, float y, float z) { localPosition = localPosition + new Vector3(x, y, z); }
		/// <summary>
		/// relativeTo is ignored and the angles just add up. With no rotation maths, they never
		/// turn position or movement.
		/// </summary>
		public void Rotate(float x, float y, float z, Space relativeTo) { localEulerAngles = localEulerAngles + new Vector3(x, y, z); }
	}

	public class Collider : Component {
		/// <summary>
		/// Unity's base Collider has no size; only BoxCollider does. Here every collider is an
		/// axis-aligned box of this size around the object's world position, never rotated or
		/// scaled.
		/// </summary>
		public Vector3 size = new Vector3(1, 1, 1);
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class Camera : Component { }

	public class CharacterController : Component {
		/// <summary>
		/// Moves by the full motion with no collision or sliding, and returns no CollisionFlags,
		/// unlike Unity.
		/// </summary>
		public void Move(Vector3 motion) { transform.position = transform.position + motion; }
	}

	public class AudioSource : Component {
		/// <summary>
		/// Plays nothing; Stop only prints the object's name.
		/// </summary>
		public void Stop() { Console.WriteLine("AudioSource " + name + " stopped"); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		/// <summary>
		/// Runs to the first yield at once, as Unity does, but returns no Coroutine, so a routine
		/// cannot be stopped by handle.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Engine.Step(new Engine.Routine { owner = this, body = routine }); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, next = Engine.now + time, rate = repeatRate });
		}
	}

	// The loop: a level is built by the host's Builder; each frame advances a fixed step scaled by
	// Time.timeScale and runs Start, Update, coroutines, InvokeRepeating and trigger entries.
	public static class Engine {
		/// <summary>
		/// Every frame is this fixed 0.02 s times timeScale, where Unity measures real frame time.
		/// At timeScale 1, 50 frames make one game second.
		/// </summary>
		public const float step = 0.02f;
		public static Action<int> Builder;
		public static List<GameObject> objects = new List<GameObject>();
		internal static double now;
		internal static int? pendingLevel;
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Repeat> invokes = new List<Repeat>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double resume; }
		internal class Repeat { public MonoBehaviour owner; public string method; public double next; public float rate; }

		public static void Load(int level) {
			foreach (GameObject o in objects.ToList())
				o.destroyed = true;
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			touching.Clear();
			pendingLevel = null;
			Application.loadedLevel = level;
			Builder(level);
			StartAll();
		}

		// Runs one frame; input, such as a button press, comes in before Update.
		public static void Frame(Action input = null) {
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			StartAll();
			if (input != null)
				Guard(input);
			foreach (MonoBehaviour b in Behaviours())
				if (b.started)
					Call(b, Method(b, "Update", 0), new object[0]);
			// A routine that yielded null waits for the clock to move 1e-5 past its yield, so with
			// timeScale 0 it never resumes. Unity resumes it on the next frame whatever the time
			// scale.
			foreach (Routine r in routines.ToList())
				if (r.owner.gameObject.activeInHierarchy && now + 1e-6 >= r.resume && routines.Remove(r))
					Step(r);
			foreach (Repeat r in invokes.ToList()) {
				if (!r.owner.gameObject.activeInHierarchy || now + 1e-6 < r.next)
					continue;
				r.next += r.rate;
				MethodInfo m = Method(r.owner, r.method, 0);
				if (m == null)
					Debug.Log("Trying to Invoke method: " + r.owner.GetType().Name + "." + r.method + " couldn't be called.");
				else
					Call(r.owner, m, new object[0]);
			}
			// Trigger checks run after Update and coroutines, while Unity's physics step sends
			// them before Update. Any two colliders count here, with no Rigidbody or isTrigger
			// needed, and OnTriggerStay is never sent.
			Triggers();
			if (pendingLevel.HasValue)
				Load(pendingLevel.Value);
		}

		// Runs frames until the given seconds of game time have passed.
		public static void Run(float seconds) {
			double end = now + seconds;
			while (now + 1e-6 < end)
				Frame();
		}

		public static void Pause(bool paused) {
			foreach (GameObject o in objects.ToList())
				if (o.activeInHierarchy)
					o.SendMessage("OnApplicationPause", new object[] { paused }, false);
		}

		internal static void Step(Routine r) {
			bool more = false;
			Guard(() => more = r.body.MoveNext());
			if (!more)
				return;
			r.resume = r.body.Current is WaitForSeconds w ? now + w.seconds : now + 1e-5;
			routines.Add(r);
		}

		internal static MethodInfo Method(MonoBehaviour b, string name, int args) {
			return b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
		}

		internal static void Call(MonoBehaviour b, MethodInfo m, object[] args) {
			if (m == null)
				return;
			Guard(() => {
				if (m.Invoke(b, args) is IEnumerator routine)
					b.StartCoroutine(routine);
			});
		}

		static void Guard(Action action) {
			try {
				action();
			} catch (Exception e) {
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
			}
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void StartAll() {
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started || !b.gameObject.activeInHierarchy)
					continue;
				b.started = true;
				Call(b, Method(b, "Start", 0), new object[0]);
			}
		}

		static void Triggers() {
			List<Collider> colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
			HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || !a.bounds.Intersects(b.bounds))
						continue;
					overlapping.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					// Each pair gets one OnTriggerEnter per side when its boxes first meet. The
					// second side is skipped if the first side's handler deactivated it.
					a.gameObject.SendMessage("OnTriggerEnter", new object[] { b }, false);
					if (b.gameObject.activeInHierarchy)
						b.gameObject.SendMessage("OnTriggerEnter", new object[] { a }, false);
				}
			}
			// Pairs that no longer overlap drop out, so meeting again raises OnTriggerEnter again.
			// Unity would also send OnTriggerExit when they part; that never happens here.
			touching = overlapping;
		}
	}
}
