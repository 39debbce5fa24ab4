// Stands in for the Unity engine, which no registry serves: only the members that UIMenuManager
// and the example call. A sound played, a scene loaded and the application quitting are written
// to standard output, a line each; nothing is rendered or heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class GameObject {

		public string name;
		public bool activeSelf { get; private set; } = true;
		readonly List<Component> components = new List<Component> ();

		// A new object belongs to the scene loaded at the time, as in Unity.
		public GameObject (string name) {
			this.name = name;
			SceneManager.GetActiveScene ().objects.Add (this);
		}

		// Only active objects of the loaded scene are found.
		public static GameObject Find (string name) {
			return SceneManager.GetActiveScene ().GetRootGameObjects ().FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class AudioSource : Behaviour {
		public void Play () {
			Console.WriteLine (gameObject.name + " plays");
		}
	}

	public static class Application {
		public static bool isPlaying { get; private set; } = true;

		public static void Quit () {
			Console.WriteLine ("Application quits");
			isPlaying = false;
		}
	}

	/// <summary>
	/// Ints kept as key=value lines in PlayerPrefs.txt in the working directory, read and written
	/// on every call, so that they survive a restart and can be edited by hand.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read () {
			var prefs = new Dictionary<string, int> ();
			if (File.Exists (file))
				foreach (var pair in File.ReadAllLines (file).Select (line => line.Split ('=')))
					prefs[pair[0].Trim ()] = int.Parse (pair[1]);
			return prefs;
		}

		public static int GetInt (string key) {
			return Read ().TryGetValue (key, out var value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			var prefs = Read ();
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";

		// Fading is rendering, which the stand-in does not do.
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) {
		}
	}

	public class Button : Behaviour {
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		internal List<GameObject> objects;

		public GameObject[] GetRootGameObjects () {
			return objects.ToArray ();
		}
	}

	public static class SceneManager {
		static Scene active = new Scene { objects = new List<GameObject> () };

		public static Scene GetActiveScene () {
			return active;
		}

		// The level scenes are not in this project, so a loaded scene starts empty; the example lays out the menu's.
		public static void LoadScene (string sceneName) {
			active = new Scene { objects = new List<GameObject> () };
			Console.WriteLine ("Scene " + sceneName + " loaded");
		}
	}
}
