using UnityEngine;

/* Class that manages the Front RF sensor, which detects:
 * 1) If the vehicle is turning left or right relatively to the Center Line, with a negative or a positive value based on the left receptor being back or front 
 * 2) How far left or right the vehicle is from the vehicle, if it isn't within the colliders bounds and to the right or left relative to that bound
 */
public class RFSensor : MonoBehaviour {
	public Transform Controller;			// Access to the object controlling the simulation
	public float InfoValue;					// Store relation values between the Vehicle and the Center Line
	public RFReceptor LeftReceptor;			// Access to the left receptor
	public RFReceptor RightReceptor;		// Access to the right receptor
	public Data ToSend;						// Store information about the sensor in order to send it to the server
	public bool Requested;					// Know if the information was asked by the server
	public float WarningValue;				// Distance from the center line beyond which a warning is raised
	public bool Warning;					// Checker to know if the sensor readings exceed the WarningValue
	public bool WarningSent;				// Knows if a Warning message as already been sent
	private float CarSize;					// The distance between the receptors
	private float MidPoint;					// knows the midpoint between two receptors
	private SimulationController SimControl;// Access to the Simulation manager

	/* Initialize the distance between receptors and initialize parameters */
	void Start () {
		// Measured once at start, so it stays correct only while the receptor spacing is fixed.
		CarSize = Vector3.Distance (RightReceptor.transform.position, LeftReceptor.transform.position);	// update distance between receptors
		MidPoint = CarSize / 2;																				// midpoint
		SimControl = Controller.GetComponent<SimulationController>();										// update access to simulation manager
	}
	
	/* Update is called once per frame */
	void Update () {
		/* First compare receptors, with the following conditions and possible scenarios:
		 * 1) Both receptors are withing the colliders bounds, therefore, the InfoValue will range between {-CarSize <= InfoValue <= CarSize}
		 * 2) Both receptors are outside the collider bounds, for any of the below represented posibilitites:
		 * 2.1) Left Receptor is outside the collider bounds and behind the center line (meaning the vehicle is turning right).
		 * 		In this case, if the Right Receptor is outside the bounds and in front of the Left receptor the InfoValue = Distance Left Receptor + MidPoint
		 * 2.2) Right Receptor is outside the collider bounds and behind the center line (meaning the vehicle is turning left).
		 * 		In this case, if the Left Receptor is outside the bounds and in front of the Right receptor the InfoValue = -1 * (Distance Right Receprot + MidPoint)
		 */
		if (RightReceptor.DistanceFromCenter < CarSize && LeftReceptor.DistanceFromCenter < CarSize) {
			InfoValue = RightReceptor.DistanceFromCenter - LeftReceptor.DistanceFromCenter;
		} else if (RightReceptor.DistanceFromCenter > CarSize && RightReceptor.DistanceFromCenter > LeftReceptor.DistanceFromCenter) {
			InfoValue = LeftReceptor.DistanceFromCenter + MidPoint;
		} else if (LeftReceptor.DistanceFromCenter > CarSize && LeftReceptor.DistanceFromCenter > RightReceptor.DistanceFromCenter) {
			InfoValue = -1 * (RightReceptor.DistanceFromCenter + MidPoint);
		}
		/* If the vehicle is far enough from the center line, indicate the server with a warning */
		if (Mathf.Abs(InfoValue) > WarningValue) {
			if (WarningSent == false) {
				Warning = true;
			}
		} else {										// Otherwise no warning is needed
			WarningSent = false;						// The warning can be sent again
			if (Requested == true) {					// if the sensor was asked to do so
				ToSend.SetMainParameter ("L");			// defines the measurement performed as Track detection
				ToSend.SetSecondParameter ("rf");		// this sensor is one of two of the vehicle
				ToSend.SetValue(InfoValue);				// set the value measure to send
				ToSend.SetActive();						// update the value of the object to send
				Requested = false;						// the sensor is no longer being requested a new reading,
			}
		}
		/* if either the sensor has been requested or the warning bool valued activated, send a reading to the server */
		if (Requested == true || Warning == true) {
			ToSend.SetMainParameter ("L");				// defines the measurement performed as Track detection
			ToSend.SetSecondParameter ("rf");			// this sensor is one of two of the vehicle
			ToSend.SetValue (InfoValue);				// set the value measure to send
			ToSend.SetActive();							// update the value of the object to send
			SimControl.DataToSave.Readings.Add (ToSend.GetMainParameter() + ToSend.GetSecondParameter() + ToSend.GetValue());// save it into the Save Memory
			Requested = false;							// the sensor is no longer being requested a new reading,
			if (Warning == true) {
				WarningSent = true;						// indicate that a warning message as ben sent to avoid consecutive messages
			}
			Warning = false;							// indicate that the sensor doesn't warn of danger anymore
		}
	}
}
