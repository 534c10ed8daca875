/*
 * Shows credits text in the lower left and a button that goes back to scene 0, which the button's
 * label calls the main menu.
 */
using UnityEngine;

public class about : MonoBehaviour {
	
	void OnGUI()
    {
        //back button
        int buttonWidth = 250;
        // Same size and bottom offset as the START GAME button in mainmenu, so this button sits in
        // the same screen spot.
        int buttonHeight = 40;
        string buttonText = "Back to main Menu";
        GUI.skin.label.fontSize = 30;

        GUI.skin.button.fontSize = 20;

        int textWidth = 600;
        int textHeight = 600;
        string text = "Created in less than 48 hours during Game Jam Prague 2014";
        string about = "\n\n\t Alex Doe and Sam Roe";
        GUI.Label(new Rect(20, Screen.height - 200, textWidth, textHeight), text + about);


        //button pressed
        if (GUI.Button(new Rect(Screen.width - buttonWidth - 20, Screen.height - buttonHeight - 140, buttonWidth, buttonHeight), buttonText))
        {
            Application.LoadLevel(0);
        }
    }
}
