using UnityEngine;

/* Class that only holds enum declarations */
public class EnumScript : MonoBehaviour {
	/// <summary>
	/// The enum is private to this class and so cannot be used from other scripts.
	/// </summary>
	private enum Commands {A, V, E, L, S, C, B}	// Commands that the program can have
}
