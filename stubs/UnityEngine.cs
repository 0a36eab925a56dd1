// Stand-in for the Unity 4.6 engine (UnityEngine), which cannot run here: only the members that the
// game's scripts and the example call, and the engine's own frame loop (Engine.Frame). What a device
// would do (a level loaded, a URL opened, the quit, a sound) is written as one console line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName, object value = null) {
			gameObject.SendMessage (methodName, value);
		}

		// The method of that name, private or public, as the engine and SendMessage call it.
		internal MethodInfo Method (string methodName) {
			return GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		readonly Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float> ();

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				routines[routine] = Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
			else
				routines.Remove (routine);
		}

		internal void ResumeCoroutines () {
			foreach (IEnumerator routine in routines.Where (r => r.Value <= Engine.time).Select (r => r.Key).ToList ())
				StartCoroutine (routine);
		}

		internal void Call (string methodName) {
			Method (methodName)?.Invoke (this, null);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class GameObject {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();

		public bool activeSelf { get; private set; } = true;

		public GameObject () {
			scene.Add (this);
		}

		public Component AddComponent (string className) {
			return AddComponent (Type.GetType (className + ", Assembly-CSharp", true));
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}

		Component AddComponent (Type type) {
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		internal IEnumerable<Component> GetComponents () {
			return components;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		// Calls the method of that name on each component, with the value where it takes one.
		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (Component component in components) {
				MethodInfo method = component.Method (methodName);
				if (method == null)
					continue;
				method.Invoke (component, method.GetParameters ().Length == 1 ? new[] { value } : null);
				received = true;
			}
			if (!received)
				throw new InvalidOperationException ("SendMessage " + methodName + " has no receiver!");
		}
	}

	// The engine's own part: the frame loop and its time, which the Unity player runs.
	public static class Engine {
		internal static float time;

		// One frame: Start once on each new behaviour, then Update, then the coroutines that are due.
		public static void Frame (float seconds, KeyCode key = KeyCode.None) {
			time += seconds;
			Input.key = key;
			List<MonoBehaviour> behaviours = GameObject.scene.Where (o => o.activeSelf)
				.SelectMany (o => o.GetComponents ()).OfType<MonoBehaviour> ().Where (b => b.enabled).ToList ();
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.Call ("Update");
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.ResumeCoroutines ();
			Input.key = KeyCode.None;
		}
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { return GameObject.scene.Where (o => o.activeSelf).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
			Console.WriteLine ("Sound: music on");
		}

		public void Stop () {
			isPlaying = false;
			Console.WriteLine ("Sound: music off");
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine ("Sound: " + clip.name);
		}
	}

	public enum KeyCode {
		None,
		Escape
	}

	public static class Input {
		internal static KeyCode key;

		public static bool GetKeyDown (KeyCode code) {
			return code == key;
		}
	}

	// Kept in memory; an unset key reads 0.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		// Records the level and unloads the current scene's objects.
		public static void LoadLevel (string name) {
			Console.WriteLine ("Application: load level " + name);
			GameObject.scene.Clear ();
			loadedLevelName = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("Application: open " + url);
		}

		public static void Quit () {
			Console.WriteLine ("Application: quit");
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI {

	public class Toggle : Behaviour {
		public bool isOn;
	}

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}
