/*
 * Drives an opponent bike in a drag race. Start rolls random indices once and uses them to pick
 * textures, colors and which optional parts are active. These edits change the referenced Material
 * objects, so every renderer sharing them changes too. Update spins the visible wheel meshes from
 * the collider's rpm and keeps the wheel object's x Euler angle at zero. Once the static Drag.Go
 * has been seen, it latches go and eases motor torque toward a target that depends on speed.
 */
using UnityEngine;

public class DragAI : MonoBehaviour
{
    [System.NonSerialized]
    public static int dificult = 0;

    public GameObject wheel;
    public GameObject[] wheelsobj;
    /// <summary>
    /// Latches true on the first frame Drag.Go is set and is never cleared here, so throttle
    /// continues even if Drag.Go changes later.
    /// </summary>
    public bool go;
    /// <summary>
    /// Motor torque applied to the wheel collider once go is set; it is eased, not set outright, so
    /// it changes gradually.
    /// </summary>
    public float power = 7;
    /// <summary>
    /// Twice the body's world z velocity; compared against 20 to choose the torque target.
    /// </summary>
    public float speed;

    public int extraint;
    public GameObject extra1;
    public GameObject extra2;
    public GameObject extra3;

    public Material bkcolor1;
    public Material bkcolor2;
    public Material zantamat;
    public int zantaint;
    public Texture zanta1;
    public Texture zanta2;
    public Texture zanta3;
    public Texture zanta4;
    public Texture zanta5;

    public int diskoplakaint;
    public Material diskoplakamat;
    public Texture diskoplaka1;
    public Texture diskoplaka2;
    public Texture diskoplaka3;
    public Texture diskoplaka4;

    public int bkcolor2int;

    public int eksatmisiint;
    public GameObject eksatmisi1;
    public GameObject eksatmisi2;
    public GameObject eksatmisi3;
    public GameObject eksatmisi4;

    public int lastixaint;
    public GameObject lastixa1;
    public GameObject lastixaP1;
    public GameObject lastixa2;
    public GameObject lastixaP2;

    public int clothesint;
    public Material clothemat;
    public Texture clothe1;
    public Texture clothe2;
    public Texture clothe3;
    public Texture clothe4;
    public Texture clothe5;

    public void Start()
    {
        // Random.Range with ints excludes the upper bound: bkcolor2int 0..3, extraint 0..2,
        // eksatmisiint 0..3, zantaint 0..4, diskoplakaint 0..3, lastixaint 0..1, clothesint 0..4.
        bkcolor2int = Random.Range(0, 4);
        // Each channel is random in 0 to 1, so the first body color can be any RGB shade, unlike
        // the four fixed choices for bkcolor2.
        bkcolor1.color = new Color(Random.value, Random.value, Random.value);
        extraint = Random.Range(0, 3);
        eksatmisiint = Random.Range(0, 4);
        zantaint = Random.Range(0, 5);
        diskoplakaint = Random.Range(0, 4);
        lastixaint = Random.Range(0, 2);
        clothesint = Random.Range(0, 5);

        if (clothesint == 0) { clothemat.mainTexture = clothe1; }
        else if (clothesint == 1) { clothemat.mainTexture = clothe2; }
        else if (clothesint == 2) { clothemat.mainTexture = clothe3; }
        else if (clothesint == 3) { clothemat.mainTexture = clothe4; }
        else if (clothesint == 4) { clothemat.mainTexture = clothe5; }

        if (lastixaint == 0)
        {
            lastixa1.SetActive(true);
            lastixaP1.SetActive(true);
            lastixa2.SetActive(false);
            lastixaP2.SetActive(false);
        }
        else if (lastixaint == 1)
        {
            lastixa1.SetActive(false);
            lastixaP1.SetActive(false);
            lastixa2.SetActive(true);
            lastixaP2.SetActive(true);
        }

        if (diskoplakaint == 0) { diskoplakamat.mainTexture = diskoplaka1; }
        else if (diskoplakaint == 1) { diskoplakamat.mainTexture = diskoplaka2; }
        else if (diskoplakaint == 2) { diskoplakamat.mainTexture = diskoplaka3; }
        else if (diskoplakaint == 3) { diskoplakamat.mainTexture = diskoplaka4; }

        if (zantaint == 0) { zantamat.mainTexture = zanta1; }
        else if (zantaint == 1) { zantamat.mainTexture = zanta2; }
        else if (zantaint == 2) { zantamat.mainTexture = zanta3; }
        else if (zantaint == 3) { zantamat.mainTexture = zanta4; }
        else if (zantaint == 4) { zantamat.mainTexture = zanta5; }

        // zantamat takes its texture from zantaint above and its tint here. Case 3 is the only one
        // where zantamat's tint differs from bkcolor2: a white body with black zanta.
        if (bkcolor2int == 0)
        {
            bkcolor2.color = Color.gray;
            zantamat.color = Color.gray;
        }
        else if (bkcolor2int == 1)
        {
            bkcolor2.color = Color.black;
            zantamat.color = Color.black;
        }
        else if (bkcolor2int == 2)
        {
            bkcolor2.color = Color.yellow;
            zantamat.color = Color.yellow;
        }
        else if (bkcolor2int == 3)
        {
            bkcolor2.color = Color.white;
            zantamat.color = Color.black;
        }
        // The parts are cumulative: 0 hides all three, 1 shows extra2 and extra3, and 2 shows all
        // of them.
        if (extraint == 2)
        {
            extra1.SetActive(true);
            extra2.SetActive(true);
            extra3.SetActive(true);
        }
        else if (extraint == 1)
        {
            extra1.SetActive(false);
            extra2.SetActive(true);
            extra3.SetActive(true);
        }
        else if (extraint == 0)
        {
            extra1.SetActive(false);
            extra2.SetActive(false);
            extra3.SetActive(false);
        }

        // Exactly one of the four eksatmisi objects stays active, matching eksatmisiint.
        if (eksatmisiint == 0)
        {
            eksatmisi1.SetActive(true);
            eksatmisi2.SetActive(false);
            eksatmisi3.SetActive(false);
            eksatmisi4.SetActive(false);
        }
        else if (eksatmisiint == 1)
        {
            eksatmisi1.SetActive(false);
            eksatmisi2.SetActive(true);
            eksatmisi3.SetActive(false);
            eksatmisi4.SetActive(false);
        }
        else if (eksatmisiint == 2)
        {
            eksatmisi1.SetActive(false);
            eksatmisi2.SetActive(false);
            eksatmisi3.SetActive(true);
            eksatmisi4.SetActive(false);
        }
        else if (eksatmisiint == 3)
        {
            eksatmisi1.SetActive(false);
            eksatmisi2.SetActive(false);
            eksatmisi3.SetActive(false);
            eksatmisi4.SetActive(true);
        }
    }

    public void Update()
    {
        // Rotates by rpm/10 degrees each frame about -x, so the visible spin depends on frame
        // rate; 600 rpm gives 60 degrees per frame.
        wheelsobj[0].transform.Rotate(Vector3.left * wheel.GetComponent<WheelCollider>().rpm / 10);
        wheelsobj[1].transform.Rotate(Vector3.left * wheel.GetComponent<WheelCollider>().rpm / 10);

        // For example, 12 m/s along z gives a speed of 24, which takes the above-20 branch.
        speed = GetComponent<Rigidbody>().velocity.z * 2;
        Vector3 wheelRotation = wheel.transform.eulerAngles;
        wheelRotation.x = 0;
        wheel.transform.eulerAngles = wheelRotation;

        if (Drag.Go) { go = true; }

        if (go)
        {
            if (speed <= 20)
            {
                // A lerp toward 10 with t = deltaTime/100 is very slow: from 7 at deltaTime 0.02,
                // power rises only to 7.0006 in one frame.
                power = Mathf.Lerp(power, 10, Time.deltaTime / 100);
            }
            else if (speed > 20)
            {
                // Above 20, the torque falls back toward 1 a hundred times faster than it rises,
                // from 7 to 6.88 in one 0.02 s frame.
                power = Mathf.Lerp(power, 1, Time.deltaTime);
            }
            wheel.GetComponent<WheelCollider>().motorTorque = power;
        }
    }
}
