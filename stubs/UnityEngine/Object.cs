/* Stand-in for the Unity engine, not the engine itself: the objects of a scene and their components,
 * with only the members that the scripts and the example's scene use.
 */
using System.Collections.Generic;

namespace UnityEngine {
	/* Base of everything that lives in a scene */
	public class Object {
		public string name;		// Name of the object

		/* Takes a GameObject out of the scene; anything else, null included, is left as it is */
		public static void Destroy (Object obj) {
			GameObject gameObject = obj as GameObject;	// only whole objects are taken out
			if (gameObject != null) {
				GameObject.Scene.Remove (gameObject);	// out of the scene: no more frames, no more Find
			}
		}
	}

	/* An object of the scene, holding its components; every one has a Transform */
	public class GameObject : Object {
		public static List<GameObject> Scene = new List<GameObject> ();	// Objects of the running scene, in creation order
		public string tag = "Untagged";				// Tag set in the editor
		public Transform transform;					// Position and heading of the object
		public List<Component> Components = new List<Component> ();	// Components, in the order they were added

		/* Creates the object in the running scene */
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();	// every object has a transform
			Scene.Add (this);
		}

		/* Every component of that type in the scene, in creation order */
		internal static IEnumerable<T> SceneComponents<T> () where T : Component {
			foreach (GameObject gameObject in Scene) {
				foreach (Component component in gameObject.Components) {
					if (component is T) {
						yield return (T)component;
					}
				}
			}
		}

		/* First object of the scene with that name, or null */
		public static GameObject Find (string name) {
			foreach (GameObject gameObject in Scene) {
				if (gameObject.name == name) {
					return gameObject;
				}
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;			// the component knows its object
			Components.Add (component);
			return component;
		}

		/* First component of that type, or null */
		public T GetComponent<T> () where T : class {
			foreach (Component component in Components) {
				if (component is T) {
					return component as T;
				}
			}
			return null;
		}
	}

	/* Part of a GameObject */
	public class Component : Object {
		public GameObject gameObject;				// Object holding this component
		public Transform transform { get { return gameObject.transform; } }		// the object's transform
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody> (); } }	// the object's rigidbody, or null
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }	// a component of the same object
	}

	/* Component that can be switched on and off */
	public class Behaviour : Component {
		public bool enabled = true;					// Disabled behaviours get no Update and no OnGUI
	}

	/* Base of the scripts; PlayerLoop calls their Start, Update and OnGUI */
	public class MonoBehaviour : Behaviour {
		internal bool Started;						// Knows if Start has already been called
	}
}
