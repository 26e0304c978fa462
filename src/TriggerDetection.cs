using UnityEngine;
using System.Collections;

/// <summary>
/// Sets TCollision for 4 seconds after any trigger entry.
/// </summary>
public class TriggerDetection : MonoBehaviour 
{
    public bool TCollision;
	// Use this for initialization
	void Start () 
    {
	
	}
	// This will run whenever a trigger is entered
	void OnTriggerEnter(Collider other)
	{
        // Each entry restarts the timer, so the flag stays set for 4 seconds after the latest one.
        StopAllCoroutines ();
        StartCoroutine (FlagCollision ());
	}
    IEnumerator FlagCollision() 
    {
        TCollision = true;
        yield return new WaitForSeconds (4);
        TCollision = false;
    }
}
