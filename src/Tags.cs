/*
 * Holds tag strings that are compared against GameObject tags.
 */
using UnityEngine;

public class Tags : MonoBehaviour {
	
	public const string vehicle = "Vehicle";
	//For wheels
	public const string wheel = "Wheel";
	
	//For the sensors
	public const string sensor = "Sensor";
	
	public const string track = "Track";
	public const string trackCenter = "TrackCenter";
	
	public const string controller = "Controller";
    public const string viewCamera = "ViewCamera";

    /// <summary>
    /// UltrasonicSensor matches this tag to decide which overlapping colliders count as obstacles.
    /// </summary>
    public const string obstacle = "Obstacle";
    public const string package = "Package";

}
