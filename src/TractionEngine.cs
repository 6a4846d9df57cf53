using UnityEngine;

/* Class that manages all drivable movements of the vehicle, by animating all wheels. 
 * Controls both linear acceleration and decceleration parameters and has a method to stop vehicle in case of emergency.
 * (based on DirectionEngine.cs)
 */
public class TractionEngine : MonoBehaviour {
	public float Acceleration;			// Differencial of speed between frames
	public Transform Controller;		// Access to the object controlling the simulation
	public Transform FrontLeftWheel;	// Access to the front left wheel
	public Transform FrontRightWheel;	// Access to the front right wheel
	public Transform BackWheel;			// Access to the back wheel
	public float Velocity;				// Current speed of the vehicle
	private float MaxVelocity;			// Store max velocity of the vehicle
	private bool IsStopping;			// if a stopping order has been given
	private Animator FrontLeftWheelAnim; // Animator State of the front left wheel
	private Animator FrontRightWheelAnim;// Animator State of the front right wheel
	private Animator BackWheelAnim;		// Animator State of the back wheel
	private SimulationController SimControl;	// Script of the controlling entity

	/* Initialize parameters */
	void Start () {
		FrontLeftWheelAnim = FrontLeftWheel.GetComponent<Animator> ();	// Get animator for front left wheel
		FrontRightWheelAnim = FrontRightWheel.GetComponent<Animator> ();// Get animator for front right wheel
		BackWheelAnim = BackWheel.GetComponent<Animator> ();			// Get animator for back wheel
		SimControl = Controller.GetComponent<SimulationController>();	// Get the active simulation in execution
	}

	/* Update is called once per frame */
	void Update () {
		Accelerate (Acceleration);					// Accelerate in case there's an acceleration ordered
		// The vehicle model faces along -forward, so positive Velocity moves it along
		// -transform.forward.
		rigidbody.velocity = -transform.forward * Velocity;	// Apply movement to the vehicle forward
		/* Decelerate gradually in case there's a stopping order on both directions until a certain speed is reached where it has to stop */
		if (IsStopping && Velocity < 0.1f && Velocity > -0.1f) {// if there is a stopping order and the speed is almost 0 on both directions
			Acceleration = 0;						// acceleration is 0
			Velocity = 0;							// speed is 0
			IsStopping = false;						// ends the stopping order
		}
		if (Velocity == 0) {						// Sets the animation state for all wheels, having conditions to know if the direction is forward or backwards
			FrontLeftWheelAnim.SetBool("Forward", false);
			FrontLeftWheelAnim.SetBool("Backwards", false);
			FrontRightWheelAnim.SetBool("Forward", false);
			FrontRightWheelAnim.SetBool("Backwards", false);
			BackWheelAnim.SetBool("Forward", false);
			BackWheelAnim.SetBool("Backwards", false);
		} else if (Velocity < 0) {					// if the vehicle is going backwards
			FrontLeftWheelAnim.SetBool("Forward", false);
			FrontLeftWheelAnim.SetBool("Backwards", true);
			FrontRightWheelAnim.SetBool("Forward", false);
			FrontRightWheelAnim.SetBool("Backwards", true);
			BackWheelAnim.SetBool("Forward", false);
			BackWheelAnim.SetBool("Backwards", true);
		} else if (Velocity > 0) {					// if the vehicle is going forward
			FrontLeftWheelAnim.SetBool("Forward", true);
			FrontLeftWheelAnim.SetBool("Backwards", false);
			FrontRightWheelAnim.SetBool("Forward", true);
			FrontRightWheelAnim.SetBool("Backwards", false);
			BackWheelAnim.SetBool("Forward", true);
			BackWheelAnim.SetBool("Backwards", false);
		}
		// Only forward speed counts; reversing speeds never update the recorded maximum.
		if (Velocity > MaxVelocity) {				// if the current speed exceeds the previously stored max speed
			MaxVelocity = Velocity;					// the new max speed is the current one
			SimControl.DataToSave.MaxSpeed = MaxVelocity;	// store max velocity on the data storing vehicle
		}
	}

	/* Applies accelerating based on previous speed and the time in each frame */
	private void Accelerate (float accel) {
		Velocity = Velocity + (accel * Time.deltaTime);
	}

	/* Provokes a Stopping order based on the current state of the vehicle */
	public void Stop() {
		if (Acceleration != 0 && Acceleration * Velocity >= 0) {	// if the acceleration doesn't already brake, the stopping is a differencial of -1 of the direction of the acceleration
			Acceleration = -Acceleration;
		} else if (Acceleration == 0 && Velocity > 0) {// if the car is moving forward the stop has a force of -2
			Acceleration = -2;
		} else if (Acceleration == 0 && Velocity < 0) {// if the car is moving backwards the stop has the force of 2
			Acceleration = 2;
		}
		IsStopping = true;					// Ordering stop
	}

	/* Method to stop the car in case of any emergency, by simply resetting its state */
	public void EmergencyStop() {
		Acceleration = 0;					// stops acceleration
		Velocity = 0;						// sets speed to 0
	}
}
