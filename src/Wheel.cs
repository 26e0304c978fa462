using UnityEngine;

public class Wheel : MonoBehaviour {

	// Cleared by a hard hit on this wheel, set again by a repair.
	public bool Unharmed = true;
}
