/* Stand-in for the Unity engine, not the engine itself: positions and headings.
 * Transforms turn about y only (yaw); children follow their parent's position and yaw.
 */
using System;

namespace UnityEngine {
	public class Transform : Component {
		public Transform parent;								// Transform this one follows, or null
		public Vector3 localPosition;							// Position relative to the parent
		public float localYaw;									// Heading relative to the parent, in degrees
		public Vector3 localScale = new Vector3 (1, 1, 1);		// Scale of the object

		private float Yaw { get { return parent == null ? localYaw : parent.Yaw + localYaw; } }	// heading in the world

		public Vector3 position {								// Position in the world
			get { return parent == null ? localPosition : parent.position + parent.Turn (localPosition, 1); }
			set { localPosition = parent == null ? value : parent.Turn (value - parent.position, -1); }
		}

		public Quaternion rotation { get { return new Quaternion (Wrap (Yaw)); } }	// Heading in the world
		public Vector3 forward { get { return Turn (new Vector3 (0, 0, 1), 1); } }		// (sin y, 0, cos y) for heading y

		/* Turns the object; only the y angle counts */
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			localYaw = Wrap (localYaw + yAngle);
		}

		/* Turns a vector by this transform's heading (sign 1) or back (sign -1) */
		private Vector3 Turn (Vector3 v, int sign) {
			double angle = sign * Yaw * Math.PI / 180;
			float sin = (float)Math.Sin (angle), cos = (float)Math.Cos (angle);
			return new Vector3 (v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
		}

		/* The same angle in [0, 360) */
		private static float Wrap (float angle) {
			angle = angle % 360;
			if (angle < 0) {
				angle += 360;
			}
			return angle >= 360 ? 0 : angle;	// a tiny negative angle rounds to 360
		}
	}

	/* A heading, read through its Euler angles */
	public struct Quaternion {
		public Vector3 eulerAngles;		// Angles in degrees, each in [0, 360)

		public Quaternion (float yaw) { eulerAngles = new Vector3 (0, yaw, 0); }
	}
}
