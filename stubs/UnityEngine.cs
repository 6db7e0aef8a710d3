// Stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement), not Unity itself: only the
// members that the game's scripts, the example and the tests call. Engine, at the end, does the engine's own
// work: it loads the scenes that the host registers, runs their frames and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		/// <summary>
		/// This compares references only, unlike Unity, whose == also treats a destroyed object as
		/// equal to null.
		/// </summary>
		public static bool operator == (Object a, Object b) { return ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !ReferenceEquals (a, b); }
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		public static T FindObjectOfType<T> () where T : Component {
			return Engine.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<T> ()).FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
		/// defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;
		bool active = true;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component { return GetComponents<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () where T : Component { return components.OfType<T> ().ToArray (); }

		public static GameObject FindWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		public static void print (object message) { Engine.Log ("" + message); }
		public void Invoke (string methodName, float time) { Engine.Invoke (this, methodName, time); }
	}

	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}

	public class Transform : Component {
		/// <summary>
		/// position and parent are independent fields. Setting parent neither keeps nor offsets the
		/// child's position, and moving a parent does not carry its children, as Unity's world
		/// positions would.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		/// <summary>Turns forward (+z) to the target, with world up kept up.</summary>
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler (Mathf.Degrees (Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z))), Mathf.Degrees (Math.Atan2 (d.x, d.z)), 0f);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		/// <summary>Degrees about z, then x, then y, as the engine composes them.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			return Axis (0f, 1f, 0f, y) * Axis (1f, 0f, 0f, x) * Axis (0f, 0f, 1f, z);
		}
		static Quaternion Axis (float ax, float ay, float az, float degrees) {
			double half = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			// v + 2w(u x v) + 2u x (u x v), with u the vector part.
			Vector3 t = Cross (q.x, q.y, q.z, v);
			t = new Vector3 (2f * t.x, 2f * t.y, 2f * t.z);
			Vector3 u = Cross (q.x, q.y, q.z, t);
			return new Vector3 (v.x + q.w * t.x + u.x, v.y + q.w * t.y + u.y, v.z + q.w * t.z + u.z);
		}
		static Vector3 Cross (float x, float y, float z, Vector3 v) {
			return new Vector3 (y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
		}
		/// <summary>The x, y and z angles that Euler composes back into this rotation, each in 0..360.</summary>
		public Vector3 eulerAngles {
			get {
				double pitch = Math.Asin (Math.Max (-1.0, Math.Min (1.0, -2.0 * (y * z - w * x))));
				double yaw = Math.Atan2 (2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
				double roll = Math.Atan2 (2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
				return new Vector3 (Mathf.Degrees (pitch), Mathf.Degrees (yaw), Mathf.Degrees (roll));
			}
		}
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		internal static float Degrees (double radians) {
			// Rounded off, and + 0.0 turns -0 into 0.
			float degrees = (float)(Math.Round (radians * 180.0 / Math.PI, 4) + 0.0);
			return degrees < 0f ? degrees + 360f : degrees;
		}
	}

	public class Material : Object { }
	public class Sprite : Object { }

	public class Renderer : Component {
		Material[] shared = new Material[0];
		/// <summary>
		/// The getter copies the array but returns the same Material objects, unlike Unity, which
		/// gives the renderer its own material instances. So a material read here compares by
		/// identity with the one that was set.
		/// </summary>
		public Material[] materials { get { return (Material[])shared.Clone (); } set { shared = (Material[])value.Clone (); } }
	}

	public class Canvas : Behaviour { }

	public class AudioSource : Behaviour {
		/// <summary>
		/// This field is stored but never acted on, and it defaults to false. Unity defaults it to
		/// true and starts the clip on awake; here a source sounds only when Play is called.
		/// </summary>
		public bool playOnAwake;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; Engine.Log ("sound started: " + name); }
		public void Stop () {
			if (isPlaying) Engine.Log ("sound stopped: " + name);
			isPlaying = false;
		}
	}

	public static class AudioListener { public static bool pause; }
	public static class Time { public static float timeScale = 1f; }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input {
		/// <summary>
		/// A key name unknown to Unity throws there, but here it simply reads false.
		/// </summary>
		public static bool GetKey (string name) { return Engine.Keys.Contains (name); }
		public static int touchCount { get { return Engine.Touches.Count; } }
		public static Touch GetTouch (int index) { return Engine.Touches[index]; }
	}

	/// <summary>Kept in memory for the run; a missing key reads 0.</summary>
	public static class PlayerPrefs {
		static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int> ();
		public static int GetInt (string key) { int value; return values.TryGetValue (key, out value) ? value : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
		public static IEnumerable<KeyValuePair<string, int>> All { get { return values; } }
	}

	public static class Application {
		public static event Action quitting;
		public static void OpenURL (string url) { Engine.Log ("URL opened: " + url); }
		public static void Quit () {
			Engine.Log ("quit");
			if (quitting != null) quitting ();
		}
	}

	public static class Debug {
		public static void Log (object message) { Engine.Log ("" + message); }
		public static void LogWarning (object message) { Engine.Log ("warning: " + message); }
		public static void LogError (object message) { Engine.Log ("error: " + message); }
	}

	/// <summary>
	/// The engine's own work. Loading a scene builds it with its host's builder and wakes its active scripts;
	/// each frame starts the scripts not yet started, updates the enabled ones, runs the Invoke calls whose
	/// time has come, then switches to the scene that LoadScene asked for.
	/// </summary>
	public static class Engine {
		/// <summary>Game seconds in a frame at a time scale of 1.</summary>
		public const float Step = 0.125f;
		/// <summary>The scenes by build index, with the code that builds each one.</summary>
		public static (string name, Action build)[] Scenes = new (string, Action)[0];
		/// <summary>The keys held and the touches made in the next frame.</summary>
		public static readonly HashSet<string> Keys = new HashSet<string> ();
		public static readonly List<Touch> Touches = new List<Touch> ();
		public static List<GameObject> Objects = new List<GameObject> ();
		internal static Scene active;
		internal static string pending;
		static double time;
		static readonly List<(double due, MonoBehaviour script, string method)> invokes = new List<(double, MonoBehaviour, string)> ();

		public static void Load (string sceneName) {
			int index = Array.FindIndex (Scenes, s => s.name == sceneName);
			pending = null;
			if (index < 0) {
				Log ("error: scene '" + sceneName + "' is not in the build");
				return;
			}
			Objects = new List<GameObject> ();
			invokes.Clear ();
			active = new Scene { name = sceneName, buildIndex = index };
			Scenes[index].build ();
			Log ("scene loaded: " + sceneName);
			Wake ();
		}

		/// <summary>
		/// Only Awake, Start, Update and due Invoke calls reach a script here. OnEnable, OnDisable,
		/// LateUpdate and Unity's other messages are never sent.
		/// </summary>
		public static void Frame () {
			Wake ();
			foreach (MonoBehaviour script in Live ().Where (s => s.enabled && !s.started)) {
				script.started = true;
				Call (script, "Start");
			}
			foreach (MonoBehaviour script in Live ().Where (s => s.enabled && s.started))
				Call (script, "Update");
			time += Step * Time.timeScale;
			foreach (var due in invokes.Where (i => i.due <= time).ToList ()) {
				invokes.Remove (due);
				Call (due.script, due.method);
			}
			Keys.Clear ();
			Touches.Clear ();
			if (pending != null) Load (pending);
		}

		internal static void Invoke (MonoBehaviour script, string method, float delay) {
			invokes.Add ((time + delay, script, method));
		}

		/// <summary>
		/// A script that becomes active is woken at the next load or frame, unlike Unity, which
		/// calls Awake as soon as SetActive activates the object.
		/// </summary>
		static void Wake () {
			foreach (MonoBehaviour script in Live ().Where (s => !s.awoken)) {
				script.awoken = true;
				Call (script, "Awake");
			}
		}

		/// <summary>The scripts on the loaded scene's active objects.</summary>
		public static List<MonoBehaviour> Live () {
			return Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
		}

		static void Call (MonoBehaviour script, string method) {
			MethodInfo m = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) Guard (script.GetType ().Name + "." + method, () => m.Invoke (script, null));
		}

		/// <summary>Runs a script's code; what it throws is printed, and the frame goes on.</summary>
		public static void Guard (string where, Action action) {
			try {
				action ();
			} catch (Exception e) {
				Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Log ("exception in " + where + ": " + cause.GetType ().Name + ": " + cause.Message);
			}
		}

		public static void Log (string line) { Console.WriteLine (line); }
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
		public int buildIndex;
	}

	public static class SceneManager {
		public static void LoadScene (string sceneName) { Engine.pending = sceneName; }
		public static void LoadScene (int sceneBuildIndex) { Engine.pending = Engine.Scenes[sceneBuildIndex].name; }
		public static Scene GetActiveScene () { return Engine.active; }
	}
}
