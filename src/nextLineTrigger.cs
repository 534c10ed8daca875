/*
 * At scene start, shows this trigger's line and undoes any axis swap left by a tr5 potion; when
 * either player touches it, the next line is shown.
 */
using UnityEngine;

public class nextLineTrigger : MonoBehaviour {

    public int lineNumber;

    void Start()
    {
        gui_lines.line = lineNumber;
        // The axis fields are static and outlive a scene load, so a swap from an earlier level is
        // reversed here.
        if (player1_controls.axis != "Horizontal")
        {
            string s = player2_controls.axis;
            player2_controls.axis = player1_controls.axis;
            player1_controls.axis = s;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "player1" || other.tag == "player2")
        {
            gui_lines.line = lineNumber + 1;
        }
    }
}
