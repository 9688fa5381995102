// Stand-in for the Unity engine, the host program that these scripts run in; it is not the engine.
// It holds only the engine members that src/ calls, plus the little that example/ needs to play the
// engine's part: create objects, add components, call their messages, step coroutines, switch scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		/// <summary>
		/// A new object belongs to the loaded scene.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			SceneManager.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// Like the engine, these find active objects of the loaded scene only.
		/// </summary>
		public static GameObject Find (string name) {
			return SceneManager.objects.Find (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return SceneManager.objects.Find (o => o.activeInHierarchy && o.tag == tag);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag (tag);
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}
	}

	public class Transform : Component {
		public Vector3 position;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform = value;
				value.children.Add (this);
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index) {
			return children [index];
		}
	}

	public class Collider : Component {
	}

	public class Camera : Component {
	}

	public class MonoBehaviour : Component {
		readonly List<IEnumerator> coroutines = new List<IEnumerator> ();

		/// <summary>
		/// Runs the coroutine up to its first yield now; StepCoroutines resumes it every frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				coroutines.Add (routine);
		}

		/// <summary>
		/// Resumes each coroutine whose WaitForSeconds has run out on scaled time.
		/// </summary>
		public void StepCoroutines () {
			foreach (IEnumerator routine in coroutines.ToArray ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || Time.time >= wait.until) && !routine.MoveNext ())
					coroutines.Remove (routine);
			}
		}

		/// <summary>
		/// Calls the named method of this script, public or not, if it has one.
		/// </summary>
		public void SendMessage (string methodName, params object[] args) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
				method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
	}

	public static class Mathf {
		public static int RoundToInt (float f) {
			return (int)Math.Round (f);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// Scaled seconds since the start; the host advances it by frame time times timeScale.
		/// </summary>
		public static float time;
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class WaitForSeconds {
		internal readonly float until;

		public WaitForSeconds (float seconds) {
			until = Time.time + seconds;
		}
	}

	public class AsyncOperation {
	}

	public static class Application {
		public static string bundleIdentifier;
		/// <summary>
		/// Set by Quit; the host then saves the player prefs and ends.
		/// </summary>
		public static bool quitting;

		/// <summary>
		/// Asks for the scene; the host builds it at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) {
			SceneManager.requested = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("[url] " + url);
		}

		public static void Quit () {
			quitting = true;
		}
	}

	/// <summary>
	/// Kept as key=value lines in playerprefs.txt in the working folder, read at first use and
	/// written by Save, so they last between launches as on a device.
	/// </summary>
	public static class PlayerPrefs {
		const string FileName = "playerprefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string> ();
					if (File.Exists (FileName))
						foreach (string line in File.ReadAllLines (FileName))
							if (line.Contains ('='))
								prefs [line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
				}
				return prefs;
			}
		}

		public static int GetInt (string key) {
			int value;
			return Prefs.ContainsKey (key) && int.TryParse (Prefs [key], out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Prefs [key] = value.ToString (CultureInfo.InvariantCulture);
		}

		public static float GetFloat (string key, float defaultValue) {
			float value;
			return Prefs.ContainsKey (key) && float.TryParse (Prefs [key], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static void SetFloat (string key, float value) {
			Prefs [key] = value.ToString (CultureInfo.InvariantCulture);
		}

		public static void DeleteAll () {
			prefs = new Dictionary<string, string> ();
		}

		public static void Save () {
			File.WriteAllLines (FileName, Prefs.Select (p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Button : Component {
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>
		/// The loaded scene: its name and every object in it. The host fills them.
		/// </summary>
		public static string loadedScene;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		/// <summary>
		/// The scene that a script asked for, built by the host at the end of the frame.
		/// </summary>
		public static string requested;

		public static AsyncOperation LoadSceneAsync (string sceneName) {
			requested = sceneName;
			return new AsyncOperation ();
		}
	}
}
