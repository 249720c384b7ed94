// Stand-in for the car-controller package: only the types that the game's scripts name, no driving.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
}

public class RCC_DashboardInputs : MonoBehaviour {

	public static RCC_CarControllerV3 currentCarController;
}
