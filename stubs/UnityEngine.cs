// Stand-in for the Unity engine: not an engine, only the members that the scripts, iTween and the
// host call, so that the scripts build and run here. Engine is the host's side: it runs frames,
// taps and drags, and hands each loaded level to the host to build.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
		internal static List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static int pendingLevel = -1;
		// Called with each level that Application.LoadLevel loads, once the old scene is gone.
		public static Action<int> BuildLevel;

		// Ends the scene: its objects, their pending Starts and Invokes are gone.
		public static void Clear () {
			objects.Clear();
			unstarted.Clear();
			invokes.Clear();
			pendingLevel = -1;
		}

		// Advances the world by one frame of the given length.
		public static void Frame (float seconds) {
			Time.deltaTime = seconds;
			Time.time += seconds;
			RunStarts();
			foreach (var call in invokes.ToArray()) {
				if (call.time > Time.time) continue;
				invokes.Remove(call);
				call.behaviour.Call(call.method);
			}
			foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray()) {
				if (behaviour.enabled && behaviour.gameObject.components.Contains(behaviour)) behaviour.Call("Update");
			}
			Input.released = null;
			if (pendingLevel < 0) return;
			int level = pendingLevel;
			Clear();
			Application.loadedLevel = level;
			if (BuildLevel != null) BuildLevel(level);
		}

		static void RunStarts () {
			MonoBehaviour[] starting = unstarted.ToArray();
			unstarted.Clear();
			foreach (MonoBehaviour behaviour in starting) behaviour.Call("Start");
		}

		// Presses the pointer on the object, drags it to the world point and releases it there.
		public static void Click (GameObject target, Vector3 point) {
			RunStarts();
			target.SendMessage("OnMouseDown");
			Input.mousePosition = point;
			target.SendMessage("OnMouseDrag");
			target.SendMessage("OnMouseUp");
		}

		// The key reads as released during the next frame.
		public static void ReleaseKey (KeyCode key) {
			Input.released = key;
		}
	}

	public class Object {
		public static void Destroy (Object obj) {
			Component component = (Component)obj;
			component.gameObject.components.Remove(component);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.objects.SelectMany(o => o.GetComponents<T>()).FirstOrDefault();
		}
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		// Where the scene has no object of that name, a blank one stands in for it.
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
		}

		// Where the object has no T, a blank one stands in for it.
		public T GetComponent<T> () where T : Component {
			T component;
			return TryGetComponent(out component) ? component : AddComponent<T>();
		}

		public bool TryGetComponent<T> (out T component) {
			component = GetComponents<T>().FirstOrDefault();
			return component != null;
		}

		public T[] GetComponents<T> () {
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour) Engine.unstarted.Add((MonoBehaviour)component);
			return component;
		}

		public void SendMessage (string methodName) {
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>()) behaviour.Call(methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add((this, methodName, Time.time + time));
		}

		// Runs the method of that name, public or private, where this script has one.
		internal void Call (string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null) method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class BoxCollider : Behaviour {
	}

	public class Camera {
		public static Camera main = new Camera();
		// The screen maps to the world one to one.
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static float Distance (Vector2 a, Vector2 b) { return new Vector3(a.x - b.x, a.y - b.y, 0).magnitude; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition;
		internal static KeyCode? released;
		public static bool GetKeyUp (KeyCode key) { return released == key; }
	}

	// Kept in memory for the run; a key never saved reads 0.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Application {
		public static int loadedLevel;
		public static event Action quitting;
		// The level loads at the end of this frame.
		public static void LoadLevel (int index) { Engine.pendingLevel = index; }
		public static void Quit () { if (quitting != null) quitting(); }
	}

	public enum ScreenOrientation { Landscape }

	public static class Screen {
		public static bool fullScreen;
		public static ScreenOrientation orientation;
	}
}
