using UnityEngine;

/// <summary>
/// The car's input for the phone controls; the on-screen steering wheel is handed this component.
/// </summary>
public class Mobile_InputManager : MonoBehaviour {
}
