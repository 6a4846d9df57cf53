using UnityEngine;

/* Class that manages an obstacle proximity sensor of the vehicle in the simulation. 
 * The obstacle detection is implemented using raycasting.
 */
public class LaserSensor : MonoBehaviour {
	public Transform Controller;	// Access to the object controlling the simulation
	public Transform Vehicle;		// Access to the vehicle carrying this obstacle sensor
	public float InfoValue = -1;	// Distance to the next obstacle
	public Data ToSend;				// Key value and value to send to the server, if needed
	public bool Requested;			// Knows if the ToSend information was requested or not
	public float WarningValue;		// If the distance is smaller than that, send a warning to the server (based on the defensive mode)
	public float LaserDistance;		// The distance the sensor is capable to detect
	public bool Warning;			// Knows if a warning for lower than the WarningValue was detected
	public bool WarningSent;		// Knows if a warning for lower than WarningValue has already been sent
	public Vector3 Fwd;				// Orientation of the sensor
	public RaycastHit hit;			// Raycating point that contains all relevant distance data of the raycast
	private bool Active;			// Knows if there's raycast has detected any object in its direction
	private SimulationController SimControl;	// Script of the controlling entity
	private TractionEngine Engine;				// Script of the movement of the vehicle

	/* Initialize scripts to the object controller and the vehicle's traction controller */
	void Start () {
		SimControl = Controller.GetComponent<SimulationController>();	// Get the active simulation in execution
		Engine = Vehicle.GetComponent<TractionEngine>();				// Get the vehicle in execution
	}

	/* Update is called once per frame */
	void Update () {
		Fwd = transform.forward;										// Set the forward direction for the proximity sensor's raycasting
		if (Physics.Raycast(transform.position, Fwd, out hit, LaserDistance)) {	// Raycast the sensor in the Forward direction
			Active = true;														// The raycast detected an object in the Forward direction
			InfoValue = hit.distance;											// Get the distance of the obstacle collided
			// A warning is logged once per approach; WarningSent only resets when the ray stops
			// hitting anything.
			if (InfoValue <= WarningValue) {									// If the distance is lower than the WarningValue
				if (WarningSent == false) {										// and the warning hasn't already been sent
					Warning = true;												// announce that the value to send is a warning value
				}
			}
			if (Requested == true || Warning == true) {									// If the value was requested by the server, or it is a warning value
				ToSend.SetActive();														// Allows its access to be sent to the server
				ToSend.SetMainParameter ("L");											// the name of the parameter is "L" - laser
				ToSend.SetSecondParameter ("l");										// there's only one laser sensor in the vehicle
				ToSend.SetValue (InfoValue);											// set the value of the reading
				// The logged string is "L" + "l" + the distance, e.g. "Ll1.5".
				SimControl.DataToSave.Readings.Add (ToSend.GetMainParameter() +			// save it as L+l+X where X is the numerical value
				                                   ToSend.GetSecondParameter() + ToSend.GetValue());
				Requested = false;														// stop the active status of the reading				
				if (Warning == true) {													// if the vallue is a warning value
					WarningSent = true;													// announce that a warning value has been sent
				}
				Warning = false;														// announce that the vaue isn't a warning anymore, in case it had been
			}
		} else {														// If the raycast didn't hit any object in its direction
			Active = false;												// raycast isn't active anymore
			InfoValue = -1;												// set distance to an object as not found
			WarningSent = false;										// has to announce new warnings
			// With nothing hit, a request is acknowledged without a reading being saved.
			if (Requested == true) {									// If the reading has been requested
				ToSend.SetActive();										// unlock the value to be sent to the server
				Requested = false;										// end the request command
			}
		}
		// InfoValue is -1 when nothing is hit, so the Active check is what stops that from
		// triggering an emergency stop.
		if (InfoValue < 0.2 && Active == true && Engine.Acceleration > 0) {	// In case an object is too close the the vehicle and it is accelerating
			Engine.EmergencyStop();									// Stop the vehicle
		}
	}
}
