using UnityEngine;

public class about : MonoBehaviour {
	
	void OnGUI()
    {
        //back button
        int buttonHeight = 250;
        // In this file "Height" holds the button width (250) and "Width" holds its height (40);
        // the button rectangle below relies on that swap.
        int buttonWidth = 40;
        string buttonText = "Back to main Menu";
        GUI.skin.label.fontSize = 30;

        GUI.skin.button.fontSize = 20;

        int textH = 600;
        int textw = 600;
        string text = "Created in less than 48 hours during Game Jam Prague 2014";
        string about = "\n\n\t Alex Doe and Sam Roe";
        // The label sits 200 pixels above the bottom edge whatever the screen height.
        GUI.Label(new Rect(20, Screen.height - 200, textH, textw), text + about);


        //button pressed
        if (GUI.Button(new Rect(Screen.width - buttonHeight - 20, Screen.height - buttonWidth - 140, buttonHeight, buttonWidth), buttonText))
        {
            // Scene 0 is taken to be the main menu.
            Application.LoadLevel(0);
        }
    }
}
