/*
 * Sets levelend.isCollided on each physics step that a collider stays inside this trigger.
 */
using UnityEngine;

public class recheck : MonoBehaviour {

	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other) 
	{
	}

	void OnTriggerStay(Collider other) 
	{
		levelend.isCollided=true;
	}

	void OnTriggerExit(Collider other) 
	{
	}
}
