using UnityEngine;

public class onClickNext : MonoBehaviour {

    // Use this for initialization
    void Start () {

    }
	
    // Update is called once per frame
    void Update () {

        // Any mouse click or key press advances to the next scene in build order, so this scene
        // must not be last in the build list.
        if (Input.GetMouseButtonDown(0) || Input.anyKeyDown == true)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }
}
