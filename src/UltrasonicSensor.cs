/*
 * Each frame, gathers colliders within Radius and keeps the distance to the nearest
 * obstacle-tagged one in InfoValue. When a warning is raised or a reading is requested, it fills
 * ToSend with "L", "u" and that value. It also appends the same text to the SimulationController's
 * DataToSave.Readings. WarningSent keeps a close obstacle from warning again until a frame passes
 * with no obstacles in range.
 */
using UnityEngine;

public class UltrasonicSensor : MonoBehaviour {

    public Transform Controller;

	public Data ToSend;
	public bool Requested;

    public float WarningValue;

	// The radius within which obstacles are detected
	public float Radius;
	
    public bool Warning;
    public bool WarningSent;

	//Adittional Info
	public Vector3 Fwd, Pos, Direction, Position;
	
	public Collider Nearest;
	public float InfoValue;
    public int counter;
	
	
    private SimulationController SimControl;

	// Use this for initialization
	void Start () 
	{
		Fwd = transform.forward;
		Pos = transform.position;
        SimControl = Controller.GetComponent<SimulationController>();
	}
	
	// Update is called once per frame
	// Here it is just listening fot updates in physics entering the sphere
	void Update () 
	{

		// Starts above any distance, so that any obstacle touching the sphere is closer.
		InfoValue = float.MaxValue;
        // The counter is reset every frame, so that the checks below reflect only this frame's
        // obstacles.
        counter = 0;

        Collider[] hitColliders = Physics.OverlapSphere(transform.position, Radius);
		int i = 0;
        if (hitColliders.Length != 0)
        {
            Fwd = transform.forward;
            Pos = transform.position;

            while (i < hitColliders.Length) 
            {
                if (hitColliders[i].gameObject.tag == Tags.obstacle)
                {
                    Direction = hitColliders[i].transform.position - transform.position;
                    Position = hitColliders[i].transform.position;

                    // This compares against Pos, which is refreshed above, so the distance uses
                    // this frame's position.
                    if (Vector3.Distance(Pos, Position) < InfoValue)
                    {
                        Nearest = hitColliders[i];
                        InfoValue = Vector3.Distance(Pos, Position);
                    }
                    counter++;
                }
                i++;
            }

            if (counter == 0)
            {
              // A value of -1 marks overlaps that hold no obstacle, and the warning test excludes
              // it.
              InfoValue = -1;
            }

            if (InfoValue <= WarningValue && !WarningSent && InfoValue > -1)
            {
             Warning = true;
            }

            if (Requested || Warning)
            {
                ToSend.SetActive();

                ToSend.SetMainParameter("L");
                ToSend.SetSecondParameter("u");
                ToSend.SetValue(InfoValue);

                SimControl.DataToSave.Readings.Add(ToSend.GetMainParameter() + ToSend.GetSecondParameter() + ToSend.GetValue());

                Requested = false;

                if (Warning)
                {
                    // This latch blocks further warnings while an obstacle stays within range.
                    WarningSent = true;
                }
                Warning = false;
            }
        }

        // This also runs when nothing overlaps at all, with InfoValue left at float.MaxValue.
        if (counter == 0)
        {
            WarningSent = false;
            
            //Check if is requested by Pi
            if (Requested)
            {
                // ToSend is activated here without setting new parameters or a value, so whatever
                // it last held stays in place.
                ToSend.SetActive();
                Requested = false;
            }
        }

	}
}
