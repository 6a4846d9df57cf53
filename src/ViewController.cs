using UnityEngine;

/* All view related functionality of the program, from deciding the position, size and active state of the views using UI buttons,
 * to force a full screen when only one view is selected.
 */

public class ViewController : MonoBehaviour {
	/// <summary>
	/// SimulationController is read from this transform in Start, so it must carry that component
	/// or EndSimulation will fail.
	/// </summary>
	public Transform Controller;	// Access to the moving object of the simulation
	private SimulationController SimControl;	// Store the controller's script

	/// <summary>
	/// Each camera has four fixed viewport rects in normalized 0..1 units; Update only recognizes a
	/// state when the rect equals one of them exactly.
	/// </summary>
	public Camera PerspView;		// Access to the Perspective Camera
	public ScreenState PerspState;	// State of the Perspective View
	private Rect Persp_Small;		// Rectangle defining the view for state SMALL
	private Rect Persp_Tall;		// RECtangle defining the view for state TALL
	private Rect Persp_Wide;		// Rectangle defining the view for state WIDE
	private Rect Persp_Full;		// Rectangle defining the view for state FULL
	public Camera TopView;			// Access to the Topside camera
	public ScreenState TopState;	// State of the Top View
	private Rect Top_Small;			// Rectangle defining the view for state SMALL
	private Rect Top_Tall;			// RECtangle defining the view for state TALL
	private Rect Top_Wide;			// Rectangle defining the view for state WIDE
	private Rect Top_Full;			// Rectangle defining the view for state FULL
	public Camera FullView;			// Access to the Full camera
	public ScreenState FullState;	// State of the Full View
	private Rect Full_Small;		// Rectangle defining the view for state SMALL
	private Rect Full_Tall;			// RECtangle defining the view for state TALL
	private Rect Full_Wide;			// Rectangle defining the view for state WIDE
	private Rect Full_Full;			// Rectangle defining the view for state FULL
	public Camera DriverView;		// Access to the Drivers camera
	public ScreenState DriverState;	// State of the Driver's View
	private Rect Driver_Small;		// Rectangle defining the view for state SMALL
	private Rect Driver_Tall;		// RECtangle defining the view for state TALL
	private Rect Driver_Wide;		// Rectangle defining the view for state WIDE
	private Rect Driver_Full;		// Rectangle defining the view for state FULL

	public Vector2 Bt1Pos;		// Relative position of the button for activation of the TopView
	public Vector2 Bt2Pos;		// Relative position of the button for activation of the FullView
	public Vector2 Bt3Pos;		// Relative position of the button for activation of the DriverView
	public Vector2 Bt4Pos;		// Relative position of the button for activation of the PerspectiveView
	public Vector2 BtEndPos;	// Relative position of the button to end the Simulation
	public Vector2 ViewBtSize;	// Size of the rectangle that contains the Buttons
	private float Bt1X;			// Absolute x position of button 1
	private float Bt1Y;			// Absolute y position of button 1
	private float Bt2X;			// Absolute x position of button 2
	private float Bt2Y;			// Absolute y position of button 2
	private float Bt3X;			// Absolute x position of button 3
	private float Bt3Y;			// Absolute y position of button 3
	private float Bt4X;			// Absolute x position of button 4
	private float Bt4Y;			// Absolute y position of button 4
	private float BtEndX;		// Absolute x position of button to end simulation
	private float BtEndY;		// Absolute y position of button to end simulation

	/// <summary>
	/// Counted once in Start and then kept in step by the buttons; the full-screen rule in OnGUI
	/// depends on it matching the enabled cameras.
	/// </summary>
	public int ActiveScreens;	// Number of active views in the simulation
	public bool FullScreen;		// Knows if there is only one view enabled

	// Use this for initialization
	void Start () {
		// initialize required parameters
		SimControl = Controller.GetComponent<SimulationController> ();	// access to simulation controller's script

		// Relative positions are scaled by the screen size once at start, so these buttons stay
		// put if the window is resized later.
		Bt1X = Screen.width * Bt1Pos.x;	// x position on the GUI for button 1									
		Bt1Y = Screen.height * Bt1Pos.y;	// y position on the GUI for button 1
		Bt2X = Screen.width * Bt2Pos.x;	// x position on the GUI for button 2
		Bt2Y = Screen.height * Bt2Pos.y;	// y position on the GUI for button 2
		Bt3X = Screen.width * Bt3Pos.x;	// x position on the GUI for button 3
		Bt3Y = Screen.height * Bt3Pos.y;	// y position on the GUI for button 3
		Bt4X = Screen.width * Bt4Pos.x;	// x position on the GUI for button 4
		Bt4Y = Screen.height * Bt4Pos.y;	// y position on the GUI for button 4
		BtEndX = Screen.width * BtEndPos.x;	// x position on the GUI for end button
		BtEndY = Screen.height * BtEndPos.y;	// y position on the GUI for end button

		// The layout uses only 70% of the width; the views share the left 0.7 and the remaining
		// 0.3 is left for the buttons.
		Persp_Small = new Rect (0.35f, 0, 0.35f, 0.5f); // position that a view occupies when the maxNumber of views is || 2
		Persp_Tall = new Rect(0.35f, 0, 0.35f, 1f);		// position that a view occupies when the maxNumber of views is || 1 || 2
		Persp_Wide = new Rect(0f, 0, 0.7f, 0.5f);		// position that a view occupies when the maxNumber of views is 2
		Persp_Full = new Rect(0f, 0, 0.7f, 1f);			// position that a view occupies when the maxNumber of views is 1

		Top_Small = new Rect (0f, 0.5f, 0.35f, 0.5f);	// position that a view occupies when the maxNumber of views is || 2	
		Top_Tall = new Rect (0f, 0, 0.35f, 1f);			// position that a view occupies when the maxNumber of views is || 1 || 2
		Top_Wide = new Rect (0f, 0.5f, 0.7f, 0.5f);		// position that a view occupies when the maxNumber of views is 2
		Top_Full = new Rect (0f, 0, 0.7f, 1f);			// position that a view occupies when the maxNumber of views is 1

		Full_Small = new Rect (0f, 0, 0.35f, 0.5f);		// position that a view occupies when the maxNumber of views is || 2	
		Full_Tall = new Rect (0f, 0, 0.35f, 1);			// position that a view occupies when the maxNumber of views is || 1 || 2
		Full_Wide = new Rect (0f, 0, 0.7f, 0.5f);		// position that a view occupies when the maxNumber of views is 2
		Full_Full = new Rect (0f, 0, 0.7f, 1f);			// position that a view occupies when the maxNumber of views is 1

		Driver_Small = new Rect (0.35f, 0.5f, 0.35f, 0.5f);		// position that a view occupies when the maxNumber of views is || 2	
		Driver_Tall = new Rect (0.35f, 0, 0.35f, 1f);			// position that a view occupies when the maxNumber of views is || 1 || 2
		Driver_Wide = new Rect (0, 0.5f, 0.7f, 0.5f);			// position that a view occupies when the maxNumber of views is 2
		Driver_Full = new Rect (0, 0, 0.7f, 1f);				// position that a view occupies when the maxNumber of views is 1
	
		// Whatever camera states the scene starts with decide the initial count; rects are not
		// adjusted here, so the scene must already use one of the defined rects.
		if (TopView.enabled == true) {	// if the view is active at the beggining of the simulation
			ActiveScreens++;			// add to screen count
		}
		if (PerspView.enabled == true) {// if the view is active at the beggining of the simulation
			ActiveScreens++;			// add to screen count
		}
		if (FullView.enabled == true) {	// if the view is active at the beggining of the simulation
			ActiveScreens++;			// add to screen count
		}
		if (DriverView.enabled == true) {	// if the view is active at the beggining of the simulation
			ActiveScreens++;				// add to screen count
		}
	}
	
	// Update is called once per frame
	void Update () {
		// update the state of the active views
		if (PerspView.enabled == false) {				// view is inactive
			PerspState = ScreenState.OFF;				// update state to OFF
		} else if (PerspView.rect == Persp_Small) {		// view is active && rect = Small
			PerspState = ScreenState.SMALL;				// update state to SMALL
		} else if (PerspView.rect == Persp_Tall) {		// view is active && rect = Tall
			PerspState = ScreenState.TALL;				// update state to TALL
		} else if (PerspView.rect == Persp_Wide) {		// view is active && rect = Wide
			PerspState = ScreenState.WIDE;				// update state to WIDE
		} else if (PerspView.rect == Persp_Full) {		// view is active && rect = Full
			PerspState = ScreenState.FULL;				// update state to FULL
		}

		if (TopView.enabled == false) {					// view is inactive
			TopState = ScreenState.OFF;					// update state to OFF
		} else if (TopView.rect == Top_Small) {			// view is active && rect = Small
			TopState = ScreenState.SMALL;				// update state to SMALL
		} else if (TopView.rect == Top_Tall) {			// view is active && rect = Tall
			TopState = ScreenState.TALL;				// update state to TALL
		} else if (TopView.rect == Top_Wide) {			// view is active && rect = Wide
			TopState = ScreenState.WIDE;				// update state to WIDE
		} else if (TopView.rect == Top_Full) {			// view is active && rect = Full
			TopState = ScreenState.FULL;				// update state to FULL
		}

		if (FullView.enabled == false) {				// view is inactive
			FullState = ScreenState.OFF;				// update state to OFF
		} else if (FullView.rect == Full_Small) {		// view is active && rect = Small
			FullState = ScreenState.SMALL;				// update state to SMALL
		} else if (FullView.rect == Full_Tall) {		// view is active && rect = Tall
			FullState = ScreenState.TALL;				// update state to TALL
		} else if (FullView.rect == Full_Wide) {		// view is active && rect = Wide
			FullState = ScreenState.WIDE;				// update state to WIDE
		} else if (FullView.rect == Full_Full) {		// view is active && rect = Full
			FullState = ScreenState.FULL;				// update state to FULL
		}

		if (DriverView.enabled == false) {				// view is inactive
			DriverState = ScreenState.OFF;				// update state to OFF
		} else if (DriverView.rect == Driver_Small) {	// view is active && rect = Small
			DriverState = ScreenState.SMALL;			// update state to SMALL
		} else if (DriverView.rect == Driver_Tall) {	// view is active && rect = Tall
			DriverState = ScreenState.TALL;				// update state to TALL
		} else if (DriverView.rect == Driver_Wide) {	// view is active && rect = Wide
			DriverState = ScreenState.WIDE;				// update state to WIDE
		} else if (DriverView.rect == Driver_Full) {	// view is active && rect = Full
			DriverState = ScreenState.FULL;				// update state to FULL
		}
	}

	void OnGUI(){
		// OnGUI can run several times per frame; GUI.Button returns true only for the event that
		// completes the click, so each press toggles once.
		if (GUI.Button (new Rect (BtEndX, BtEndY, ViewBtSize.x, ViewBtSize.y), "Finalizar Simulaçao")) {	// END BUTTON. visible at all times
			SimControl.EndSimulation();						// ends the simulation
		}
		// --------------------------------------------------------------------------------------
		// **************************************************************************************
		// START OF BUTTON 1 (TOP VIEW)
		// **************************************************************************************
		if (GUI.Button (new Rect (Bt1X, Bt1Y, ViewBtSize.x, ViewBtSize.y), "Top View")) {	// Button 1, visible at all times
			if (TopView.enabled == true) {	// if Top View is active and the button is pressed
				TopView.enabled = false;	// Deactivate Top View
				ActiveScreens -= 1;			// subtract to screen count
				TopState = ScreenState.OFF;	// set state to Off
				// This is set even when the driver view is disabled; the change only shows once
				// that camera is enabled again.
				DriverView.rect = Driver_Wide;	// Driver View takes the whole upper half of the screen. In case it is the only view left on the top half
				if (DriverView.enabled == false) {	// In case the Driver View is disabled
					FullView.rect = Full_Tall;		// Full View takes the whole left half of the screen
					PerspView.rect = Persp_Tall;	//Perspective View takes the whole left half of the screen
				}
			} else {											// if Top View is inactive and the button is pressed
				// The branches are checked in order and cover every combination of the other three
				// states, so exactly one rect is chosen.
				if ((FullState != ScreenState.OFF || PerspState != ScreenState.OFF) && DriverState != ScreenState.OFF) {	// there is a top screen and the driver view is active
					TopView.rect = Top_Small;				// the new view takes the bottom right quarter of the screen
				} else if (FullState == ScreenState.OFF && PerspState == ScreenState.OFF && DriverState != ScreenState.OFF) {	// only view on top half of screen
					TopView.rect = Top_Tall;				// the new view takes the whole upper half of the screen
				} else if (DriverState == ScreenState.OFF && (FullState != ScreenState.OFF || PerspState != ScreenState.OFF)) {	// there is no driver view but at least one top view
					TopView.rect = Top_Wide;				// new view take whottom half of the screen
				} else if (FullState == ScreenState.OFF && PerspState == ScreenState.OFF && DriverState == ScreenState.OFF) {	// only view on screen
					TopView.rect = Top_Full;				// new view takes the whole screen
				}
				// The other views are resized after this one is enabled, based on the states read
				// in Update before the click.
				TopView.enabled = true;						// enable Top view
				ActiveScreens += 1;							// add to screen count
				if (DriverState == ScreenState.WIDE) {		// if Driver View was on the whole top half of the screen
					DriverView.rect = Driver_Small;			// change Driver View to take bottom right quarter of the screen (after Top View was added)
				} else if (DriverState == ScreenState.FULL) {// if Driver View was on the whole screen
					DriverView.rect = Driver_Tall;			// change Driver View to take the top right quarter of the screen (after === ===)
				}
				if (FullState == ScreenState.TALL) {		// if Full View was on the whole left half of the screen
					FullView.rect = Full_Small;				// change Full View to take bottom right quarter of the screen (after ===)
				} else if (FullState == ScreenState.FULL) {	// if Full View was on the whole screen
					FullView.rect = Full_Wide;				// change Full View to take bottom half of the screen (after ===)
				}
				if (PerspState == ScreenState.TALL) {		// if Perspective View was on the whole left half of the screen
					PerspView.rect = Persp_Small;			// change Perspective View to take bottom right quarter of the screen (after ===)
				} else if (PerspState == ScreenState.FULL) {// if Perspective View was on the whole screen
					PerspView.rect = Persp_Wide;			// change Perspective View to take bottom half of the screen (after ===)
				}
			}
		}
		// **************************************************************************************
		// END OF BUTTON 1 (TOP VIEW)
		// **************************************************************************************

		// **************************************************************************************
		// START OF BUTTON 2 (FULL VIEW)
		// **************************************************************************************
		if (GUI.Button (new Rect (Bt2X, Bt2Y, ViewBtSize.x, ViewBtSize.y), "Full View")) {	// Button 2, visible at all times
			if (FullView.enabled == true) {	// if Full View is active and the button is pressed
				FullView.enabled = false;	// Deactivate Full View
				ActiveScreens -= 1;			// subtract to screen count
				FullState = ScreenState.OFF;// set state to Off
				// Removing a view on one half widens its partner on that half; if that half is now
				// empty, the views on the other half stretch to full height.
				PerspView.rect = Persp_Wide;// Perspective View takes the whole lower half of the screen. In case it is the only view left on the bottom half
				if (PerspView.enabled == false) {	// In case the Perspective View is disabled
					TopView.rect = Top_Tall;		// Top View takes the whole right half of the screen
					DriverView.rect = Driver_Tall;	// Driver View takes the whole right half of the screen
				}
			} else {											// if Full View is inactive and the button is pressed
				if ((TopState != ScreenState.OFF || DriverState != ScreenState.OFF) && PerspState != ScreenState.OFF) {	// there is at least one view on the right half of the screen and the Perspective View is active
					FullView.rect = Full_Small;				// new view takes bottom right quarter of the screen
				} else if (TopState == ScreenState.OFF && DriverState == ScreenState.OFF && PerspState != ScreenState.OFF) {	// only view on left half of screen
					FullView.rect = Full_Tall;				// new view takes left half of the screen
				} else if (PerspState == ScreenState.OFF && (TopState != ScreenState.OFF || DriverState != ScreenState.OFF)) {	// there is no Perspective View but at least one right half screen
					FullView.rect = Full_Wide;				// new view takes lower half of the screen
				} else if (TopState == ScreenState.OFF && PerspState == ScreenState.OFF && DriverState == ScreenState.OFF) {	// only 1 view on screen
					FullView.rect = Full_Full;				// new view takes whole screen
				}
				FullView.enabled = true;					// enable Full View
				ActiveScreens += 1;							// add to screen count
				if (PerspState == ScreenState.WIDE) {		// if Perspective View was on the whole lower half of the screen
					PerspView.rect = Persp_Small;			// change Perspective View to take bottom left quarter of the screen (after Full View was added)
				} else if (PerspState == ScreenState.FULL) {// if Perspective View was on the whole screen
					PerspView.rect = Persp_Tall;			// change Perspective View to take the top left quarter of the screen (after ===)
				}
				if (TopState == ScreenState.TALL) {			// if Top View was on the whole right half of the screen
					TopView.rect = Top_Small;				// change Top View to take bottom right quarter of the screen (after ===)
				} else if (TopState == ScreenState.FULL) {	// if Top View was on the whole screen
					TopView.rect = Top_Wide;				// change Top View to take the lower half of the screen (after ===)
				}
				if (DriverState == ScreenState.TALL) {		// if Driver View was on the whole right half of the screen
					DriverView.rect = Driver_Small;			// change Driver View to take the bottom right quarter of the screen (after ===)
				} else if (DriverState == ScreenState.FULL) {// if Driver View wasis on the whole screen
					DriverView.rect = Driver_Wide;			// change Driver View to take the lower half of the screen (after ===)
				}
			}
		}
		// **************************************************************************************
		// END OF BUTTON 2 (FULL VIEW)
		// **************************************************************************************

		// **************************************************************************************
		// START OF BUTTON 3 (DRIVER VIEW)
		// **************************************************************************************
		if (GUI.Button (new Rect (Bt3X, Bt3Y, ViewBtSize.x, ViewBtSize.y), "Driver View")) {	// Button 3, visible at all times
			if (DriverView.enabled == true) {	// if Driver View is active and the button is pressed
				DriverView.enabled = false;	// Deactivate Driver View
				ActiveScreens -= 1;			// subtract to screen count
				DriverState = ScreenState.OFF;// set state to Off
				TopView.rect = Top_Wide;	// Top View takes the whole upper half of the screen. In case it is the only view left on the top half
				if (TopView.enabled == false) {	// In case the Top View is disabled
					FullView.rect = Full_Tall;		// Full View takes the whole left half of the screen
					PerspView.rect = Persp_Tall;	//Perspective View takes the whole left half of the screen
				}
			} else {											// if Driver View is inactive and the button is pressed
				if (TopState != ScreenState.OFF && (FullState != ScreenState.OFF || PerspState != ScreenState.OFF)) {	// there is a top screen and another active view
					DriverView.rect = Driver_Small;				// the new view takes the bottom right quarter of the screen
				} else if (FullState == ScreenState.OFF && PerspState == ScreenState.OFF && TopState != ScreenState.OFF) {	// only view on top half of screen
					DriverView.rect = Driver_Tall;				// the new view takes the whole upper half of the screen
				} else if (TopState == ScreenState.OFF && (FullState != ScreenState.OFF || PerspState != ScreenState.OFF)) {	// there is no top view but at least one other view
					DriverView.rect = Driver_Wide;				// new view take whottom half of the screen
				} else if (FullState == ScreenState.OFF && PerspState == ScreenState.OFF && TopState == ScreenState.OFF) {	// only view on screen
					DriverView.rect = Driver_Full;				// new view takes the whole screen
				}
				DriverView.enabled = true;						// enable Driver view
				ActiveScreens += 1;							// add to screen count
				if (TopState == ScreenState.WIDE) {		// if Top View was on the whole top half of the screen
					TopView.rect = Top_Small;			// change Top View to take bottom right quarter of the screen (after Driver View was added)
				} else if (TopState == ScreenState.FULL) {// if Top View was on the whole screen
					TopView.rect = Top_Tall;			// change Top View to take the top right quarter of the screen (after ===)
				}
				if (FullState == ScreenState.TALL) {		// if FullView was on the whole left half of the screen
					FullView.rect = Full_Small;				// change Full View to take bottom right quarter of the screen (after ===)
				} else if (FullState == ScreenState.FULL) {	// if Full View was on the whole screen
					FullView.rect = Full_Wide;				// change Full View to take bottom half of the screen (after ===)
				}
				if (PerspState == ScreenState.TALL) {		// if Perspective View was on the whole left half of the screen
					PerspView.rect = Persp_Small;			// change Perspective View to take bottom right quarter of the screen (after ===)
				} else if (PerspState == ScreenState.FULL) {// if Perspective View was on the whole screen
					PerspView.rect = Persp_Wide;			// change Perspective View to take bottom half of the screen (after ===)
				}
			}
		}
		// **************************************************************************************
		// END OF BUTTON 3 (DRIVER VIEW)
		// **************************************************************************************

		// **************************************************************************************
		// START OF BUTTON 4 (PERSPECTIVE VIEW)
		// **************************************************************************************
		if (GUI.Button (new Rect (Bt4X, Bt4Y, ViewBtSize.x, ViewBtSize.y), "Perspective View")) {	// Button 4, visible at all times
			if (PerspView.enabled == true) {	// if Perspective View is active and the button is pressed
				PerspView.enabled = false;	// Deactivate Perspective View
				ActiveScreens -= 1;			// subtract to screen count
				PerspState = ScreenState.OFF;// set state to Off
				FullView.rect = Full_Wide;	// Full View takes the whole lower half of the screen. In case it is the only view left on the bottom half
				if (FullView.enabled == false) {	// In case the Full View is disabled
					TopView.rect = Top_Tall;		// Top View takes the whole right half of the screen
					DriverView.rect = Driver_Tall;	// Driver View takes the whole right half of the screen
				}
			} else {											// if Perspective View is inactive and the button is pressed
				if ((DriverState != ScreenState.OFF || TopState != ScreenState.OFF) && FullState != ScreenState.OFF) {	// there is at least one view on the right half of the screen and the Full View is active
					PerspView.rect = Persp_Small;		// new view takes the bottom left quarter of the screen
				} else if (TopState == ScreenState.OFF && DriverState == ScreenState.OFF && FullState != ScreenState.OFF) {	// only view on left half of screen
					PerspView.rect = Persp_Tall;			// new view takes left half of the screen
				} else if (FullState == ScreenState.OFF && (TopState != ScreenState.OFF || DriverState != ScreenState.OFF)) {	// there is no Full View but at least one right half screen
					PerspView.rect = Persp_Wide;		// new view takes lower half of the screen
				} else if (TopState == ScreenState.OFF && FullState == ScreenState.OFF && DriverState == ScreenState.OFF) {	// only 1 view on screen
					PerspView.rect = Persp_Full;			// new view takes whole screen
				}
				PerspView.enabled = true;					// enable Perspective View
				ActiveScreens += 1;							// add to screen count
				if (FullState == ScreenState.WIDE) {		// if Full View was on the whole lower half of the screen
					FullView.rect = Full_Small;				// change Full View to take bottom left quarter of the screen (after Persp View was added)
				} else if (FullState == ScreenState.FULL) {	// if Full View was on the whole screen
					FullView.rect = Full_Tall;				// change Full View to take the top left quarter of the screen (after ===)
				}
				if (TopState == ScreenState.TALL) {			// if Top View was on the whole right half of the screen
					TopView.rect = Top_Small;				// change Top View to take bottom right quarter of the screen (after ===)
				} else if (TopState == ScreenState.FULL) {	// if Top View was on the whole screen
					TopView.rect = Top_Wide;				// change Top View to take the lower half of the screen (after ===)
				}
				if (DriverState == ScreenState.TALL) {		// if Driver View was on the whole right half of the screen
					DriverView.rect = Driver_Small;			// change Driver View to take the bottom right quarter of the screen (after ===)
				} else if (DriverState == ScreenState.FULL) {// if Driver View wasis on the whole screen
					DriverView.rect = Driver_Wide;			// change Driver View to take the lower half of the screen (after ===)
				}
			}
		}
		// **************************************************************************************
		// END OF BUTTON 4 (PERSPECTIVE VIEW)
		// **************************************************************************************
		// force switch to FULL SCREEN if there is only one active view
		if (ActiveScreens == 1) {	// if there is only 1 screen
			FullScreen = true;		// Set full screen to true
		} else {					// if there is not only 1 screen
			FullScreen = false;		// Set full screen to false
		}
		if (FullScreen == true) {	// if Full Screen is true
			// Only the first enabled camera found is resized; with ActiveScreens at 1 there should
			// be only one.
			if (TopView.enabled == true) {	// find out which view is active
				TopView.rect = Top_Full;	// set its rect to full
			} else if (FullView.enabled == true) {// find out which view is active
				FullView.rect = Full_Full;	// set its rect to full
			} else if (DriverView.enabled == true) {// find out which view is active
				DriverView.rect = Driver_Full;// set its rect to full
			} else if (PerspView.enabled == true) {// find out which view is active
				PerspView.rect = Persp_Full;// set its rect to full
			}
		}
	}
}
