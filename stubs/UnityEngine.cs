// Stands in for the Unity engine: the members the scripts call, plus host members, each marked so.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object tests false.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Destruction takes effect at once here, unlike Unity, which defers it to the end of the
		/// current frame.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			if (o is GameObject g) {
				g.transform.Detach();
				g.components.ForEach(c => c.destroyed = true);
			}
			else if (o is Component c) c.gameObject.components.Remove(c);
		}

		public static void DontDestroyOnLoad(Object o) {
			((o as Component)?.gameObject ?? (GameObject)o).kept = true;
		}

		/// <summary>
		/// Only a GameObject can be copied and the rotation is ignored, unlike Unity, which clones
		/// any object and applies the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = ((GameObject)original).Copy(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object {
		internal static List<Transform> roots = new List<Transform>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			roots.Add(transform);
		}

		/// <summary>
		/// Only the flag changes here; Unity would also call OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			c.Call("Awake");
			return c;
		}

		/// <summary>
		/// A message that no component handles is silently dropped here, unlike Unity, whose
		/// default SendMessage logs an error.
		/// </summary>
		public void SendMessage(string method, object value = null) {
			foreach (var c in components.ToArray()) c.Call(method, value);
		}

		public static GameObject Find(string name) {
			return ActiveObjects().FirstOrDefault(o => ("/" + o.Path()).EndsWith("/" + name));
		}

		string Path() { return transform.parent == null ? name : transform.parent.gameObject.Path() + "/" + name; }

		// Host member: the objects active with all their parents.
		public static IEnumerable<GameObject> ActiveObjects() { return Active(roots); }

		static IEnumerable<GameObject> Active(List<Transform> level) {
			foreach (var t in level.Where(t => t.gameObject.activeSelf)) {
				yield return t.gameObject;
				foreach (var child in Active(t.children)) yield return child;
			}
		}

		internal GameObject Copy(Transform parent) {
			var copy = new GameObject(name) { tag = tag };
			copy.transform.parent = parent;
			copy.SetActive(activeSelf);
			foreach (var c in components) copy.Add(c.Copy());
			foreach (var t in transform.children) t.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal Component Copy() { return (Component)MemberwiseClone(); }

		internal void Call(string method, object value = null) {
			var m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();
		Transform p;

		public Transform parent {
			get { return p; }
			set { Detach(); p = value; Siblings().Add(this); }
		}

		List<Transform> Siblings() { return p == null ? GameObject.roots : p.children; }

		internal void Detach() { Siblings().Remove(this); }
	}

	public class Collider : Component {
	}

	public class AudioSource : Component {
		public bool mute;
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public struct Quaternion {
		public static readonly Quaternion identity;
	}

	public struct Color {
		public float r, g, b;
		public static readonly Color grey = new Color { r = .5f, g = .5f, b = .5f }, white = new Color { r = 1, g = 1, b = 1 };
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf {
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application {
		static List<(string name, Action build)> levels = new List<(string, Action)>();
		public static int loadedLevel;

		// Host member: the next level of the build order, with the code that lays it out.
		public static void AddLevel(string name, Action build) { levels.Add((name, build)); }

		public static void LoadLevel(string name) { LoadLevel(levels.FindIndex(l => l.name == name)); }

		public static void LoadLevel(int level) {
			GameObject.roots.RemoveAll(t => !t.gameObject.kept);
			loadedLevel = level;
			levels[level].build();
			foreach (var o in GameObject.ActiveObjects().ToList()) o.SendMessage("OnLevelWasLoaded", level);
		}

		/// <summary>
		/// Prints the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		// Host member: runs one frame of the given seconds.
		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			var scripts = GameObject.ActiveObjects().SelectMany(o => o.components).ToList();
			foreach (var c in scripts.Where(c => !c.started)) {
				c.started = true;
				c.Call("Start");
			}
			foreach (var c in scripts) c.Call("Update");
		}
	}

	public static class Resources {
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// Host member: takes a prefab out of the scene as the asset at path.
		public static void Add(string path, GameObject prefab) {
			prefab.transform.Detach();
			assets[path] = prefab;
		}

		public static Object Load(string path) { return assets.GetValueOrDefault(path); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.GetValueOrDefault(key); }

		public static void SetInt(string key, int value) { ints[key] = value; }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Color color;
	}
}
