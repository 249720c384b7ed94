using UnityEngine;

public class RotateCar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// Two degrees per frame, so the speed follows frame rate: at 60 fps that is 120 degrees
		// per second.
		transform.Rotate (0f, 2f, 0f, Space.Self);
	}
}
