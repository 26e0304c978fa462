/*
 * Counts elapsed time while StartTimer is 1, and stops counting by setting it to 2 on entering a
 * collider named Finish.
 */
using UnityEngine;
using UnityEngine.UI;

public class Record : MonoBehaviour {

    public float PlayerTime;
    public float StartTimer;

    void Start()
    {
        StartTimer = 1;
    }

    void Update()
    {
        if(StartTimer ==1)
        {
            PlayerTime += Time.deltaTime;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.name == "Finish")
        {
            StartTimer = 2;
        }
    }
}
