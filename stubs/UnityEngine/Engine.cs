/* Stand-in for the Unity engine, not the engine itself: time, screen, buttons, cameras, animators, levels,
 * and the frame loop that the engine runs over a scene. The host sets Time.deltaTime, queues clicks with
 * GUI.Click and calls PlayerLoop.RunFrame once a frame.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime = 0.02f;		// Seconds of the current frame, set by the host
	}

	public static class Screen {
		public static int width = 1024;				// Width of the window, in pixels
		public static int height = 768;				// Height of the window, in pixels
	}

	public static class Application {
		public static string loadedLevelName;		// Last level asked for, or null

		public static void LoadLevel (string name) { loadedLevelName = name; }
	}

	/* On-screen buttons: a button is pressed once for each click that the host queued on its label */
	public static class GUI {
		internal static List<string> Clicks = new List<string> ();	// Labels clicked, for the next OnGUI

		public static void Click (string label) { Clicks.Add (label); }
		public static bool Button (Rect position, string text) { return Clicks.Remove (text); }
	}

	public class Camera : Behaviour {
		public Rect rect = new Rect (0, 0, 1, 1);	// Part of the screen the view takes, from 0 to 1
	}

	public class Animator : Behaviour {
		private Dictionary<string, bool> Bools = new Dictionary<string, bool> ();	// Parameters of the animation

		public void SetBool (string name, bool value) { Bools[name] = value; }
		public bool GetBool (string name) { bool value; return Bools.TryGetValue (name, out value) && value; }
	}

	/* One frame: Start before a behaviour's first Update, Update on enabled behaviours, rigidbodies moved by
	 * velocity * deltaTime, then OnGUI; clicks that no button took are dropped.
	 */
	public static class PlayerLoop {
		public static void RunFrame () {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> (GameObject.SceneComponents<MonoBehaviour> ());	// those of this frame
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.enabled && behaviour.Started == false) {
					behaviour.Started = true;
					Call (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.enabled) {
					Call (behaviour, "Update");
				}
			}
			foreach (Rigidbody body in GameObject.SceneComponents<Rigidbody> ()) {
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (behaviour.enabled && GameObject.Scene.Contains (behaviour.gameObject)) {
					Call (behaviour, "OnGUI");
				}
			}
			GUI.Clicks.Clear ();
		}

		/* Calls the script's own method of that name, if it has one */
		private static void Call (MonoBehaviour behaviour, string method) {
			MethodInfo info = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				((Action)Delegate.CreateDelegate (typeof (Action), behaviour, info)) ();
			}
		}
	}
}
