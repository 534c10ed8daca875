/*
 * Shows a thank-you and credits label and, on a left mouse click, loads scene 0.
 */
using UnityEngine;

public class end : MonoBehaviour {
	
	void OnGUI()
    {

        GUI.skin.label.fontSize = 30;

        int textWidth = 800;
        int textHeight = 800;
        string text = "Thank you for playing =)";
        string about = "\n\n\t Alex Doe and Sam Roe";
        GUI.Label(new Rect(20, 20, textWidth, textHeight), text + about);

    }

    void Update()
    {

        // GetMouseButtonDown is true only in the frame the button goes down, so holding it still
        // loads once.
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel(0);
        }
    }
}
