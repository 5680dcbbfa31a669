// Stand-in for the Unity engine's physics (Physics, colliders, Rigidbody, RaycastHit, Collision,
// LayerMask): only the members that the scripts call. Nothing is simulated: Raycast tests collider
// bounds as boxes, forces change velocity at once, and the host moves the bodies. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public struct RaycastHit {
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;

		/// <summary>
		/// This always gives the collider's own transform, while Unity gives the transform of the
		/// collider's rigidbody when it has one.
		/// </summary>
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>
	/// The host builds one for OnCollisionEnter or OnCollisionExit from the other object.
	/// </summary>
	public class Collision {
		public GameObject gameObject { get; private set; }

		public Collision (GameObject other) { gameObject = other; }

		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public struct LayerMask {
		static List<string> layers;
		int mask;

		public static implicit operator int (LayerMask layerMask) { return layerMask.mask; }

		public static implicit operator LayerMask (int intVal) { return new LayerMask { mask = intVal }; }

		/// <summary>
		/// The layer's place in the list of ProjectSettings/TagManager.asset; -1 when it is not there.
		/// </summary>
		public static int NameToLayer (string layerName) {
			if (layers == null) {
				layers = new List<string>();
				bool inLayers = false;
				// Layer names come from ProjectSettings/TagManager.asset beside the build, read
				// once on the first call and then kept; if that file is absent this throws, while
				// Unity's NameToLayer reads no file. Empty layer slots are listed as empty names,
				// so the check below stops "" from matching one.
				foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"))) {
					string item = line.Trim();
					if (item.EndsWith(":")) inLayers = item == "layers:";
					else if (inLayers && item.StartsWith("-")) layers.Add(item.Substring(1).Trim());
				}
			}
			return layerName == "" ? -1 : layers.IndexOf(layerName);
		}
	}

	public static class Physics {
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers);
		}

		/// <summary>
		/// The nearest active, enabled collider within maxDistance whose layer is in the mask, each
		/// tested by its world box; one that the ray starts inside is passed through.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider))) {
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Bounds box = c.bounds;
				if (box.Contains(origin)) continue;
				float distance;
				Vector3 normal;
				if (HitBox(origin, dir, box, out distance, out normal) && distance <= maxDistance
					&& (hitInfo.collider == null || distance < hitInfo.distance)) {
					hitInfo = new RaycastHit { point = origin + dir * distance, normal = normal, distance = distance, collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		static bool HitBox (Vector3 origin, Vector3 dir, Bounds box, out float distance, out Vector3 normal) {
			float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
			float[] min = { box.min.x, box.min.y, box.min.z }, max = { box.max.x, box.max.y, box.max.z };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			int axis = 0;
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < min[i] || o[i] > max[i]) { distance = 0; normal = Vector3.zero; return false; }
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				if (Math.Min(t1, t2) > near) { near = Math.Min(t1, t2); axis = i; }
				far = Math.Min(far, Math.Max(t1, t2));
			}
			float[] n = new float[3];
			n[axis] = d[axis] > 0 ? -1 : 1;
			normal = new Vector3(n[0], n[1], n[2]);
			distance = near;
			return near >= 0 && near <= far;
		}

		/// <summary>
		/// The body is empty, so the two colliders are not set to ignore each other as they are in
		/// Unity.
		/// </summary>
		public static void IgnoreCollision (Collider collider1, Collider collider2) { }
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;

		public virtual Bounds bounds { get { return Box(transform, center, Vector3.zero); } }

		/// <summary>
		/// The world box around a local box of the given centre and size.
		/// </summary>
		internal static Bounds Box (Transform t, Vector3 center, Vector3 size) {
			List<Vector3> corners = new List<Vector3>();
			for (int i = 0; i < 8; i++) {
				Vector3 corner = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f);
				corners.Add(t.TransformPoint(center + Vector3.Scale(corner, size)));
			}
			return Bounds.Around(corners.ToArray());
		}

		internal static Bounds Capsule (Transform t, Vector3 center, float radius, float height, int direction) {
			float[] size = { radius * 2, radius * 2, radius * 2 };
			size[direction] = Math.Max(height, radius * 2);
			return Box(t, center, new Vector3(size[0], size[1], size[2]));
		}
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;

		public override Bounds bounds { get { return Box(transform, center, size); } }
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;

		public override Bounds bounds {
			get {
				Vector3 s = transform.TransformPoint(Vector3.one) - transform.TransformPoint(Vector3.zero);
				float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
				Vector3 c = transform.TransformPoint(center);
				return new Bounds { min = c - Vector3.one * r, max = c + Vector3.one * r };
			}
		}
	}

	public class CapsuleCollider : Collider {
		public float radius = 0.5f;
		public float height = 2;
		public int direction = 1;

		public override Bounds bounds { get { return Capsule(transform, center, radius, height, direction); } }
	}

	public class CharacterController : Collider {
		public float radius = 0.5f;
		public float height = 2;
		public float slopeLimit = 45;
		public float stepOffset = 0.3f;
		public bool detectCollisions = true;

		public override Bounds bounds { get { return Capsule(transform, center, radius, height, 1); } }
	}

	/// <summary>
	/// Forces change the velocity at once; nothing moves the body.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		public bool freezeRotation;

		public Vector3 position {
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce (Vector3 force) {
			AddForce(force, ForceMode.Force);
		}

		public void AddForce (Vector3 force, ForceMode mode) {
			if (mode == ForceMode.Force || mode == ForceMode.Impulse) force = force / mass;
			if (mode == ForceMode.Force || mode == ForceMode.Acceleration) force = force * Time.fixedDeltaTime;
			velocity = velocity + force;
		}

		public void AddRelativeForce (Vector3 force, ForceMode mode) {
			AddForce(transform.TransformDirection(force), mode);
		}
	}
}
