/*
 * Runs a start countdown. While firstdrag is set, it holds Rideing.netrual on and eases DragTimer
 * toward zero; once the rounded value reaches 0, it raises Go and releases neutral.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
    [System.NonSerialized]
    public static float DragTimer = 4;

    [System.NonSerialized]
    public static bool firstdrag;

    public float timer1;

    public void Start()
    {
    }

    [System.NonSerialized]
    public static bool Go;

    public void Update()
    {
        Debug.Log(timer1);
        timer1 = Mathf.Round(DragTimer);
        if (firstdrag)
        {
            Rideing.netrual = true;
            dragtimer();
            if (timer1 == 0)
            {
                Go = true;
                firstdrag = false;
                Rideing.netrual = false;
            }
        }
    }

    /// <summary>
    /// Each frame keeps 1 - deltaTime/2 of the rest, so 4 becomes 3.96 at deltaTime 0.02.
    /// </summary>
    public void dragtimer() { DragTimer = Mathf.Lerp(DragTimer, 0, Time.deltaTime / 2); }
}
