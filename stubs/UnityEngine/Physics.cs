// A plain stand-in for the Unity engine: box colliders, rigidbodies, contacts, rays and cameras.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	// A box around the transform's position (rotation is not applied to the box).
	public class Collider : Component {
		public bool enabled = true, isTrigger;
		public Vector3 center, size = new Vector3(1, 1, 1);
		internal Vector3 Min { get { return transform.TransformPoint(center) - size / 2; } }
		internal Vector3 Max { get { return transform.TransformPoint(center) + size / 2; } }
	}

	public class WheelCollider : Collider {
		/// <summary>
		/// rpm is a plain field that nothing in this stub updates, unlike Unity, where it is
		/// read-only and reports the wheel's rotation speed from the simulation.
		/// </summary>
		public float radius = 0.5f, suspensionDistance = 0.1f, rpm, steerAngle;
	}

	public class Rigidbody : Component {
		/// <summary>
		/// No gravity, mass or forces act in this stub: Physics.Step only adds velocity times
		/// deltaTime to the position, unlike Unity, where gravity pulls a rigidbody by default.
		/// </summary>
		public Vector3 velocity;
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public ContactPoint[] contacts;
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		internal static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		static List<Collider> Colliders() {
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
		}

		// Moves each rigidbody by its velocity, then reports each pair of colliders that starts to
		// overlap where one of them has a rigidbody.
		internal static void Step() {
			foreach (Rigidbody body in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			List<Collider> all = Colliders();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					var pair = new KeyValuePair<Collider, Collider>(a, b);
					Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
					bool overlap = aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y && aMin.z < bMax.z && bMin.z < aMax.z;
					// A pair that stops overlapping is only forgotten here, so no OnTriggerExit or
					// OnCollisionExit is sent, unlike Unity, which sends those when contact ends.
					if (!overlap) touching.Remove(pair);
					else if (touching.Add(pair) && (a.GetComponent<Rigidbody>() || b.GetComponent<Rigidbody>())) {
						if (a.isTrigger || b.isTrigger) {
							Engine.Send(a.gameObject, "OnTriggerEnter", b, false);
							Engine.Send(b.gameObject, "OnTriggerEnter", a, false);
						} else {
							var contact = new[] { new ContactPoint { point = (a.transform.position + b.transform.position) / 2 } };
							Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject, contacts = contact }, false);
							Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject, contacts = contact }, false);
						}
					}
				}
		}

		// The nearest collider that the ray enters within the distance; a ray starting inside a
		// collider does not hit it.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			foreach (Collider c in Colliders()) {
				float enter = 0, exit = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
				float[] lo = { c.Min.x, c.Min.y, c.Min.z }, hi = { c.Max.x, c.Max.y, c.Max.z };
				for (int k = 0; k < 3 && enter <= exit; k++) {
					if (System.Math.Abs(dir[k]) < 1e-6f) {
						if (o[k] < lo[k] || o[k] > hi[k]) exit = -1;
						continue;
					}
					float t1 = (lo[k] - o[k]) / dir[k], t2 = (hi[k] - o[k]) / dir[k];
					enter = System.Math.Max(enter, System.Math.Min(t1, t2));
					exit = System.Math.Min(exit, System.Math.Max(t1, t2));
				}
				bool inside = o[0] > lo[0] && o[0] < hi[0] && o[1] > lo[1] && o[1] < hi[1] && o[2] > lo[2] && o[2] < hi[2];
				if (!inside && enter <= exit && enter <= best) {
					best = enter;
					hitInfo = new RaycastHit { collider = c, point = origin + d * enter, distance = enter };
				}
			}
			return hitInfo.collider != null;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, float.MaxValue); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) {
			RaycastHit hit;
			return Raycast(origin, direction, out hit, distance);
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60, nearClipPlane = 0.3f;

		// The enabled camera on an active object tagged MainCamera.
		public static Camera main {
			get {
				return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
			}
		}

		float HalfHeight { get { return Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position) {
			var d = new Vector3((2 * position.x / Screen.width - 1) * HalfHeight * Aspect, (2 * position.y / Screen.height - 1) * HalfHeight, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
		// z is the distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((l.x / l.z / (HalfHeight * Aspect) + 1) / 2 * Screen.width, (l.y / l.z / HalfHeight + 1) / 2 * Screen.height, l.z);
		}
	}
}
