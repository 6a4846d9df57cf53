using UnityEngine;

/* Class that manages the front RFID sensor. Manages two virtual receptors using 3 collision detectors:
 * 1. Center Line Collider: Start at th middle of the vehicle vertical orientation and stops at the begining of the vehicle's width
 * 2. Top Collider: Detects the distance in case it lies in front of the Center Line
 * 3. Botom Collider: Detects the distance in case it lies behind of the Center Line
 */
public class RFReceptor : MonoBehaviour {
	public Collider TopCollider;		// Access to the top collider
	public Collider CenterCollider;		// Access to the middle collider
	public Collider BottonCollider;		// Access to the bottom collider
	public Transform CenterLine;		// Access to the Center Line
	public float TopColliderRadius;		// The collider volume will have shape of half a circumference starting at the top of the line
	public float BottonColliderRadius;	// The collider volume will have shape of half a circumference starting at the bottom of the line
	public float CenterColliderWidth;	// The collider volume will have shape of a reactangle. This is its width
	public float DistanceFromCenter;	// The distance to the center axis is the information the sensor uses, to know where along the track the vehicle is
	public Collider Center;				// The collider whose part of the line the receptor currently lies in

	/* Initialize the Center Collider information */
	void Start () {
		/* Depending on the vehicle distance to the Bottom Collider, check on which interval of the line it is, to update the reference to that part of the line */
		if (transform.position.z < BottonCollider.gameObject.transform.position.z) {	// In case it is behind the bottom collider position
			Center = BottonCollider;													// The virtual receptor is in the botton collider
		} else if (transform.position.z >= BottonCollider.gameObject.transform.position.z && 	// In case it is between both colliders
		           transform.position.z <= TopCollider.gameObject.transform.position.z) {
			Center = CenterCollider;													// The virtual receptor is in the center collider
		} else if (transform.position.z > TopCollider.gameObject.transform.position.z) {// In case it is in front of the Top Collider position
			Center = TopCollider;														// The virtual receptor is in the top collider
		}
	}
	
	/* Update is called once per frame */
	void Update () {
		/* Depending on the vehicle distance to the Bottom Collider, check on which interval of the line it is, 
		 * to update the reference to that part of the line and update the distance of the virtual receptor to the line
		 */
		if (transform.position.z < BottonCollider.gameObject.transform.position.z) {	// In case it is behind the bottom collider position
			Center = BottonCollider; // The virtual receptor is in the botton collider
			/* The distance has 3 steps: 
			 * 1) Get the distance between the receptor and the collider
			 * 2) Turn that distance into the difference bewtween the vehicles width and the colliders height
			 * 3) Make sure the distance is always positive (for education purposes)
			 */
			DistanceFromCenter = Mathf.Abs(Mathf.Abs (Vector3.Distance (transform.position, BottonCollider.gameObject.transform.position))
			                               - (BottonColliderRadius * CenterLine.transform.localScale.x));
		} else if (transform.position.z >= BottonCollider.gameObject.transform.position.z && 	// In case it is between both colliders
		           transform.position.z <= TopCollider.gameObject.transform.position.z) {
			Center = CenterCollider;	// The virtual receptor is in the center collider
			/* The distance has 3 steps: 
			 * 1) Get the distance between the receptor and the collider
			 * 2) Turn that distance into the difference bewtween the vehicles width and the colliders height
			 * 3) Make sure the distance is always positive (for education purposes)
			 */
			DistanceFromCenter = Mathf.Abs (transform.position.x - CenterCollider.gameObject.transform.position.x 
			                               - ((CenterColliderWidth*CenterLine.transform.localScale.x) / 2));
		} else if (transform.position.z > TopCollider.gameObject.transform.position.z) {// In case it is in front of the Top Collider position
			Center = TopCollider;		// The virtual receptor is in the top collider
			/* The distance has 3 steps: 
			 * 1) Get the distance between the receptor and the collider
			 * 2) Turn that distance into the difference bewtween the vehicles width and the colliders height
			 * 3) Make sure the distance is always positive (for education purposes)
			 */
			DistanceFromCenter = Mathf.Abs (Mathf.Abs (Vector3.Distance(transform.position, TopCollider.gameObject.transform.position))
			                                - (TopColliderRadius*CenterLine.transform.localScale.x));
		}
	}
}
