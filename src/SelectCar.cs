using UnityEngine;
using UnityEngine.SceneManagement;

public class CarSelected : MonoBehaviour {

	/// <summary>
	/// Static, so it outlives scene loads. ShowCar and FreeRoamLogic read it, and every CarSelected
	/// Start resets it to Car1.
	/// </summary>
	static public string carSelected;

	// Use this for initialization
	void Start () {
		carSelected = "Car1";
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
public class SelectCar : MonoBehaviour {

	string carSelected;
	public GameObject[] car;

	GameObject car1;
	GameObject car2;


	string isCreated;

	// Use this for initialization
	void Start () {
		isCreated = "false";
		carSelected = "Car1";

		car1 = GameObject.Find ("Car1");
		car2 = GameObject.Find ("Car2");

	}

	// Update is called once per frame
	void Update () {
		// Written every frame so the static always matches the car on display.
		if (carSelected == "Car1") {
			car2.SetActive (false);
			car1.SetActive (true);
			CarSelected.carSelected = "Car1";
		}

		if (carSelected == "Car2") {
			car1.SetActive (false);
			car2.SetActive (true);
			CarSelected.carSelected = "Car2";
		}
	}

	public void Previous(){
		carSelected = "Car1";
	}

	public void Next(){
		carSelected = "Car2";
	}

	public void Select(){
		
		SceneManager.LoadScene ("Drive");
	}
}
