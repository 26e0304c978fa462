/*
 * Pressing Return puts this car back at a fixed spawn pose picked by its name: GTR, Golf or Audi.
 * Each model has one spot for the plain car facing 90° and one at (-24.5, y, 112) facing 135° for
 * the Split car.
 */
using UnityEngine;

public class UnFlip : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }
    void Update () 
    {
        if (Input.GetKeyDown (KeyCode.Return)) 
        {
            // The checks are independent, so a name matching several models ends at the last match
            // (Audi after Golf after GTR); a name matching none is not moved.
            if (gameObject.name.Contains ("GTR")) 
            {
                if(!gameObject.name.Contains("Split"))
                {
                    // Only position and rotation are set; the GTR sits at y 7.6, the other models
                    // at 7.02.
                    gameObject.transform.position = new Vector3 (3.4f, 7.6f, 1.09f);
                    gameObject.transform.rotation = Quaternion.Euler (0, 90, 0);
                }
                else
                {
                    gameObject.transform.position = new Vector3 (-24.5f, 7.6f, 112f);
                    gameObject.transform.rotation = Quaternion.Euler (0, 135, 0);                    
                }
            }
            if (gameObject.name.Contains ("Golf")) 
            {
                if (!gameObject.name.Contains ("Split")) {
                    gameObject.transform.position = new Vector3 (2.92f, 7.02f, 1.1f);
                    gameObject.transform.rotation = Quaternion.Euler (0, 90, 0);
                } else {
                    gameObject.transform.position = new Vector3 (-24.5f, 7.02f, 112f);
                    gameObject.transform.rotation = Quaternion.Euler (0, 135, 0);                    
                }
            }
            if (gameObject.name.Contains ("Audi")) 
            {
                if (!gameObject.name.Contains ("Split")) {
                    gameObject.transform.position = new Vector3 (2.73f, 7.02f, 1.1f);
                    gameObject.transform.rotation = Quaternion.Euler (0, 90, 0);
                } else {
                    gameObject.transform.position = new Vector3 (-24.5f, 7.02f, 112f);
                    gameObject.transform.rotation = Quaternion.Euler (0, 135, 0);                    
                }
            }
        }
            
    }
}
