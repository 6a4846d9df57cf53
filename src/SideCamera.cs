/*
 * Measures how far this object sits across a track and turns that into a percentage. Start and
 * Update both pick a reference collider by z position: below the bottom collider, between bottom
 * and top, or above the top. Update measures the distance from the edge of that reference. For the
 * end colliders the edge is an arc of scaled radius, and for the centre collider it is an offset
 * by half the scaled width. That distance becomes PercentageOnTrack. TrackWidth and SideWidth are
 * computed only once, in Start.
 */
using UnityEngine;

public class SideCamera : MonoBehaviour {

    public float PercentageOnTrack;

    public Transform SideTrack;
    public Collider TopCollider, CenterCollider, BottomCollider;

    public float TrackWidhtGuide;
    public float SideWidthGuide;

    public float TopColliderRadius;
    public float BottonColliderRadius;
    public float CenterColliderWidth;

    public Collider Center;
    public float TrackWidth, SideWidth, DistanceFromCenter;

	// Use this for initialization
	void Start () {
	
        //Take local Snesor info and compare to inital position to know where to scale from
        if (transform.position.z < BottomCollider.gameObject.transform.position.z)
        {
            // The z comparisons treat bottom and top as the ends of a straight middle section,
            // with the centre collider in between.
            Center = BottomCollider;
        }
        else if (transform.position.z >= BottomCollider.gameObject.transform.position.z && transform.position.z <= TopCollider.gameObject.transform.position.z)
        {
            Center = CenterCollider;
        }
        else if (transform.position.z > TopCollider.gameObject.transform.position.z)
        {
            Center = TopCollider;
        }

        //Calculate Parameters from guides
        TrackWidth = TrackWidhtGuide * SideTrack.transform.localScale.x;
        // The guides are scaled by the track's x scale, so a scale of 2 doubles both widths.
        SideWidth = SideWidthGuide * SideTrack.transform.localScale.x;

	}
	
	// Update is called once per frame
	void Update () {

        if (transform.position.z < BottomCollider.gameObject.transform.position.z)
        {
            Center = BottomCollider;
            // The distance to the collider's position minus the scaled radius is the gap from the
            // arc, and the outer Abs makes it positive on either side.
            DistanceFromCenter = Mathf.Abs(Mathf.Abs(Vector3.Distance(transform.position, BottomCollider.gameObject.transform.position)) - (BottonColliderRadius * SideTrack.transform.localScale.x));
        }
        else if (transform.position.z >= BottomCollider.gameObject.transform.position.z && transform.position.z <= TopCollider.gameObject.transform.position.z)
        {
            Center = CenterCollider;
            // Only x is compared here, measured from the centre collider's position offset by half
            // its scaled width.
            DistanceFromCenter = Mathf.Abs(transform.position.x - CenterCollider.gameObject.transform.position.x - (CenterColliderWidth * SideTrack.transform.localScale.x / 2));
        }
        else if (transform.position.z > TopCollider.gameObject.transform.position.z)
        {
            Center = TopCollider;
            DistanceFromCenter = Mathf.Abs(Mathf.Abs(Vector3.Distance(transform.position, TopCollider.gameObject.transform.position)) - (TopColliderRadius * SideTrack.transform.localScale.x));
        }

        if (DistanceFromCenter <= TrackWidth / 2)
        {
            // Within half the track width, the value runs from 0 to 100, so with TrackWidth 4 a
            // distance of 1 gives 50.
            PercentageOnTrack = DistanceFromCenter * 100 / (TrackWidth / 2);
        }
        else
        {
            // Beyond that it continues past 100 across SideWidth, so with TrackWidth 4, SideWidth
            // 2 and distance 3 it gives 100 + 1*100/2 = 150.
            PercentageOnTrack = 100 + ((DistanceFromCenter - (TrackWidth / 2)) * 100 / (SideWidth));
        }
  
	}
}
