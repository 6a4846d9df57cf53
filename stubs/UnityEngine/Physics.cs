/* Stand-in for the Unity engine, not the engine itself: colliders are spheres, rigidbodies only carry a velocity
 * that PlayerLoop applies each frame.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public float radius;				// Radius of the sphere around the object's position
	}

	public class Rigidbody : Component {
		public Vector3 velocity;			// Movement per second, applied by PlayerLoop
	}

	public struct RaycastHit {
		public float distance;				// Distance from the ray's origin to the surface hit
	}

	public static class Physics {
		/* Nearest sphere that the ray enters within maxDistance; spheres holding the origin are not seen */
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			bool found = false;
			foreach (Collider collider in GameObject.SceneComponents<Collider> ()) {
				Vector3 toCentre = collider.transform.position - origin;
				float along = Vector3.Dot (toCentre, direction);			// how far along the ray the centre lies
				float square = collider.radius * collider.radius;
				float centre = Vector3.Dot (toCentre, toCentre);			// squared distance of the centre to the origin
				float aside = centre - along * along;						// squared distance of the centre to the ray
				if (centre <= square || along < 0 || aside > square) {
					continue;												// inside, behind or missed
				}
				float distance = along - (float)Math.Sqrt (square - aside);	// where the ray enters the sphere
				if (distance <= maxDistance && (found == false || distance < hitInfo.distance)) {
					hitInfo.distance = distance;
					found = true;
				}
			}
			return found;
		}

		/* Every collider whose sphere touches the given one */
		public static Collider[] OverlapSphere (Vector3 position, float radius) {
			List<Collider> touching = new List<Collider> ();
			foreach (Collider collider in GameObject.SceneComponents<Collider> ()) {
				if (Vector3.Distance (position, collider.transform.position) <= radius + collider.radius) {
					touching.Add (collider);
				}
			}
			return touching.ToArray ();
		}
	}
}
