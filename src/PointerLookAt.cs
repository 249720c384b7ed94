using UnityEngine;

public class PointerLookAt : MonoBehaviour {

	/// <summary>
	/// Set by CheckPointCollision to the current checkpoint; the pointer turns toward it every
	/// frame.
	/// </summary>
	static public Transform target;
	GameObject car;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		transform.LookAt (target);
	}
}
