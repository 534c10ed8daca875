/*
 * Each GUI pass draws the current gui_lines text near the bottom of the screen, in a font scaled
 * to screen height.
 */
using UnityEngine;

public class Gui : MonoBehaviour {

	void OnGUI()
	{
        int labelHeight = 100;
        int labelWidth = 800;
        GUI.skin.label.fontSize = Screen.height / 15;
        string line = gui_lines.getLine();
        GUI.Label(new Rect(30, Screen.height - (Screen.height / 8), labelWidth, labelHeight), line);
    }
}
