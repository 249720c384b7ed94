/*
 * Each frame, shows only the car named in CarSelected.carSelected along with its camera, hides the
 * other pair, and hands the shown car's controller to the dashboard inputs. Start caches the
 * objects by name, and Find only returns active objects, so both cars must be active at that
 * point.
 */
using UnityEngine;

public class FreeRoamLogic : MonoBehaviour {

	GameObject car1;
	GameObject car2;

	GameObject cameraCar1;
	GameObject cameraCar2;

	GameObject rCCCanvasCar1;
	GameObject rCCCanvasCar2;

	// Use this for initialization
	void Start () {
		car1 = GameObject.Find ("Car1");
		car2 = GameObject.Find ("Car2");

		cameraCar1 = GameObject.Find ("CameraCar1");
		cameraCar2 = GameObject.Find ("CameraCar2");

		rCCCanvasCar1 = GameObject.Find ("RCCCanvasCar1");
		rCCCanvasCar2 = GameObject.Find ("RCCCanvasCar2");
	}

	// Update is called once per frame
	void Update () {
		ShowSelectedCar ();
	}

	void ShowSelectedCar(){
		// If carSelected holds neither name, nothing changes.
		if (CarSelected.carSelected == "Car1") {

			if (car2) {
				car2.SetActive (false);
				cameraCar2.SetActive (false);
			}
			car1.SetActive (true);
			cameraCar1.SetActive (true);
			RCC_DashboardInputs.currentCarController = car1.GetComponent<RCC_CarControllerV3> ();
		}

		if (CarSelected.carSelected == "Car2") {

			if (car1) {
				car1.SetActive (false);
				cameraCar1.SetActive (false);
			}

			car2.SetActive (true);
			cameraCar2.SetActive (true);
			RCC_DashboardInputs.currentCarController = car2.GetComponent<RCC_CarControllerV3> ();
		}
	}
}
