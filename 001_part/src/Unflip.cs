using UnityEngine;

[System.Serializable]
public class Unflip : MonoBehaviour {
    public Unflip() {}

    public virtual void Update()
    {
        // Zeroing the quaternion's x and z components, not Euler angles, keeps only the yaw (y, w)
        // part, so the object stays facing the same heading.
        if (Input.GetKeyDown("return")) {
            int zeroZ;
            Quaternion rotation;
            int zeroX;
            zeroZ = 0;
            rotation = this.transform.rotation;
            rotation.z = zeroZ;
            this.transform.rotation = rotation;
            zeroX = 0;
            rotation = this.transform.rotation;
            rotation.x = zeroX;
            this.transform.rotation = rotation;
            // Translate defaults to local space, and local up now matches world up because only
            // yaw remains.
            this.transform.Translate(0, 1, 0);
        }
    }
}
