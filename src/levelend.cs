using UnityEngine;

public class levelend : MonoBehaviour {

	// Set by recheck while something stays in the level-end trigger.
	public static bool isCollided;
}
