using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using UnityEngine;

/* Class that controls the simulation: keeps the link to the server (the Raspberry Pi) that drives the vehicle,
 * hands its commands on to the engines and sensors, sends back the readings and warnings of the sensors,
 * counts the time of the simulation and saves the collected data when it ends.
 */
public class SimulationController : MonoBehaviour {
	public string ServerAddress = "127.0.0.1";	// Address of the server driving the vehicle
	public int ServerPort = 5005;				// Port of the server driving the vehicle
	public string SaveFile = "Simulation.txt";	// File where the collected data is saved when the simulation ends
	public TractionEngine Traction;				// Access to the traction of the vehicle
	public DirectionEngine Direction;			// Access to the direction of the vehicle
	public LaserSensor Laser;					// Access to the laser sensor
	public UltrasonicSensor Ultrasonic;			// Access to the ultrasonic sensor
	public RFSensor RF;							// Access to the track line sensor
	public SideCameraManager SideCameras;		// Access to the side cameras
	public DataToSave DataToSave = new DataToSave();	// Data collected during the simulation
	public Timer Timer = new Timer();			// Time since the simulation started
	private TcpClient Link;						// Connection to the server
	private string Received = string.Empty;		// Text received that doesn't make a whole line yet

	/* Connect to the server */
	void Start () {
		Link = new TcpClient (ServerAddress, ServerPort);	// connect as a client
	}

	/* Update is called once per frame */
	void Update () {
		Timer.Increment ();								// count the time of the frame
		if (Link.Connected == false) {					// once the simulation has ended there is no link
			return;
		}
		NetworkStream stream = Link.GetStream ();
		while (stream.DataAvailable) {					// read what has arrived, without waiting for more
			byte[] buffer = new byte[Link.Available];
			Received += Encoding.ASCII.GetString (buffer, 0, stream.Read (buffer, 0, buffer.Length));
		}
		int end = Received.IndexOf ('\n');
		while (end >= 0) {								// for each whole line received
			Command (Received.Substring (0, end).Trim ());	// hand the command on
			Received = Received.Substring (end + 1);
			end = Received.IndexOf ('\n');
		}
		Send (Laser.ToSend);							// send every reading that is ready
		Send (Ultrasonic.ToSend);
		Send (RF.ToSend);
		Send (SideCameras.ToSend);
	}

	/* Hand a command of the server on to the vehicle; any other line is ignored */
	private void Command (string line) {
		float number = 0;								// the number following a command letter
		bool hasNumber = line.Length > 1 && float.TryParse (line.Substring (1), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		if (line == "S") {								// stop gradually
			Traction.Stop ();
		} else if (line == "E") {						// stop at once
			Traction.EmergencyStop ();
		} else if (line == "Ll") {						// reading of the laser
			Laser.Requested = true;
		} else if (line == "Lu") {						// reading of the ultrasonic sensor
			Ultrasonic.Requested = true;
		} else if (line == "Lrf") {						// reading of the track line
			RF.Requested = true;
		} else if (line == "Lbcam") {					// reading of the side cameras
			SideCameras.Requested = true;
		} else if (hasNumber && line[0] == 'A') {		// accelerate, negative reverses
			Traction.Acceleration = number;
		} else if (hasNumber && line[0] == 'V') {		// turn, positive to the right
			Direction.Rotation = number;
			Direction.Turn = true;
		}
	}

	/* Send a reading to the server once it is ready, then clear it */
	private void Send (Data data) {
		if (data.IsActive) {
			byte[] line = Encoding.ASCII.GetBytes (data.GetMainParameter () + data.GetSecondParameter () + data.GetValue () + "\n");
			Link.GetStream ().Write (line, 0, line.Length);
			data.SetInactive ();
			data.Reset ();
		}
	}

	/* Save the collected data and close the link to the server */
	public void EndSimulation () {
		List<string> lines = new List<string> ();
		lines.Add ("MaxSpeed " + DataToSave.MaxSpeed);	// top forward speed
		lines.Add ("Time " + Timer.time);				// seconds of simulation
		lines.AddRange (DataToSave.Readings);			// every reading, one a line
		File.WriteAllLines (SaveFile, lines.ToArray ());
		Link.Close ();
	}
}
