// Stands in for the Unity engine: the members that the scripts call, a frame loop and plain physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static void Destroy(GameObject obj, float t = 0) => obj.dieAt = Time.time + t;
		public static void DontDestroyOnLoad(GameObject obj) => obj.keep = true;
		/// <summary>
		/// The copy here gets no tag and is always active, unlike Unity, which copies the
		/// original's tag and active state.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject(original.name);
			copy.transform.position = position;
			foreach (var c in original.parts) copy.parts.Add(c.Copy(copy));
			return copy;
		}
	}

	public class GameObject : Object {
		public string name, tag;
		public GameObject parent;
		public bool active = true, keep;
		public float dieAt = float.MaxValue;
		public Transform transform = new();
		public List<Component> parts = new();
		public GameObject(string name = "New Game Object") { this.name = name; Engine.all.Add(this); }
		public bool live => active && (parent == null || parent.live);
		string path => parent == null ? name : parent.path + "/" + name;
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; parts.Add(c); return c; }
		public T GetComponent<T>() where T : Component => (T)parts.Find(c => c is T);
		public void SetActive(bool value) => active = value;
		/// <summary>
		/// A child is found here only by its full path from the root, unlike Unity, where a bare
		/// name also matches objects under a parent.
		/// </summary>
		public static GameObject Find(string path) => Engine.all.Find(o => o.live && o.path == path);
		public static GameObject FindWithTag(string tag) => Engine.all.Find(o => o.live && o.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal Component Copy(GameObject g) { var c = (Component)MemberwiseClone(); c.gameObject = g; return c; }
	}
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { internal bool started; }
	public class Transform { public Vector3 position; }

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 up = new(0, 1, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}
	public struct Quaternion { public static Quaternion identity; }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool freezeRotation;
		HashSet<Collider> touching = new();
		public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
		// one physics step: fall, move, and tell what the body's collider comes to overlap
		internal void Step() {
			velocity.y -= 9.81f * Time.deltaTime;
			transform.position = transform.position + velocity * Time.deltaTime;
			var me = GetComponent<Collider>();
			var now = new HashSet<Collider>();
			// OnTriggerEnter reaches only the other object's scripts, and bodies pass through each
			// other, unlike Unity, which tells both sides and stops solid colliders.
			foreach (var o in Engine.all.ToArray())
				if (o.live && o != gameObject && o.GetComponent<Collider>() is Collider c && c.Overlaps(me) && now.Add(c) && !touching.Contains(c))
					foreach (var s in Engine.Scripts(o)) Engine.Call(s, "OnTriggerEnter", me);
			touching = now;
		}
	}
	public class Collider : Component {
		public Vector3 size;
		internal bool Overlaps(Collider o) {
			Vector3 a = transform.position, b = o.transform.position;
			return 2 * Math.Abs(a.x - b.x) < size.x + o.size.x && 2 * Math.Abs(a.y - b.y) < size.y + o.size.y && 2 * Math.Abs(a.z - b.z) < size.z + o.size.z;
		}
	}
	public class AudioSource : Component {
		public AudioClip clip;
		public void Play() => Console.WriteLine("sound: " + gameObject.name);
	}
	public class AudioClip { public float length; }

	public static class Time { public static float timeScale = 1, time, deltaTime; }
	public static class Input {
		public static HashSet<string> down = new();
		public static Dictionary<string, float> axes = new();
		public static bool GetButtonDown(string name) => down.Contains(name);
		public static float GetAxis(string name) => axes.GetValueOrDefault(name);
	}
	public static class Mathf {
		public static float Round(float f) => (float)Math.Round(f);
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}
	public static class Random {
		static System.Random random = new();
		public static float value => (float)random.NextDouble();
	}
	public static class Application {
		public static bool quitting;
		public static void Quit() => quitting = true;
		public static void LoadLevel(string name) { Engine.all.RemoveAll(o => !o.keep); Engine.load(); }
	}
	public static class Debug { public static void LogWarning(object message) => Console.WriteLine(message); }
	public static class Cursor { public static bool visible; }
	// kept in a file in the working directory
	public static class PlayerPrefs {
		public static int GetInt(string key) => File.Exists(key + ".pref") ? int.Parse(File.ReadAllText(key + ".pref")) : 0;
		public static void SetInt(string key, int value) => File.WriteAllText(key + ".pref", value.ToString());
	}

	// the scene's objects and the frame that runs their scripts
	public static class Engine {
		public static List<GameObject> all = new();
		public static Action load;
		public static void Call(MonoBehaviour m, string method, params object[] args) => m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(m, args);
		// the enabled scripts on the active objects
		public static IEnumerable<MonoBehaviour> Scripts(params GameObject[] objects) {
			foreach (var o in objects)
				foreach (var m in o.parts.OfType<MonoBehaviour>())
					if (o.live && m.enabled) yield return m;
		}
		static void CallAll(string method) { foreach (var m in Scripts(all.ToArray())) Call(m, method); }
		public static void Frame() {
			var fresh = Scripts(all.ToArray()).Where(m => !m.started).ToList();
			// Scripts that are disabled get no Awake here, unlike Unity, which calls Awake on an
			// active object's scripts even when they are disabled.
			foreach (var m in fresh) { m.started = true; Call(m, "Awake"); }
			foreach (var m in fresh) Call(m, "Start");
			if (Time.timeScale > 0) {
				Time.deltaTime = 0.02f;
				CallAll("FixedUpdate");
				foreach (var o in all.ToArray()) if (o.live) o.GetComponent<Rigidbody>()?.Step();
			}
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			CallAll("Update");
			CallAll("LateUpdate");
			Input.down.Clear();
			all.RemoveAll(o => o.dieAt <= Time.time);
		}
	}

	namespace UI {
		public class Text : Behaviour { public string text = ""; }
		public class Image : Behaviour { }
	}
	namespace EventSystems {
		public class EventSystem {
			public static EventSystem current = new();
			public void SetSelectedGameObject(GameObject selected) { }
		}
	}
}
