/*
 * Sets SmoothCameraFollow.Rotate on the main camera by device type. With DeviceOS "p" it is set
 * once at start; with "m" it is checked touch by touch each frame, where a touch over a UI element
 * sets it and any touch ending clears it.
 */
using UnityEngine;

public class TouchP : MonoBehaviour 
{
    public GameObject MainCamera;
	// Use this for initialization
	void Start () 
    {
        if (MainCamera.GetComponent<Save>().DeviceOS == "p")        
        {
	    MainCamera.GetComponent<SmoothCameraFollow>().Rotate = true;      
        }
    }
    void Update () 
    {
        if (MainCamera.GetComponent<Save> ().DeviceOS == "m") 
        {
            foreach (Touch touch in Input.touches) 
            {
                if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject (touch.fingerId)) 
                {
		    MainCamera.GetComponent<SmoothCameraFollow>().Rotate = true;
                }
                if(touch.phase == TouchPhase.Ended)
                {
                    MainCamera.GetComponent<SmoothCameraFollow> ().Rotate = false;
                }
            }
        }
    }
}
