// A plain stand-in for the Unity engine, not the engine: it holds only what the two scripts call,
// and the few members that the example needs to play the engine's part. Outside effects print a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour {
	}

	public class Sprite {
		public string name;
	}

	public class GameObject {
		// The objects of the scene on screen, which Find looks through; the example fills it.
		public static List<GameObject> scene = new List<GameObject>();
		public string name;
		List<object> parts = new List<object>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) {
			return scene.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : new() {
			T part = new T();
			parts.Add(part);
			return part;
		}

		public T GetComponent<T>() {
			return parts.OfType<T>().FirstOrDefault();
		}

		// Objects have no children here, so this looks at the object itself, as Unity also does.
		public T GetComponentInChildren<T>() {
			return GetComponent<T>();
		}

		// Calls the named method, private or not, on each part that has it.
		public void SendMessage(string method) {
			foreach (object part in parts) {
				part.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(part, null);
			}
		}
	}

	public static class Resources {
		// Reads the Resources folder copied beside the program, as Unity reads Assets/Resources.
		public static T Load<T>(string path) where T : Sprite, new() {
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string name = Path.GetFileName(path);
			if (!Directory.Exists(dir) || Directory.GetFiles(dir, name + ".*").Length == 0)
				return null;
			return new T { name = name };
		}
	}

	public static class PlayerPrefs {
		public static void SetFloat(string key, float value) {
			Console.WriteLine("saved " + key + " = " + value);
		}
	}

	public static class Application {
		public static bool quit;

		public static void Quit() {
			Console.WriteLine("quit");
			quit = true;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		// The key held down for this frame.
		public static KeyCode held;

		public static bool GetKeyDown(KeyCode key) {
			return key == held;
		}
	}
}

namespace UnityEngine.UI {

	public class Image {
		public Sprite sprite;
	}

	public class Text {
		public string text;
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		// The scene last asked for, until the example loads it.
		public static string asked;

		public static void LoadScene(string name) {
			Console.WriteLine("load scene " + name);
			asked = name;
		}
	}
}
