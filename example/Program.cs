using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

/* The host's part, as the Unity player would do it: builds the scene, runs its frames at 0.02 s in real time,
 * turns each line typed into a click on the button with that label, and once a simulated second prints the state
 * of the vehicle and the views. Ends when its input closes, or when a level is loaded (that scene is not here).
 * Arguments: the server's address and port, by default 127.0.0.1 and 5005.
 */
public static class Program {
	private static volatile bool InputClosed;				// Knows if the input has ended

	public static void Main (string[] args) {
		SimulationScene scene = new SimulationScene (args.Length > 0 ? args[0] : "127.0.0.1", args.Length > 1 ? int.Parse (args[1]) : 5005);
		ConcurrentQueue<string> typed = new ConcurrentQueue<string> ();	// lines typed, waiting for the next frame
		Thread reader = new Thread (() => {
			for (string line = Console.ReadLine (); line != null; line = Console.ReadLine ()) {
				typed.Enqueue (line.Trim ());
			}
			InputClosed = true;
		});
		reader.IsBackground = true;
		reader.Start ();
		Stopwatch clock = Stopwatch.StartNew ();
		for (int frame = 1; !(InputClosed && typed.IsEmpty) && Application.loadedLevelName == null; frame++) {
			string label;
			while (typed.TryDequeue (out label)) {
				GUI.Click (label);									// delivered to this frame's OnGUI
			}
			PlayerLoop.RunFrame ();
			if (frame % 50 == 0) {									// once a simulated second
				Console.WriteLine (Report (scene));
			}
			int wait = (int)(frame * Time.deltaTime * 1000 - clock.ElapsedMilliseconds);
			if (wait > 0) {
				Thread.Sleep (wait);								// keep to real time
			}
		}
		if (Application.loadedLevelName != null) {
			Console.WriteLine ("Level loaded: " + Application.loadedLevelName + " (that scene is not in this code)");
		}
	}

	/* Time, position, heading, velocity, the wheel bools that are true and the four view states */
	private static string Report (SimulationScene scene) {
		Transform vehicle = scene.Vehicle.transform;
		string wheels = string.Empty;
		foreach (Animator wheel in scene.Wheels) {
			foreach (string name in new[] { "Forward", "Backwards", "TurnLeft", "TurnRight" }) {
				if (wheel.GetBool (name)) {
					wheels += " " + wheel.gameObject.name + "." + name;
				}
			}
		}
		ViewController views = scene.Views;
		return string.Format ("t={0:F2} x={1:F2} z={2:F2} heading={3:F1} velocity={4:F2} wheels:{5} views: Top={6} Full={7} Driver={8} Perspective={9}",
			scene.Controller.Timer.time, vehicle.position.x, vehicle.position.z, vehicle.rotation.eulerAngles.y, scene.Traction.Velocity,
			wheels.Length > 0 ? wheels : " none", views.TopState, views.FullState, views.DriverState, views.PerspState);
	}
}
