using System.Collections.Generic;

/* Class that stores the data of a simulation, saved by the SimulationController when the simulation ends */
public class DataToSave {
	public List<string> Readings = new List<string>();	// Readings of the sensors, in the order they were taken
	public float MaxSpeed;								// Top forward speed of the vehicle
}
