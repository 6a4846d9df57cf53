using UnityEngine;

/* Class that stores and manages information about a sensor and its readings, 
 * that is going to be collected and managed afterwards by a SimulationController instance.
 */
public class Data : MonoBehaviour {
	/// <summary>
	/// Set by the sensors when a reading is ready; SetInactive and Reset are separate, so clearing
	/// values does not clear this flag.
	/// </summary>
	public bool IsActive;			// Knows if all reading information is available

	private string MainParameter = string.Empty;	// name of the variable that is being measured
	private string SecondParameter = string.Empty;	// extra argument if there are multiple sensors in the vehicle
	private float Value;							// the value of the variable being measured

	/* Get and Set methods for readings */
	public string GetMainParameter() { return MainParameter; }
	public string GetSecondParameter() { return SecondParameter; }
	public float GetValue() { return Value; }
	public void SetMainParameter(string s) { MainParameter = s; }
	public void SetSecondParameter(string s) { SecondParameter = s; }
	public void SetValue(float v) { Value = v; }

	/* Enables sending the data */
	public void SetActive() { IsActive = true; }

	/* Disables sending the data */
	public void SetInactive() { IsActive = false; }

	/* Reset all parameters of the data */
	public void Reset() {
		MainParameter = string.Empty;
		SecondParameter = string.Empty;
		Value = 0;
	}
}
