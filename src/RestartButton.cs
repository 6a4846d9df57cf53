using UnityEngine;

/* Creates a simple button to restart the simulation
 * A more robust version of this would have to restart all the Setup Trials over again.
 */
public class RestartButton : MonoBehaviour {
	void OnGUI(){							// GUI displayed at all times
		if (GUI.Button (new Rect (0.7f*Screen.width, 0.7f*Screen.height, 200, 50), "Recomeçar Simulaçao")) {	// create the button
			// These objects are destroyed before the reload so that scene copies of them are not
			// duplicated when Config loads.
			Destroy (GameObject.Find ("ConfigMenu"));	// Destroy the Configuration Menu
			Destroy (GameObject.Find ("TrackMenu"));	// Destroy the Track Menu
			Application.LoadLevel ("Config");			// Reload the Main Campaign Menu (http://docs.unity3d.com/ScriptReference/Application.LoadLevel.html)
		}
	}
}
