using UnityEngine;

/* The scene that the Unity editor would hold, built in code with every public field wired:
 * the controller with its buttons, four cameras, the menus, the vehicle with its engines, wheels and sensors,
 * the track (centre line with its three colliders, side track) and a few obstacles.
 * The vehicle starts at the origin on the centre line, heading 180, so it drives towards +z.
 */
public class SimulationScene {
	public SimulationController Controller;		// Controlling entity, linked to the server
	public ViewController Views;				// Buttons and layout of the four views
	public GameObject Vehicle;					// The vehicle, moved by its rigidbody
	public TractionEngine Traction;				// Traction of the vehicle
	public DirectionEngine Direction;			// Direction of the vehicle
	public Animator[] Wheels;					// Front left, front right, back and steering wheel
	public LaserSensor Laser;					// Laser looking the way the vehicle moves
	public UltrasonicSensor Ultrasonic;			// Ultrasonic sensor at the centre of the vehicle
	public RFSensor RF;							// Track line sensor
	public SideCameraManager SideCameras;		// Side cameras

	/* Builds the scene anew, its controller set to reach the server at that address and port */
	public SimulationScene (string address, int port) {
		GameObject.Scene.Clear ();							// a new scene replaces the old one
		Time.deltaTime = 0.02f;								// 50 frames a second
		GameObject controller = Make ("Controller", null, 0, 0, 0, Tags.controller);
		Controller = controller.AddComponent<SimulationController> ();
		Controller.ServerAddress = address;
		Controller.ServerPort = port;
		Views = controller.AddComponent<ViewController> ();
		controller.AddComponent<RestartButton> ();
		Views.Controller = controller.transform;
		Views.TopView = View ("TopView", new Rect (0f, 0.5f, 0.35f, 0.5f));			// the four views on their small rects
		Views.FullView = View ("FullView", new Rect (0f, 0, 0.35f, 0.5f));
		Views.DriverView = View ("DriverView", new Rect (0.35f, 0.5f, 0.35f, 0.5f));
		Views.PerspView = View ("PerspectiveView", new Rect (0.35f, 0, 0.35f, 0.5f));
		Views.Bt1Pos = new Vector2 (0.75f, 0.05f);			// buttons on the right 0.3 of the screen
		Views.Bt2Pos = new Vector2 (0.75f, 0.15f);
		Views.Bt3Pos = new Vector2 (0.75f, 0.25f);
		Views.Bt4Pos = new Vector2 (0.75f, 0.35f);
		Views.BtEndPos = new Vector2 (0.75f, 0.55f);
		Views.ViewBtSize = new Vector2 (200, 50);
		new GameObject ("ConfigMenu");						// menus of the previous scenes
		new GameObject ("TrackMenu");

		/* The track: centre line x = 0 from z = -20 to 20, closed by two arcs of radius 10 centred at x = -10 */
		Transform centerLine = Make ("CenterLine", null, 0, 0, 0, Tags.trackCenter).transform;
		Collider top = Solid ("TopCollider", centerLine, -10, 0, 20, 0, Tags.trackCenter);
		Collider center = Solid ("CenterCollider", centerLine, -1, 0, 0, 0, Tags.trackCenter);
		Collider bottom = Solid ("BottomCollider", centerLine, -10, 0, -20, 0, Tags.trackCenter);
		Transform sideTrack = Make ("SideTrack", null, 0, 0, 0, Tags.track).transform;
		Solid ("Obstacle1", null, 0, 0.5f, 10, 0.5f, Tags.obstacle);		// ahead on the line
		Solid ("Obstacle2", null, -3, 0.5f, 0, 0.5f, Tags.obstacle);		// beside the start
		Solid ("Obstacle3", null, -10, 0.5f, 30, 0.5f, Tags.obstacle);		// on the top arc
		Solid ("Post", null, 0, 0.5f, -1.5f, 0.25f, "Untagged");			// nearer, but not an obstacle

		/* The vehicle: it moves along -forward, so its front is at local -z and its left at local +x */
		Vehicle = Make ("Vehicle", null, 0, 0, 0, Tags.vehicle);
		Vehicle.transform.localYaw = 180;
		Vehicle.AddComponent<Rigidbody> ();
		Traction = Vehicle.AddComponent<TractionEngine> ();
		Direction = Vehicle.AddComponent<DirectionEngine> ();
		Wheels = new Animator[4];
		string[] wheelNames = { "FrontLeftWheel", "FrontRightWheel", "BackWheel", "SteeringWheel" };
		float[] wheelX = { 0.5f, -0.5f, 0, 0.2f }, wheelZ = { -0.8f, -0.8f, 0.8f, -0.3f };
		for (int i = 0; i < 4; i++) {
			Wheels[i] = Make (wheelNames[i], Vehicle.transform, wheelX[i], 0, wheelZ[i], Tags.wheel).AddComponent<Animator> ();
		}
		Traction.Controller = controller.transform;
		Traction.FrontLeftWheel = Wheels[0].transform;
		Traction.FrontRightWheel = Wheels[1].transform;
		Traction.BackWheel = Wheels[2].transform;
		Direction.FrontLeftWheel = Wheels[0].transform;
		Direction.FrontRightWheel = Wheels[1].transform;
		Direction.SteeringWheel = Wheels[3].transform;

		GameObject laser = Make ("Laser", Vehicle.transform, 0, 0.5f, -1, Tags.sensor);
		laser.transform.localYaw = 180;						// looks the way the vehicle moves
		Laser = laser.AddComponent<LaserSensor> ();
		Laser.Controller = controller.transform;
		Laser.Vehicle = Vehicle.transform;
		Laser.ToSend = laser.AddComponent<Data> ();
		Laser.LaserDistance = 20;
		Laser.WarningValue = 2;

		GameObject ultrasonic = Make ("Ultrasonic", Vehicle.transform, 0, 0.5f, 0, Tags.sensor);
		Ultrasonic = ultrasonic.AddComponent<UltrasonicSensor> ();
		Ultrasonic.Controller = controller.transform;
		Ultrasonic.ToSend = ultrasonic.AddComponent<Data> ();
		Ultrasonic.Radius = 5;
		Ultrasonic.WarningValue = 1;

		RFReceptor left = Make ("LeftReceptor", Vehicle.transform, 0.5f, 0, -1, Tags.sensor).AddComponent<RFReceptor> ();
		RFReceptor right = Make ("RightReceptor", Vehicle.transform, -0.5f, 0, -1, Tags.sensor).AddComponent<RFReceptor> ();
		foreach (RFReceptor receptor in new RFReceptor[] { left, right }) {
			receptor.TopCollider = top;
			receptor.CenterCollider = center;
			receptor.BottonCollider = bottom;
			receptor.CenterLine = centerLine;
			receptor.TopColliderRadius = 10;
			receptor.BottonColliderRadius = 10;
			receptor.CenterColliderWidth = 2;
		}
		GameObject rf = Make ("RFSensor", Vehicle.transform, 0, 0, -1, Tags.sensor);	// after its receptors, to read them fresh
		RF = rf.AddComponent<RFSensor> ();
		RF.Controller = controller.transform;
		RF.ToSend = rf.AddComponent<Data> ();
		RF.WarningValue = 0.8f;
		RF.LeftReceptor = left;
		RF.RightReceptor = right;

		SideCamera leftCamera = Make ("LeftCamera", Vehicle.transform, 1, 0, 0, Tags.sensor).AddComponent<SideCamera> ();
		SideCamera rightCamera = Make ("RightCamera", Vehicle.transform, -1, 0, 0, Tags.sensor).AddComponent<SideCamera> ();
		foreach (SideCamera camera in new SideCamera[] { leftCamera, rightCamera }) {
			camera.SideTrack = sideTrack;
			camera.TopCollider = top;
			camera.CenterCollider = center;
			camera.BottomCollider = bottom;
			camera.TrackWidhtGuide = 4;						// lane 4 wide, side strips 2 wide
			camera.SideWidthGuide = 2;
			camera.TopColliderRadius = 10;
			camera.BottonColliderRadius = 10;
			camera.CenterColliderWidth = 2;
		}
		GameObject cameras = Make ("SideCameraManager", Vehicle.transform, 0, 0, 0, Tags.sensor);	// after its cameras
		SideCameras = cameras.AddComponent<SideCameraManager> ();
		SideCameras.Controller = controller.transform;
		SideCameras.ToSend = cameras.AddComponent<Data> ();
		SideCameras.WarningValue = 100;
		SideCameras.LeftCamera = leftCamera;
		SideCameras.RightCamera = rightCamera;

		Controller.Traction = Traction;
		Controller.Direction = Direction;
		Controller.Laser = Laser;
		Controller.Ultrasonic = Ultrasonic;
		Controller.RF = RF;
		Controller.SideCameras = SideCameras;
	}

	/* A new object at that local position */
	private static GameObject Make (string name, Transform parent, float x, float y, float z, string tag) {
		GameObject made = new GameObject (name);
		made.tag = tag;
		made.transform.parent = parent;
		made.transform.localPosition = new Vector3 (x, y, z);
		return made;
	}

	/* A new object with a sphere collider of that radius */
	private static Collider Solid (string name, Transform parent, float x, float y, float z, float radius, string tag) {
		Collider collider = Make (name, parent, x, y, z, tag).AddComponent<Collider> ();
		collider.radius = radius;
		return collider;
	}

	/* A new camera on that rect */
	private static Camera View (string name, Rect rect) {
		Camera camera = Make (name, null, 0, 10, 0, Tags.viewCamera).AddComponent<Camera> ();
		camera.rect = rect;
		return camera;
	}
}
