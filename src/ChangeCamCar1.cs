/*
 * Cycles the car view through three states on repeated ChangeCam calls: both cameras on, then the
 * dashboard and steering wheel shown, then everything off. Start hides them all and stores the
 * references that ChangeCam needs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChangeCamCar1 : MonoBehaviour {

	private GameObject camera1;
	private bool cam1Check;
	private GameObject camera2;
	private bool cam2Check;
	private GameObject dashBoard;
	private GameObject steeringWheel;
	int buttonPressCount;


	// Use this for initialization
	void Start () {
		camera1 = GameObject.Find("Camera1");
		camera1.GetComponent<Camera> ().enabled = false;

		camera2 = GameObject.Find ("Camera2");
		camera2.GetComponent<Camera> ().enabled = false;

		dashBoard = GameObject.Find ("DashBoard");
		dashBoard.SetActive (false);
		buttonPressCount = 0;

		steeringWheel = GameObject.Find ("Steerin Wheel");
		steeringWheel.SetActive (false);
	}

	public void ChangeCam(){
		
		buttonPressCount++;

		if (cam1Check == false && buttonPressCount == 1) {
			camera1.GetComponent<Camera> ().enabled = true;
			cam1Check = true;
		} else if (cam1Check == true && buttonPressCount == 2) {
			dashBoard.SetActive (true);
			steeringWheel.SetActive (true);
		} else {
			camera1.GetComponent<Camera> ().enabled = false;
			dashBoard.SetActive (false);
			steeringWheel.SetActive (false);
			cam1Check = false;
			buttonPressCount = 0;
		}


		// This block reads the count after the first block may have reset it. Press 1 enables
		// Camera2 and press 2 shows the interior again. On press 3 the count is already 0, so this
		// block also lands in its else and turns Camera2 off.
		if (cam2Check == false && buttonPressCount == 1) {
			camera2.GetComponent<Camera> ().enabled = true;
			cam2Check = true;
		} else if (cam2Check == true && buttonPressCount == 2) {
			dashBoard.SetActive (true);
			steeringWheel.SetActive (true);
		} else {
			camera2.GetComponent<Camera> ().enabled = false;
			dashBoard.SetActive (false);
			steeringWheel.SetActive (false);
			cam2Check = false;
			buttonPressCount = 0;
		}
			
	}
}
