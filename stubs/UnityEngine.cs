// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts and
// the example host call, with a plain frame loop (Engine) in place of the engine's own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return o is not null && !o.destroyed;
		}

		/// <summary>
		/// Given a component, this cast throws here, unlike Unity, which keeps that component's
		/// whole GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
			((GameObject) target).kept = true;
		}
	}

	public class GameObject : Object {
		internal bool kept;
		readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (g => g.activeSelf && g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (g => g.activeSelf && g.tag == tag);
		}

		/// <summary>
		/// No OnEnable or OnDisable is sent here, unlike Unity, which sends them when the active
		/// state changes.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () {
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public Component AddComponent (Type type) {
			var c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Engine.Send (c, "Awake");
			return c;
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Camera : Behaviour {
	}

	public class Renderer : Behaviour {
	}

	public class Collider : Component {
	}

	public enum Space { World, Self }

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return $"({x:F2}, {y:F2}, {z:F2})";
		}
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public class Transform : Component {
		public Vector3 position;
		Vector3 angles;

		public Vector3 eulerAngles {
			get { return angles; }
			set { angles = new Vector3 (Wrap (value.x), Wrap (value.y), Wrap (value.z)); }
		}

		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = angles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		static float Wrap (float degrees) {
			return (degrees % 360f + 360f) % 360f;
		}

		/// <summary>
		/// relativeTo is ignored here and the angles are simply added, unlike Unity, which composes
		/// the rotation about local or world axes.
		/// </summary>
		public void Rotate (float x, float y, float z, Space relativeTo) {
			eulerAngles = new Vector3 (angles.x + x, angles.y + y, angles.z + z);
		}

		public void LookAt (Transform target) {
			float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
			const double deg = 180 / Math.PI;
			eulerAngles = new Vector3 ((float) (-Math.Atan2 (dy, Math.Sqrt (dx * dx + dz * dz)) * deg), (float) (Math.Atan2 (dx, dz) * deg), 0);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static readonly Color red = new Color { r = 1, a = 1 };
		public static readonly Color yellow = new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 };
		public static readonly Color green = new Color { g = 1, a = 1 };

		public override string ToString () {
			return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
	}

	public static class Application {
		public static event Action quitting;

		public static void Quit () {
			quitting?.Invoke ();
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}
	}

	// The engine's loop, for the host: scenes by build index, objects, frames and messages.
	public static class Engine {
		public static string[] scenes;
		public static Action<string> build;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static int pending = -1, active;

		// A new game: nothing is kept from an earlier one, and build index 0 is loaded.
		public static void Start () {
			objects.ForEach (g => g.kept = false);
			Time.timeScale = 1f;
			SceneManager.LoadScene (0);
			Frame ();
		}

		public static void Frame () {
			if (pending >= 0) {
				foreach (var g in objects.Where (g => !g.kept).ToList ()) {
					g.destroyed = true;
					objects.Remove (g);
				}
				active = pending;
				pending = -1;
				build (scenes [active]);
				Console.WriteLine ("scene " + scenes [active]);
			}
			// A script's enabled flag is not checked here, so disabled scripts still get Start and
			// Update, unlike in Unity.
			var scripts = objects.SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToList ();
			// Where is lazy: each script's object is looked at just before its call.
			foreach (var m in scripts.Where (m => !m.started && m.gameObject.activeSelf)) {
				m.started = true;
				Send (m, "Start");
			}
			foreach (var m in scripts.Where (m => m.started && m.gameObject.activeSelf))
				Send (m, "Update");
		}

		// Calls a script's message, public or private, as the engine does.
		public static void Send (Component c, string message, params object[] args) {
			var method = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (c, method.GetParameters ().Length == 0 ? null : args);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
		public Color color;
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			// An unknown name gives index -1, which leaves no load pending, so nothing happens,
			// whereas Unity logs an error.
			LoadScene (Array.IndexOf (Engine.scenes, sceneName));
		}

		public static void LoadScene (int sceneBuildIndex) {
			Engine.pending = sceneBuildIndex;
		}

		public static Scene GetActiveScene () {
			return new Scene { buildIndex = Engine.active };
		}
	}
}
