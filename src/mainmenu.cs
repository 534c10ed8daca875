using UnityEngine;

public class mainmenu : MonoBehaviour {

    void OnGUI()
    {
        //start button
        int buttonHeight = 250;
        // As in the about screen, the "Height" values are button widths and the "Width" values are
        // heights.
        int buttonWidth = 40;
        string buttonText = "START GAME";
        GUI.skin.label.fontSize = 15;

        int buttonLHeight = 250;
        int buttonLWidth = 40;
        string buttonTextL = "About";

        int buttonIHeight = 250;
        int buttonIWidth = 40;
        string buttonTextI = "Start without intro";
        GUI.skin.button.fontSize = 20;

        int textH = 800;
        int textw = 800;
        string text = "Player controls:\n\tPlayer1: \n\t movement - arrowkeys \n\t press/take - right ctrl \n\t restart - h";
        string about = "\n\n\t Player2: \n\t movement - wsad \n\t press/take - e \n\t restart - r";
        GUI.Label(new Rect(20, 20, textH, textw), text + about);


        //button pressed
        if (GUI.Button(new Rect(Screen.width - buttonHeight - 20, Screen.height - buttonWidth - 140, buttonHeight, buttonWidth), buttonText))
        {
            // Scene indices are fixed by build order: 2 starts the intro, 1 is About, 6 skips the
            // intro.
            Application.LoadLevel(2);
        }

        //about pressed
        if (GUI.Button(new Rect(Screen.width - buttonLHeight - 20, Screen.height - buttonLWidth - 20, buttonLHeight, buttonLWidth), buttonTextL))
        {
            Application.LoadLevel(1);
        }

        //Start without intro
        if (GUI.Button(new Rect(Screen.width - buttonIHeight - 20, Screen.height - buttonIWidth - 80, buttonIHeight, buttonIWidth), buttonTextI))
        {
            // Buttons stack upward from the bottom: About sits 20 pixels up, this one 80, and
            // Start 140.
            Application.LoadLevel(6);
        }

    }
}
