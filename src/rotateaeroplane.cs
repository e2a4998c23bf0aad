using UnityEngine;

public class rotateaeroplane : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
     
     // 15 degrees per second around the Y axis, independent of frame rate, so one full turn takes
     // 24 seconds.
     float angle = 15.0f * Time.deltaTime;
		transform.Rotate(0.0f, angle, 0.0f);
	}
}
