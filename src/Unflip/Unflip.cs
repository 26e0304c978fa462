using UnityEngine;

[System.Serializable]
public class Unflip : MonoBehaviour {
    public virtual void Update()
    {
        // Zeroing the quaternion's x and z components, not Euler angles, keeps only the yaw (y, w)
        // part, so the object stays facing the same heading. Rolled fully over, y and w are zero
        // and hold no heading, so the Euler heading is kept instead.
        if (Input.GetKeyDown("return")) {
            float heading = this.transform.eulerAngles.y;
            Quaternion rotation = this.transform.rotation;
            rotation.z = 0;
            this.transform.rotation = rotation;
            rotation = this.transform.rotation;
            rotation.x = 0;
            if (rotation.y * rotation.y + rotation.w * rotation.w < 1e-6f) rotation = Quaternion.Euler(0, heading, 0);
            this.transform.rotation = rotation;
            // Translate defaults to local space, and local up now matches world up because only
            // yaw remains.
            this.transform.Translate(0, 1, 0);
        }
    }
}
