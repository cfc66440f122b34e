// A stand-in for the Unity engine: what the scripts call, and what a host needs to play them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y;

		/// <summary>
		/// Drops z, which Unity's Vector3 keeps; only x and y exist here.
		/// </summary>
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
		}
	}

	public class Transform {
		public Vector3 localPosition;

		public Vector3 position {
			// Returns the local position with no parent applied, whereas Unity gives the world
			// position.
			get { return localPosition; }
		}
	}

	public class Renderer {
		public bool enabled;
	}

	public class GameObject {
		internal static List<GameObject> loadedObjects = new List<GameObject> ();
		internal static List<Component> loadedComponents = new List<Component> ();
		public string name;
		public Transform transform = new Transform ();
		/// <summary>
		/// Every object here gets a renderer that starts disabled, while Unity gives an object made
		/// by name alone no renderer.
		/// </summary>
		public Renderer renderer = new Renderer ();

		public GameObject (string name) {
			this.name = name;
			loadedObjects.Add (this);
		}

		public static GameObject Find (string name) {
			return loadedObjects.Find (gameObject => gameObject.name == name);
		}

		public T GetComponent<T> () where T : Component {
			return (T) loadedComponents.Find (component => component.gameObject == this && component is T);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			loadedComponents.Add (component);
			return component;
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource> (); }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class AudioClip {
		public string name;
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			// Prints the clip name instead of playing sound as Unity would.
			Console.WriteLine ("plays " + clip.name);
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public static class Input {
		public static bool anyKey;
		public static bool anyKeyDown;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		public static int Range (int min, int max) {
			return System.Random.Shared.Next (min, max);
		}
	}

	public static class Mathf {
		public static float Abs (float value) {
			return MathF.Abs (value);
		}

		public static float Sin (float angle) {
			return MathF.Sin (angle);
		}
	}

	public static class Application {
		public static Dictionary<string, Action> levelBuilders = new Dictionary<string, Action> ();
		static HashSet<Component> started = new HashSet<Component> ();

		public static void LoadLevel (string name) {
			GameObject.loadedObjects.Clear ();
			GameObject.loadedComponents.Clear ();
			levelBuilders [name] ();
		}

		public static void PlayFrame (float deltaTime, bool anyKey, bool anyKeyDown) {
			Time.deltaTime = deltaTime;
			Input.anyKey = anyKey;
			Input.anyKeyDown = anyKeyDown;
			Component[] components = GameObject.loadedComponents.ToArray ();
			foreach (Component component in components) {
				if (started.Add (component)) {
					Call (component, "Start");
				}
			}
			foreach (Component component in components) {
				Call (component, "Update");
			}
		}

		static void Call (Component component, string methodName) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (component, null);
			}
		}
	}
}
