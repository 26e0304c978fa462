using UnityEngine;

/// <summary>
/// The phone's on-screen steering wheel on "SteerPivot"; Save.Start hands it the car's input.
/// </summary>
public class SteeringWheel : MonoBehaviour {

	public Mobile_InputManager carController;
}
