using UnityEngine;

/* Class that manages all drivable rotation movement of the vehicle, by animating the front wheels and the steering wheel.
 * (based on TractionEngine.cs)
 */
public class DirectionEngine : MonoBehaviour {
	public float Rotation;					// Angle to turn
	public float TargetRotation;			// Angle until the rotation stops
	public Transform FrontLeftWheel;		// Access to the front left wheel
	public Transform FrontRightWheel;		// Access to the front right wheel
	public Transform SteeringWheel;			// Access to the steering wheel
	public float AngularSpeed = 10;			// Speed of the vehicle's rotation
	public bool Turn;						// If the turning was ordered
	public float Tolerance = 0.5f;			// Difference between target and actual rotation allowed
	public float CurrentRotaton;			// Current rotation of the vehicle
	public float PreviousRotation;			// TargetRotation before updating to new value
	public float FrameRotation;				// Amount to rotate in the current frame
	public float Angle;						// Difference between target and current
	private Animator FrontLeftWheelAnim;	// Animator State of the front left wheel
	private Animator FrontRightWheelAnim;	// Animator State of the front right wheel
	private Animator SteeringWheelAnim;		// Animator State of the steering wheel

	/* Initialize parameters */
	void Start () {
		CurrentRotaton = transform.rotation.eulerAngles.y;	// Update rotation
		PreviousRotation = CurrentRotaton;					// Update previous rotation
		FrontLeftWheelAnim = FrontLeftWheel.GetComponent<Animator> ();	// Get animator for front left wheel
		FrontRightWheelAnim = FrontRightWheel.GetComponent<Animator> ();// Get animator for front right wheel
		SteeringWheelAnim = SteeringWheel.GetComponent<Animator> ();	// Get animator for front steering wheel
	}

	/* Update is called once per frame */
	void Update () {
		/* Update target rotation to be the sum of the angle to turn with the current rotation */
		TargetRotation = PreviousRotation + Rotation;
		/* In case the angle to rotate is negative */
		if (TargetRotation < 0) {
			TargetRotation = 360 + TargetRotation;	// turn it into the positive equivalent
		} else if (TargetRotation >= 360) {			// in case the angle to rotate is bigger than or equal to 360
			while (TargetRotation >= 360) {			// while the angle is bigger than or equal to 360
				TargetRotation = TargetRotation - 360; // turn it into the -360 equivalent, until it gets smaller than 360	
			}
		}
		CurrentRotaton = transform.rotation.eulerAngles.y;	// get the current rotation
		Angle = TargetRotation - CurrentRotaton;			// update the angle difference between target and actual angle
		if (Turn == true) {									// In case the turn order is active
			// Once within tolerance the heading is latched from the transform, which absorbs any
			// overshoot into the next turn's base.
			if (Angle < Tolerance && Angle > -Tolerance) {	// if the angle difference is smaller than the defined tolerance, in both directions
				PreviousRotation = transform.rotation.eulerAngles.y;	// update previous rotation
				Turn = false;										// end the turning
				FrontLeftWheelAnim.SetBool("TurnLeft", false);
				FrontLeftWheelAnim.SetBool("TurnRight", false);
				FrontRightWheelAnim.SetBool("TurnLeft", false);
				FrontRightWheelAnim.SetBool("TurnRight", false);
				SteeringWheelAnim.SetBool("TurnLeft", false);
				SteeringWheelAnim.SetBool("TurnRight", false);	// set all animators to false
			} else {											// if the angle difference has not yet reached the end of the rotation
				if (Rotation > 0) {								// Turning right
					FrameRotation = AngularSpeed * Time.deltaTime; // rotation of the current frame if positive
					FrontLeftWheelAnim.SetBool("TurnLeft", false);
					FrontLeftWheelAnim.SetBool("TurnRight", true);
					FrontRightWheelAnim.SetBool("TurnLeft", false);
					FrontRightWheelAnim.SetBool("TurnRight", true);
					SteeringWheelAnim.SetBool("TurnLeft", false);
					SteeringWheelAnim.SetBool("TurnRight", true);
				} else if (Rotation < 0) {						// Turning left
					FrameRotation = -AngularSpeed * Time.deltaTime;	// rotation of the current frame if negative
					FrontLeftWheelAnim.SetBool("TurnLeft", true);
					FrontLeftWheelAnim.SetBool("TurnRight", false);
					FrontRightWheelAnim.SetBool("TurnLeft", true);
					FrontRightWheelAnim.SetBool("TurnRight", false);
					SteeringWheelAnim.SetBool("TurnLeft", true);
					SteeringWheelAnim.SetBool("TurnRight", false);
				}
				// Tolerance becomes one frame's step (e.g. 10 deg/s × 0.02 s = 0.2°), so the turn
				// stops within a step instead of oscillating around the target.
				Tolerance = Mathf.Abs (FrameRotation);	// adjust tolerance based on current rotation speed
				// With Rotation equal to zero FrameRotation keeps its last value, so the vehicle
				// still rotates by the previous step.
				transform.Rotate (0f, FrameRotation, 0f);	// apply rotation to vehicle
			}
		}
	}
}
