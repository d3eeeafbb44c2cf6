// Stand-in for Unity's built-in components (UnityEngine, UnityEngine.AI, UnityEngine.UI): each keeps
// what the scripts set and tells it in ToString for the example's show. Nothing is drawn or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;

		// A force is pushed over one fixed step; there is no gravity.
		public void AddForce (Vector3 force) {
			velocity = velocity + force / mass * Engine.step;
		}

		public override string ToString () { return "velocity=" + velocity; }
	}

	// A sphere of this radius around its object, for raycasts.
	public class Collider : Component {
		public float radius = 1;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Animator : Behaviour {
		public string state;
		public Dictionary<string, object> parameters = new Dictionary<string, object> ();

		public void Play (string stateName) { state = stateName; }
		public void SetFloat (string name, float value) { parameters[name] = value; }
		public void SetBool (string name, bool value) { parameters[name] = value; }

		public override string ToString () {
			return "state=" + state + string.Concat (parameters.Select (p => " " + p.Key + "=" + p.Value));
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () { isPlaying = true; }

		public override string ToString () { return "sound=" + isPlaying; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }

		public override string ToString () { return "particles=" + isPlaying; }
	}

	public class LineRenderer : Component {
		public bool enabled;
		public Vector3[] points = new Vector3[2];

		public void SetPosition (int index, Vector3 position) { points[index] = position; }

		public override string ToString () { return "line=" + enabled + " points=" + string.Join (" ", points); }
	}

	public class Light : Behaviour {
		public override string ToString () { return "light=" + enabled; }
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}
}

namespace UnityEngine.AI {
	public class NavMeshAgent : Behaviour {
		public override string ToString () { return "agent=" + enabled; }
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public float fillAmount = 1;

		public override string ToString () { return "fill=" + fillAmount; }
	}

	public class Slider : Behaviour {
		public float value, minValue;

		public override string ToString () { return "value=" + value; }
	}

	public class Button : Behaviour {
	}
}
