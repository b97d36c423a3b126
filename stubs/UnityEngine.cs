// A plain stand-in for the Unity engine, which can't be had here. It holds only what src/ calls, and what the
// start needs to build a scene, and does the engine's part: a scene of objects, a loop of fixed 0.02 s frames
// (Player), coroutines, box physics, taps, scene loads and PlayerPrefs. What a player would see or hear is
// a line on standard output; the log goes to standard error.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 operator - (Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public class Object {

		/// <summary>Copies a prefab or scene object, with copies of its components, into the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.components = source.components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) { Destroy(obj, 0); }

		/// <summary>The object goes at the end of the frame that is t scaled seconds on; the earliest request stands.</summary>
		public static void Destroy (Object obj, float t) {
			GameObject o = (GameObject)obj;
			double due;
			if (!Player.destroys.TryGetValue(o, out due) || Player.time + t < due)
				Player.destroys[o] = Player.time + t;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }

		internal Component CopyTo (GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {

		/// <summary>Runs the body to its first yield at once; the rest runs in the frames after.</summary>
		public void StartCoroutine (IEnumerator routine) { Player.Step(new Player.Routine { owner = this, body = routine }); }

		public static void print (object message) { Debug.Log(message); }
	}

	public class Transform : Component {
		Vector3 local;
		Transform up;
		public Quaternion rotation;

		/// <summary>A child keeps its place relative to its parent, so it moves with it.</summary>
		public Vector3 position {
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}

		public Transform parent {
			get { return up; }
			set { Vector3 p = position; up = value; position = p; }
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		bool self = true;

		/// <summary>A new object joins the current scene.</summary>
		public GameObject (string name) : this(name, true) { }

		GameObject (string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
				Player.scene.Add(this);
		}

		/// <summary>A prefab: an object kept outside the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab (string name) { return new GameObject(name, false); }

		public GameObject gameObject { get { return this; } }
		public bool active { get { return self; } }
		public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { self = value; }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject Find (string name) { return Player.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		public static GameObject[] FindGameObjectsWithTag (string tag) { return Player.scene.Where(o => o.tag == tag && o.activeInHierarchy).ToArray(); }

		/// <summary>Calls the method of that name, whatever its visibility, on every component here.</summary>
		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray())
				Player.Invoke(c, methodName, value);
		}
	}

	/// <summary>A box centred on its object's position.</summary>
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	/// <summary>Mass 1 and no gravity: it moves by its velocity, which AddForce raises.</summary>
	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 velocity;
		public void AddForce (Vector3 force) { velocity = velocity + force * Time.deltaTime; }
	}

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics {

		/// <summary>Hits the nearest enabled collider whose box holds the ray's x and y, at the face the ray enters.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			foreach (Collider c in Player.Colliders(true)) {
				Vector3 p = c.transform.position;
				float front = p.z - c.size.z / 2;
				if (Math.Abs(ray.origin.x - p.x) <= c.size.x / 2 && Math.Abs(ray.origin.y - p.y) <= c.size.y / 2 && (hit.collider == null || front < hit.point.z))
					hit = new RaycastHit { collider = c, point = new Vector3(ray.origin.x, ray.origin.y, front) };
			}
			return hit.collider != null;
		}
	}

	/// <summary>Looks down the z axis at the board: the screen spans x -8..8 and y -5..5.</summary>
	public class Camera {
		public static Camera main = new Camera();
		const float pixels = 80;

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = new Vector3(position.x / pixels - 8, position.y / pixels - 5, -10), direction = new Vector3(0, 0, 1) };
		}

		public Vector3 WorldToScreenPoint (Vector3 position) { return new Vector3((position.x + 8) * pixels, (position.y + 5) * pixels, position.z + 10); }
	}

	public static class Screen {
		public static readonly int width = 1280, height = 800;
	}

	public static class Input {
		public static Vector3 mousePosition;
		internal static bool tapped;
		public static bool GetButtonDown (string buttonName) { return tapped && buttonName == "Fire1"; }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Random {
		static System.Random generator = new System.Random();
		public static int seed { set { generator = new System.Random(value); } }
		public static float Range (float min, float max) { return min + (float)generator.NextDouble() * (max - min); }

		/// <summary>From min up to but not including max; where min is the larger, from max + 1 up to min.</summary>
		public static int Range (int min, int max) { return min <= max ? generator.Next(min, max) : generator.Next(max + 1, min + 1); }
	}

	public static class Application {
		/// <summary>The scene builders, by index, as the build settings list the scenes.</summary>
		public static Action[] levels;
		public static int loadedLevel = -1;
		internal static int next = -1;
		public static void LoadLevel (int index) { next = index; }
		public static void OpenURL (string url) { Console.WriteLine("open " + url); }
	}

	public class AudioSource : Component {
		public void Play () {
			if (!AudioListener.pause)
				Console.WriteLine("sound " + name);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Debug {
		public static void Log (object message) { Console.Error.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class GUIStyle {
		public int fontSize;
	}

	/// <summary>Ints kept in PlayerPrefs.txt in the working folder: read on first use, written by Save.</summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs () {
			if (prefs == null)
				prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return prefs;
		}

		public static int GetInt (string key) { int value; Prefs().TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { Prefs()[key] = value; }
		public static void Save () { File.WriteAllLines(file, Prefs().Select(p => p.Key + "=" + p.Value)); }
	}

	/// <summary>The player loop that the start and the tests drive: one Frame is 0.02 s of game time.</summary>
	public static class Player {
		public static List<GameObject> scene = new List<GameObject>();
		internal static double time;
		internal static Dictionary<GameObject, double> destroys = new Dictionary<GameObject, double>();
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Vector3? tap;

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
		}

		/// <summary>A tap at a screen point, taken by the next frame.</summary>
		public static void Tap (Vector3 screenPoint) { tap = screenPoint; }

		public static void Frame () {
			time += Time.deltaTime;
			MonoBehaviour[] live = Live<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in live.Where(b => !b.awoken)) { b.awoken = true; Invoke(b, "Awake", null); }
			foreach (MonoBehaviour b in live.Where(b => !b.started)) { b.started = true; Invoke(b, "Start", null); }
			Simulate();
			Input.tapped = tap != null;
			RaycastHit hit;
			if (tap != null) {
				Input.mousePosition = tap.Value;
				tap = null;
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
					hit.collider.gameObject.SendMessage("OnMouseDown", null);
			}
			Send("Update");
			foreach (Routine r in routines.Where(r => time >= r.wake - 1e-6).ToArray()) {
				routines.Remove(r);
				if (!r.owner.gameObject.destroyed)
					Step(r);
			}
			Send("OnGUI");
			foreach (GameObject o in destroys.Where(d => time >= d.Value - 1e-6).Select(d => d.Key).ToArray())
				Remove(o);
			if (Application.next >= 0) {
				foreach (GameObject o in scene.ToArray())
					Remove(o);
				routines.Clear();
				destroys.Clear();
				touching.Clear();
				Application.loadedLevel = Application.next;
				Application.next = -1;
				Application.levels[Application.loadedLevel]();
			}
		}

		internal static void Step (Routine r) {
			if (!r.body.MoveNext())
				return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = time + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		internal static void Invoke (Component c, string method, object value) {
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && !c.gameObject.destroyed)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		static void Send (string message) {
			foreach (MonoBehaviour b in Live<MonoBehaviour>().ToArray())
				if (b.started && b.gameObject.activeInHierarchy)
					Invoke(b, message, null);
		}

		static IEnumerable<T> Live<T> () { return scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()); }

		internal static IEnumerable<Collider> Colliders (bool triggers) { return Live<Collider>().Where(c => c.enabled && (triggers || !c.isTrigger)); }

		/// <summary>Moves the rigidbodies, then sends OnCollisionEnter both ways for each pair of solid boxes that overlap now and did not in the last frame.</summary>
		static void Simulate () {
			foreach (Rigidbody b in Live<Rigidbody>().Where(b => !b.isKinematic))
				b.transform.position = b.transform.position + b.velocity * Time.deltaTime;
			Collider[] solid = Colliders(false).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < solid.Length; i++)
				for (int j = i + 1; j < solid.Length; j++) {
					Vector3 a = solid[i].transform.position, b = solid[j].transform.position, sa = solid[i].size * 0.5f, sb = solid[j].size * 0.5f;
					Vector3 low = new Vector3(Math.Max(a.x - sa.x, b.x - sb.x), Math.Max(a.y - sa.y, b.y - sb.y), Math.Max(a.z - sa.z, b.z - sb.z));
					Vector3 high = new Vector3(Math.Min(a.x + sa.x, b.x + sb.x), Math.Min(a.y + sa.y, b.y + sb.y), Math.Min(a.z + sa.z, b.z + sb.z));
					if (low.x >= high.x || low.y >= high.y || low.z >= high.z)
						continue;
					now.Add((solid[i], solid[j]));
					if (touching.Contains((solid[i], solid[j])))
						continue;
					ContactPoint[] contact = { new ContactPoint { point = (low + high) * 0.5f } };
					solid[i].gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = solid[j].gameObject, contacts = contact });
					solid[j].gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = solid[i].gameObject, contacts = contact });
				}
			touching = now;
		}

		/// <summary>Takes an object out of the scene with its children; it gets no more messages.</summary>
		static void Remove (GameObject o) {
			destroys.Remove(o);
			o.destroyed = true;
			scene.Remove(o);
			foreach (GameObject child in scene.Where(c => c.transform.parent == o.transform).ToArray())
				Remove(child);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	/// <summary>What a scene wires to a button's click; a tap on its object calls it.</summary>
	public class Button : MonoBehaviour {
		public Action onClick;
		void OnMouseDown () { onClick(); }
	}
}
