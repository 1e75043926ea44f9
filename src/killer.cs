using UnityEngine;

public class killer : MonoBehaviour
{
    /// <summary>
    /// Which bike the race camera follows.
    /// </summary>
    [System.NonSerialized]
    public static int bikeint;
}
