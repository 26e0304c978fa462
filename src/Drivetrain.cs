using UnityEngine;

/// <summary>
/// The car's engine state that the damage, level and loader scripts read and set. No driving
/// code is part of these scripts.
/// </summary>
public class Drivetrain : MonoBehaviour {

	// Engine damage from 0 (healthy) to 100 (wrecked).
	public float Engine;
	public bool CanGO = true;
	public float maxPower;
	public float maxTorque;
	// Shows the car's dashboard while it is driven.
	public bool Show;
}
