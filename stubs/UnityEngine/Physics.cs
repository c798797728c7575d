// A plain stand-in for the Unity engine: colliders, rigidbodies, rays and the camera. Physics is not simulated;
// the host delivers triggers and collisions with SendMessage, and rays take every collider as a sphere.
using System;
using System.Linq;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
	}
	public class CapsuleCollider : Collider { }

	[Flags]
	public enum RigidbodyConstraints {
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
		FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}
	public class Rigidbody : Component {
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	public class Collision {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collision(GameObject other) { gameObject = other; }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}
	public struct RaycastHit {
		public Transform transform;
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity); }
		// The nearest active, enabled collider the ray meets within maxDistance; a collider that holds the start is skipped.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			foreach (Collider c in Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).ToList()) {
				if (!c.enabled) continue;
				Vector3 to = c.transform.position - origin;
				if (to.magnitude <= c.radius) continue;
				float t = Vector3.Dot(to, d);
				float miss = to.magnitude * to.magnitude - t * t;
				if (t < 0 || miss > c.radius * c.radius) continue;
				float at = t - (float)Math.Sqrt(c.radius * c.radius - miss);
				if (at > best) continue;
				best = at;
				hit = new RaycastHit { transform = c.transform, collider = c, point = origin + d * at, distance = at };
			}
			return hit.collider != null;
		}
	}

	// A plain perspective camera with a 60 degree field of view and a square view.
	public class Camera : Behaviour {
		static readonly float tan = (float)Math.Tan(Math.PI / 6);
		public static Camera main { get { return Engine.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); } }
		public Ray ViewportPointToRay(Vector3 p) {
			return new Ray(transform.position, transform.rotation * new Vector3((2 * p.x - 1) * tan, (2 * p.y - 1) * tan, 1));
		}
		public Vector3 WorldToViewportPoint(Vector3 p) {
			Vector3 l = transform.rotation.inverse * (p - transform.position);
			return new Vector3((l.x / (l.z * tan) + 1) / 2, (l.y / (l.z * tan) + 1) / 2, l.z);
		}
	}
}
