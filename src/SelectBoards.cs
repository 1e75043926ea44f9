/*
 * Holds only the static dificult, which starts at 4; Start and Update are empty.
 */
using UnityEngine;

public class SelectBoards : MonoBehaviour
{
    [System.NonSerialized]
    public static int dificult = 4;

    public void Start()
    {
    }

    public void Update()
    {
    }
}
