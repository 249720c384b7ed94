using UnityEngine;
// This class handles the behavior of the steering wheel on the dashboard
public class SteeringWheel : MonoBehaviour {
// init variables
    private GameObject steeringWheelGui;

    void Start () {
    }
    
    // Every frame, rotate to match the orientation of the gui wheel
    void Update () {
        // Searched every frame, so a gui wheel that appears later is still picked up.
        steeringWheelGui = GameObject.Find("Steering Wheel");
        // False when no active object has that name.
        if (steeringWheelGui)
        {
            transform.eulerAngles = steeringWheelGui.transform.eulerAngles;
        }
        
    }
}
