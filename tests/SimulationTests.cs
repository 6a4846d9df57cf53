using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

/* Each job of the simulation, through the example's scene and the real link: the test plays the Pi */
public class SimulationTests : IDisposable {
	private TcpListener Listener = new TcpListener (IPAddress.Loopback, 0);	// the Pi listens, the simulation connects
	private TcpClient Pi;								// the Pi's end of the link, once connected
	private SimulationScene Scene;
	private List<string> Lines = new List<string> ();	// lines the Pi has received and not yet taken
	private string Received = string.Empty;				// text received that doesn't make a whole line yet

	public SimulationTests () {
		Listener.Start ();
		Scene = new SimulationScene ("127.0.0.1", ((IPEndPoint)Listener.LocalEndpoint).Port);
		Application.loadedLevelName = null;
	}

	public void Dispose () {
		if (Pi != null) {
			Pi.Close ();
		}
		Listener.Stop ();
	}

	/* One frame, then what the Pi received */
	private void Frame () {
		PlayerLoop.RunFrame ();
		if (Pi == null) {
			Pi = Listener.AcceptTcpClient ();			// the controller connected in Start
		}
		NetworkStream stream = Pi.GetStream ();
		while (Pi.Connected && stream.DataAvailable) {
			byte[] buffer = new byte[Pi.Available];
			Received += Encoding.ASCII.GetString (buffer, 0, stream.Read (buffer, 0, buffer.Length));
		}
		for (int end = Received.IndexOf ('\n'); end >= 0; end = Received.IndexOf ('\n')) {
			Lines.Add (Received.Substring (0, end));
			Received = Received.Substring (end + 1);
		}
	}

	/* Frames until done, at most that many: how many it took, or -1 */
	private int Until (Func<bool> done, int frames = 3000) {
		for (int i = 1; i <= frames; i++) {
			Frame ();
			if (done ()) {
				return i;
			}
		}
		return -1;
	}

	/* The Pi sends a command */
	private void Send (string command) {
		if (Pi == null) {
			Frame ();
		}
		byte[] line = Encoding.ASCII.GetBytes (command + "\n");
		Pi.GetStream ().Write (line, 0, line.Length);
	}

	/* Sends the command, if any, and takes the value of the first line received with that prefix */
	private float Reply (string command, string prefix) {
		if (command != null) {
			Send (command);
		}
		Assert.True (Until (() => Lines.Exists (l => l.StartsWith (prefix))) > 0, "no " + prefix + " reply");
		string line = Lines.Find (l => l.StartsWith (prefix));
		Lines.Remove (line);
		return float.Parse (line.Substring (prefix.Length));
	}

	private float Heading () { return Scene.Vehicle.transform.rotation.eulerAngles.y; }

	private bool Wheels (string name) {						// the bool on any wheel that has it
		return Scene.Wheels[0].GetBool (name) || Scene.Wheels[1].GetBool (name) || Scene.Wheels[2].GetBool (name) || Scene.Wheels[3].GetBool (name);
	}

	[Fact]
	public void DriveStopsGraduallyAndReversesUntilAnEmergencyStop () {
		Send ("A1");
		Assert.True (Until (() => Scene.Traction.Velocity >= 1) > 0);
		Assert.True (Scene.Wheels[0].GetBool ("Forward") && Scene.Wheels[1].GetBool ("Forward") && Scene.Wheels[2].GetBool ("Forward"));
		Send ("S");
		Send ("S");													// a second stop keeps braking
		Assert.True (Until (() => Scene.Traction.Velocity == 0) > 10);		// brakes over many frames
		Assert.True (Scene.Vehicle.transform.position.z > 0.5f);				// moved along -forward
		Assert.False (Wheels ("Forward"));
		float maxSpeed = Scene.Controller.DataToSave.MaxSpeed;
		Assert.InRange (maxSpeed, 1, 1.1f);
		Send ("A-2");
		Assert.True (Until (() => Scene.Wheels[0].GetBool ("Backwards") && Scene.Traction.Velocity < -0.5f) > 0);
		Send ("E");
		Assert.InRange (Until (() => Scene.Traction.Velocity == 0), 1, 2);	// stops at once
		Assert.Equal (0, Scene.Traction.Acceleration);
		Assert.False (Wheels ("Backwards"));
		Assert.Equal (maxSpeed, Scene.Controller.DataToSave.MaxSpeed);		// reversing is no top speed
	}

	[Fact]
	public void TurnRightThenLeftAnimatesTheWheelsUntilTheTurnEnds () {
		Send ("V90");
		Assert.True (Until (() => Scene.Wheels[0].GetBool ("TurnRight") && Scene.Wheels[1].GetBool ("TurnRight") && Scene.Wheels[3].GetBool ("TurnRight")) > 0);
		Assert.True (Until (() => Scene.Direction.Turn == false) > 0);
		Assert.InRange (Heading (), 269.5f, 270.5f);
		Assert.False (Wheels ("TurnRight"));
		Send ("V-90");
		Assert.True (Until (() => Scene.Wheels[0].GetBool ("TurnLeft") && Scene.Wheels[1].GetBool ("TurnLeft") && Scene.Wheels[3].GetBool ("TurnLeft")) > 0);
		Assert.True (Until (() => Scene.Direction.Turn == false) > 0);
		Assert.InRange (Heading (), 179.5f, 180.5f);
		Assert.False (Wheels ("TurnLeft"));
	}

	[Fact]
	public void LaserMeasuresAheadWarnsOnceAndStopsTheVehicle () {
		Assert.Equal (8.5f, Reply ("Ll", "Ll"), 3);			// Obstacle1's surface, ahead on the line
		Send ("A1");
		Assert.True (Until (() => Scene.Traction.Velocity == 0 && Scene.Vehicle.transform.position.z > 5) > 0);
		Assert.Equal (0, Scene.Traction.Acceleration);
		Assert.InRange (Scene.Laser.InfoValue, 0, 0.2f);
		string warning = Assert.Single (Lines, l => l.StartsWith ("Ll"));	// unasked, once
		Assert.InRange (float.Parse (warning.Substring (2)), 0.2f, 2);
		Assert.Contains (warning, Scene.Controller.DataToSave.Readings);
	}

	[Fact]
	public void TurnEndingAtHeadingZeroStops () {
		Time.deltaTime = 0.025f;
		Scene.Vehicle.transform.localYaw = 270;
		Send ("V90");
		Assert.True (Until (() => Scene.Wheels[3].GetBool ("TurnRight")) > 0);
		Assert.True (Until (() => Scene.Direction.Turn == false, 2000) > 0);
		Assert.True (Heading () < 0.5f || Heading () > 359.5f);
		Assert.False (Wheels ("TurnRight"));
	}

	[Fact]
	public void LaserLooksAheadAfterATurn () {
		Send ("V90");
		Assert.True (Until (() => Scene.Wheels[3].GetBool ("TurnRight")) > 0);
		Assert.True (Until (() => Scene.Direction.Turn == false) > 0);	// now moving towards +x
		GameObject ahead = new GameObject ("Ahead");
		ahead.tag = Tags.obstacle;
		ahead.transform.position = new Vector3 (5, 0.5f, 0);
		ahead.AddComponent<Collider> ().radius = 0.5f;
		Assert.InRange (Reply ("Ll", "Ll"), 3.4f, 3.6f);			// from the laser at x = 1
	}

	[Fact]
	public void UltrasonicFindsTheNearestObstacleAndSkipsOtherColliders () {
		Assert.Equal (3f, Reply ("Lu", "Lu"), 3);					// Obstacle2; the nearer Post is untagged
		Assert.Contains ("Lu3", Scene.Controller.DataToSave.Readings);
		GameObject large = GameObject.Find ("Obstacle2");			// its centre beyond the radius, its sphere inside
		large.transform.position = new Vector3 (-8, 0.5f, 0);
		large.GetComponent<Collider> ().radius = 4;
		Assert.Equal (8f, Reply ("Lu", "Lu"), 3);
	}

	[Fact]
	public void TrackLineIsSignedBySideAndWarnsFarFromTheLine () {
		Scene.Vehicle.transform.position = new Vector3 (0.3f, 0, 0);	// right of the line
		Assert.InRange (Reply ("Lrf", "Lrf"), 0.55f, 0.65f);
		Scene.Vehicle.transform.position = new Vector3 (-0.3f, 0, 0);	// left of the line
		Assert.InRange (Reply ("Lrf", "Lrf"), -0.65f, -0.55f);
		Scene.Vehicle.transform.position = new Vector3 (1, 0, 0);		// beyond the warning value
		Assert.InRange (Reply (null, "Lrf"), 0.95f, 1.05f);
		Assert.Contains (Scene.Controller.DataToSave.Readings, r => r.StartsWith ("Lrf"));
	}

	[Fact]
	public void SideCamerasReportTheWorseSideInsideTheLaneAndOnTheStrip () {
		Scene.Vehicle.transform.position = new Vector3 (-0.5f, 0, 0);	// left camera 1.5 from the line
		Assert.Equal (-75f, Reply ("Lbcam", "Lbcam"), 3);
		Scene.Vehicle.transform.position = new Vector3 (2, 0, 0);		// right camera on the side strip
		Assert.Equal (150f, Reply (null, "Lbcam"), 3);				// unasked warning
		Assert.Contains ("Lbcam150", Scene.Controller.DataToSave.Readings);
	}

	[Fact]
	public void ViewButtonsSwitchViewsAndOneViewLeftGoesFull () {
		ViewController views = Scene.Views;
		Func<ScreenState[]> states = () => new ScreenState[] { views.TopState, views.FullState, views.DriverState, views.PerspState };
		string[] buttons = { "Top View", "Full View", "Driver View", "Perspective View" };
		Frame ();
		for (int i = 0; i < 4; i++) {
			GUI.Click (buttons[i]);
			Frame ();
			Assert.Equal (ScreenState.OFF, states ()[i]);
			GUI.Click (buttons[i]);
			Frame ();
			Frame ();
			Assert.Equal (new[] { ScreenState.SMALL, ScreenState.SMALL, ScreenState.SMALL, ScreenState.SMALL }, states ());
		}
		GUI.Click ("Top View");
		GUI.Click ("Full View");
		GUI.Click ("Driver View");
		Frame ();
		Frame ();
		Assert.Equal (new[] { ScreenState.OFF, ScreenState.OFF, ScreenState.OFF, ScreenState.FULL }, states ());
		Assert.True (views.PerspView.rect == new Rect (0, 0, 0.7f, 1));
	}

	[Fact]
	public void EndSavesTheDataAndClosesTheLink () {
		Scene.Controller.SaveFile = Path.GetTempFileName ();
		Reply ("Lu", "Lu");
		GUI.Click ("Finalizar Simulaçao");
		Frame ();
		string[] saved = File.ReadAllLines (Scene.Controller.SaveFile);
		File.Delete (Scene.Controller.SaveFile);
		Assert.Equal ("MaxSpeed 0", saved[0]);
		Assert.StartsWith ("Time ", saved[1]);
		Assert.InRange (float.Parse (saved[1].Substring (5)), 0.02f, 60);
		Assert.Equal ("Lu3", saved[2]);
		Pi.GetStream ().ReadTimeout = 5000;
		Assert.Equal (0, Pi.GetStream ().Read (new byte[1], 0, 1));	// the Pi sees the link close
	}

	[Fact]
	public void RestartDestroysTheMenusAndLoadsConfig () {
		Frame ();
		Assert.NotNull (GameObject.Find ("ConfigMenu"));
		GUI.Click ("Recomeçar Simulaçao");
		Frame ();
		Assert.Null (GameObject.Find ("ConfigMenu"));
		Assert.Null (GameObject.Find ("TrackMenu"));
		Assert.Equal ("Config", Application.loadedLevelName);
	}

	[Fact]
	public void UnknownCommandsAreIgnored () {
		foreach (string command in new[] { "X1", "", "A", "Vx", "Lx", "S1" }) {
			Send (command);
		}
		Assert.Equal (3f, Reply ("Lu", "Lu"), 3);
		Assert.Empty (Lines);
		Assert.Equal (0, Scene.Traction.Acceleration);
		Assert.False (Scene.Direction.Turn);
	}
}
