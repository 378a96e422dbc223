//Stand-in for the Unity engine, the host: only the members the scripts and the host's part call, and the engine's clock.
//It draws, moves and sounds nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public class Object {
		public string name;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)") { tag = original.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		//It removes a GameObject from the scene, or a component from its GameObject, t seconds later
		public static void Destroy (Object obj, float t = 0) {
			Time.At (t, () => {
				if (obj is Component c) c.gameObject.components.Remove (c);
				else GameObject.scene.Remove ((GameObject)obj);
			});
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject Find (string name) { return scene.Find (g => g.name == name); }

		//It calls the method, public or not, on each MonoBehaviour of the object
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				behaviour.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					?.Invoke (behaviour, value == null ? null : new [] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;
		public Transform parent;

		//It keeps the world position, which is all a position is here
		public void SetParent (Transform parent) { this.parent = parent; }
	}

	public class RectTransform : Transform { }

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		//It runs the routine to its next yield, and resumes it when the WaitForSeconds falls due
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				Time.At (((WaitForSeconds)routine.Current).seconds, () => StartCoroutine (routine));
		}
	}

	public class Animation : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class Collision {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collision (GameObject gameObject) { this.gameObject = gameObject; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		internal static List<(float due, Action action)> queue = new List<(float, Action)> ();
		public static float time { get; private set; }

		internal static void At (float delay, Action action) { queue.Add ((time + delay, action)); }

		//It is the host's frame loop: all that falls due in the next seconds runs, in time order
		public static void Advance (float seconds) {
			float end = time + seconds;
			while (queue.Exists (e => e.due <= end)) {
				var next = queue.OrderBy (e => e.due).First ();
				queue.Remove (next);
				time = next.due;
				next.action ();
			}
			time = end;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene active;

		//It leaves the old scene's objects and pending routines behind
		public static void LoadScene (string name) {
			active.name = name;
			GameObject.scene.Clear ();
			Time.queue.Clear ();
		}

		public static Scene GetActiveScene () { return active; }
	}
}

namespace UnityEngine.EventSystems { }
