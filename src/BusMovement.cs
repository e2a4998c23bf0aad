using UnityEngine;

public class BusMovement : MonoBehaviour {

	// A note of what last loaded the bus level, set by the shop's back button.
	public static string debugStamnt;
}
