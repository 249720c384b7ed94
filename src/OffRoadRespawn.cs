/*
 * Trigger zone that returns the cars to the CarRespawner object's position and rotation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OffRoadRespawn : MonoBehaviour {

	GameObject carRespawn;
	GameObject car1;
	GameObject car2;

	// Use this for initialization
	void Start () {
		carRespawn = GameObject.Find ("CarRespawner");

		car1 = GameObject.Find ("Car1");
		car2 = GameObject.Find ("Car2");
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Any collider entering moves both cars, whichever one is active. Only the transforms are set,
	/// so a Rigidbody keeps its velocity.
	/// </summary>
	void OnTriggerEnter(Collider other){
		Debug.Log ("Car Entered");

		car1.transform.position = carRespawn.transform.position;
		car1.transform.rotation = carRespawn.transform.rotation;

		car2.transform.position = carRespawn.transform.position;
		car2.transform.rotation = carRespawn.transform.rotation;
	}

}
