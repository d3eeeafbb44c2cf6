// Stand-in for the Unity engine (UnityEngine): the scene, its objects and the frame loop, with only
// what the game's scripts and the example call. It is not Unity and draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// An active copy of a GameObject and its components; its scripts wake on the next frame.
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var g = original as GameObject;
			var copy = new GameObject (g.name + "(Clone)") { tag = g.tag, layer = g.layer };
			foreach (var c in g.components.Skip (1)) {
				var part = (Component)c.MemberwiseClone ();
				part.gameObject = copy;
				copy.components.Add (part);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = g.transform.localScale;
			return copy as T;
		}
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component> ();
		public Transform transform;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy { get { return activeSelf; } }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () where T : class {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (g => g.activeSelf && g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault (g => g.activeSelf && g.tag == tag);
		}

		// Calls the method, private or public, on each script of this object.
		public void SendMessage (string method, object value = null) {
			bool received = false;
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ()) {
				var m = script.GetType ().GetMethod (method, Engine.Any);
				if (m == null)
					continue;
				received = true;
				Engine.Call (script, m, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
			if (!received)
				Console.WriteLine ("SendMessage " + method + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.timers.Add (new Engine.Timer { script = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (this, routine);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// The engine's loop, run by the example one frame at a time.
	public static class Engine {
		public const float step = 0.02f;
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<Timer> timers = new List<Timer> ();
		static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		internal static float time;
		internal static int frames;

		internal class Timer {
			public MonoBehaviour script;
			public string method;
			public IEnumerator routine;
			public float due, rate;
		}

		// Empties the scene and sets time, time scale and input back.
		public static void Reset () {
			objects.Clear ();
			timers.Clear ();
			awoken.Clear ();
			started.Clear ();
			time = 0;
			frames = 0;
			Time.timeScale = 1;
			Input.keys.Clear ();
			Input.axes.Clear ();
		}

		public static void Frame () {
			foreach (var script in Scripts ())
				if (awoken.Add (script))
					Call (script, "Awake");
			foreach (var script in Scripts ())
				if (script.enabled && started.Add (script))
					Call (script, "Start");
			if (Time.timeScale > 0) {
				Send ("FixedUpdate");
				foreach (var body in objects.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<Rigidbody> ()).ToList ())
					body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}
			Send ("Update");
			Send ("LateUpdate");
			time += Time.deltaTime;
			frames++;
			Input.keys.Clear ();
			// Due within this frame, less a float's rounding of the steps.
			foreach (var timer in timers.Where (t => t.due <= time + 0.0001f).OrderBy (t => t.due).ToList ()) {
				if (timer.rate <= 0)
					timers.Remove (timer);
				if (timer.routine != null)
					Resume (timer.script, timer.routine);
				else
					Call (timer.script, timer.method);
				timer.due += timer.rate;
			}
		}

		static List<MonoBehaviour> Scripts () {
			return objects.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Send (string method) {
			foreach (var script in Scripts ())
				if (script.enabled && script.gameObject.activeSelf)
					Call (script, method);
		}

		internal static void Resume (MonoBehaviour script, IEnumerator routine) {
			try {
				if (!routine.MoveNext ())
					return;
			} catch (Exception e) {
				Print (e, script, "coroutine");
				return;
			}
			var wait = routine.Current as WaitForSeconds;
			timers.Add (new Timer { script = script, routine = routine, due = time + (wait == null ? 0 : wait.seconds) });
		}

		static void Call (MonoBehaviour script, string method) {
			var m = script.GetType ().GetMethod (method, Any);
			if (m != null)
				Call (script, m, null);
		}

		internal static void Call (MonoBehaviour script, MethodInfo m, object[] args) {
			try {
				m.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Print (e.InnerException, script, m.Name);
			}
		}

		// As Unity's console shows an exception; the frame goes on.
		static void Print (Exception e, MonoBehaviour script, string method) {
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + " at " + script.GetType ().Name + "." + method + " ()");
		}
	}
}
