using UnityEngine;

/// <summary>
/// Reports the worse of the two side cameras, signed negative when the left one is worse.
/// </summary>
public class SideCameraManager : MonoBehaviour {

    public Transform Controller;

    public Data ToSend;
    public SideCamera LeftCamera, RightCamera;

    public bool Requested;

    private SimulationController SimControl;

    public float WarningValue;
    public bool Warning;
    public bool WarningSent;

    public float InfoValue;


	// Use this for initialization
	void Start () {

        SimControl = Controller.GetComponent<SimulationController>();

	}
	
	// Update is called once per frame
	void Update () {

        // Take the camera reading with the highest value
        if (LeftCamera.PercentageOnTrack > RightCamera.PercentageOnTrack)
        {
            InfoValue = -1 * LeftCamera.PercentageOnTrack;
        }
        else
        {
            InfoValue = RightCamera.PercentageOnTrack;
        }

        //Check if waanring threshold was surpassed
        if (Mathf.Abs(InfoValue) > WarningValue)
        {
            // A warning fires once per excursion and is rearmed only after the value drops back to
            // the threshold or below.
            if (!WarningSent) //Send warning and there hasnt been one since it surpased it
            {
                Warning = true;
            }
        }
        else
        {
            WarningSent = false;

            //Check if is requested by Pi
            if (Requested)
            {
                // A request answered here is cleared before the block below, so it is sent without
                // being added to the saved readings.
                ToSend.SetMainParameter("L");
                ToSend.SetSecondParameter("bcam");
                ToSend.SetValue(InfoValue);
                ToSend.SetActive();
                Requested = false;
            }

        }

        if (Requested || Warning)
        {
            ToSend.SetMainParameter("L");
            ToSend.SetSecondParameter("bcam");
            ToSend.SetValue(InfoValue);
            ToSend.SetActive();

            // Each logged reading is the main parameter, the second parameter and the value joined
            // as one string.
            SimControl.DataToSave.Readings.Add(ToSend.GetMainParameter() + ToSend.GetSecondParameter() + ToSend.GetValue());

            Requested = false;
            if (Warning)
            {
                WarningSent = true;
            }
            Warning = false;

        }

        
        
	}
}
