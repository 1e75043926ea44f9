/*
 * Keeps the camera following the active bike on y and z while leaving its own x unchanged. The
 * static killer.bikeint picks the target: value 0 looks up one clone by name into driver, values 1
 * to 3 look up other objects into driver2, and any other value leaves the camera where it is. The
 * lookup runs again every frame, so a newly spawned object with that name is found without extra
 * wiring.
 */
using UnityEngine;

public class Camerabehave : MonoBehaviour
{
    public GameObject driver;
    public GameObject driver2;
    public float offset_z;
    public float offset_y;

    public void Start()
    {
    }

    public void Update()
    {
        if (killer.bikeint == 0) { driver = GameObject.Find("YamahacryptonxBETA(Clone)"); }
        else if (killer.bikeint == 1) { driver2 = GameObject.Find("yamahaznew(Clone)"); }
        else if (killer.bikeint == 2) { driver2 = GameObject.Find("bodysol"); }
        else if (killer.bikeint == 3) { driver2 = GameObject.Find("bodysol"); }

        if (killer.bikeint == 0)
        {
            // The second assignment reads back the y just set, so only z changes there; for
            // example, target z 50 with offset_z -6 puts the camera at z 44.
            transform.position = new Vector3(transform.position.x, driver.transform.position.y + offset_y, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, driver.transform.position.z + offset_z);
        }
        if (killer.bikeint == 1)
        {
            transform.position = new Vector3(transform.position.x, driver2.transform.position.y + offset_y, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, driver2.transform.position.z + offset_z);
        }
        else if (killer.bikeint == 2)
        {
            transform.position = new Vector3(transform.position.x, driver2.transform.position.y + offset_y, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, driver2.transform.position.z + offset_z);
        }
        else if (killer.bikeint == 3)
        {
            transform.position = new Vector3(transform.position.x, driver2.transform.position.y + offset_y, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, driver2.transform.position.z + offset_z);
        }
    }
}
