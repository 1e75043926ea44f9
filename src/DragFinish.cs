/*
 * Decides a drag race's winner: the first collider tagged Player or AI to enter this trigger is
 * recorded. finish then latches so later entries are ignored, and OnGUI draws the winner label.
 */
using UnityEngine;

public class DragFinish : MonoBehaviour
{
    public bool finish;
    public string winner;

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter(Collider oth)
    {
        if (finish == false)
        {
            if (oth.gameObject.tag == "Player")
            { winner = "Player"; finish = true; }
        }
        if (finish == false && oth.gameObject.tag == "AI")
        { winner = "AI"; finish = true; }
    }

    public void OnGUI()
    {
        if (finish)
        {
            GUI.Label(new Rect(10, 30, 100, 30), "Winner " + winner);
        }
    }
}
