// Stand-in for Unity's vectors, transforms and raycasts (UnityEngine), with only the members the
// scripts and the example call. Rotations are kept as Euler angles in degrees.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public void Set (float x, float y, float z) {
			this = new Vector3 (x, y, z);
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public override string ToString () {
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 forward { get { return Turn (new Vector3 (0, 0, 1)); } }
		public Vector3 up { get { return Turn (new Vector3 (0, 1, 0)); } }

		// Turns a direction about z, then x, then y, as Unity applies Euler angles.
		Vector3 Turn (Vector3 v) {
			var e = rotation.eulerAngles;
			double z = e.z * Math.PI / 180, x = e.x * Math.PI / 180, y = e.y * Math.PI / 180;
			v = new Vector3 ((float)(v.x * Math.Cos (z) - v.y * Math.Sin (z)), (float)(v.x * Math.Sin (z) + v.y * Math.Cos (z)), v.z);
			v = new Vector3 (v.x, (float)(v.y * Math.Cos (x) - v.z * Math.Sin (x)), (float)(v.y * Math.Sin (x) + v.z * Math.Cos (x)));
			return new Vector3 ((float)(v.x * Math.Cos (y) + v.z * Math.Sin (y)), v.y, (float)(v.z * Math.Cos (y) - v.x * Math.Sin (y)));
		}

		public void LookAt (Transform target) {
			var d = target.position - position;
			double pitch = Math.Atan2 (0 - d.y, Math.Sqrt (d.x * d.x + d.z * d.z)), yaw = Math.Atan2 (d.x, d.z);
			rotation.eulerAngles = new Vector3 ((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			var e = rotation.eulerAngles;
			rotation.eulerAngles = new Vector3 ((e.x + xAngle) % 360, (e.y + yAngle) % 360, (e.z + zAngle) % 360);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics {
		// The nearest collider sphere of an active object on a layer in the mask, within range.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit ();
			var d = ray.direction / ray.direction.magnitude;
			foreach (var g in Engine.objects) {
				var c = g.GetComponent<Collider> ();
				if (c == null || !g.activeSelf || (layerMask & 1 << g.layer) == 0)
					continue;
				var o = g.transform.position - ray.origin;
				float along = o.x * d.x + o.y * d.y + o.z * d.z;
				float aside = o.x * o.x + o.y * o.y + o.z * o.z - along * along;
				if (aside > c.radius * c.radius)
					continue;
				float distance = along - (float)Math.Sqrt (c.radius * c.radius - aside);
				if (distance < 0 || distance > maxDistance)
					continue;
				maxDistance = distance;
				hitInfo.collider = c;
				hitInfo.point = ray.origin + d * distance;
			}
			return hitInfo.collider != null;
		}
	}

	public static class LayerMask {
		static Dictionary<string, int> layers = new Dictionary<string, int> ();

		// A new layer number for each new name.
		public static int NameToLayer (string layerName) {
			if (!layers.ContainsKey (layerName))
				layers[layerName] = 8 + layers.Count;
			return layers[layerName];
		}

		public static int GetMask (params string[] layerNames) {
			return layerNames.Aggregate (0, (mask, n) => mask | 1 << NameToLayer (n));
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}
