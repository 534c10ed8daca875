/*
 * Main menu screen: prints both players' key bindings at the top left and stacks three buttons at
 * the right edge that load scenes 2, 6 and 1.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

    void OnGUI()
    {
        //start button
        int buttonWidth = 250;
        int buttonHeight = 40;
        string buttonText = "START GAME";
        GUI.skin.label.fontSize = 15;

        int aboutButtonWidth = 250;
        int aboutButtonHeight = 40;
        string aboutButtonText = "About";

        // All three buttons are 250 by 40 and sit 20 px from the right edge; bottom offsets of
        // 140, 80 and 20 leave 20 px gaps. On a 600 px tall screen the start, skip-intro and about
        // buttons have their tops at 420, 480 and 540.
        int skipIntroButtonWidth = 250;
        int skipIntroButtonHeight = 40;
        string skipIntroButtonText = "Start without intro";
        GUI.skin.button.fontSize = 20;

        int textWidth = 800;
        int textHeight = 800;
        string text = "Player controls:\n\tPlayer1: \n\t movement - arrowkeys \n\t press/take - right ctrl \n\t restart - h";
        string about = "\n\n\t Player2: \n\t movement - wsad \n\t press/take - e \n\t restart - r";
        GUI.Label(new Rect(20, 20, textWidth, textHeight), text + about);


        //button pressed
        if (GUI.Button(new Rect(Screen.width - buttonWidth - 20, Screen.height - buttonHeight - 140, buttonWidth, buttonHeight), buttonText))
        {
            Application.LoadLevel(2);
        }

        //about pressed
        if (GUI.Button(new Rect(Screen.width - aboutButtonWidth - 20, Screen.height - aboutButtonHeight - 20, aboutButtonWidth, aboutButtonHeight), aboutButtonText))
        {
            Application.LoadLevel(1);
        }

        //Start without intro
        if (GUI.Button(new Rect(Screen.width - skipIntroButtonWidth - 20, Screen.height - skipIntroButtonHeight - 80, skipIntroButtonWidth, skipIntroButtonHeight), skipIntroButtonText))
        {
            // START GAME loads scene 2, but this button loads scene 6 directly.
            Application.LoadLevel(6);
        }

    }
}
