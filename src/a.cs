using UnityEngine;

public class a : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        Quaternion rotation = transform.rotation;
        // Writing the quaternion x and z components directly, not Euler angles; Vector3.up.x and
        // Vector3.left.z are both 0, so each is zeroed every frame.
        rotation.x = Vector3.up.x;
        transform.rotation = rotation;
        rotation = transform.rotation;
        rotation.z = Vector3.left.z;
        transform.rotation = rotation;
    }
}
