using UnityEngine;

public class a : MonoBehaviour
{
    public void Start()
    {
    }

    public void Update()
    {
        Quaternion rotation = transform.rotation;
        // Zeroes the quaternion x and z components directly, not Euler angles, every frame.
        rotation.x = 0;
        transform.rotation = rotation;
        rotation = transform.rotation;
        rotation.z = 0;
        transform.rotation = rotation;
    }
}
