/*
 * Holds the story text that Gui draws: a static index into a static table, set by nextLineTrigger
 * and read each frame through getLine. Entries come in pairs: a level heading at even index 2k and
 * that level's remark at 2k+1.
 */
using UnityEngine;

public class gui_lines : MonoBehaviour {

    /// <summary>
    /// Starts at -1, which getLine treats as out of range, so nothing is chosen until a trigger
    /// sets it; being static, it also survives scene loads.
    /// </summary>
    public static int line = -1;
    static string[] lines = { "Level 1", //level 1
                            "Quick steal everything you can!", 
                            "Level 2", //level 2
                            "Please don't step on me.", 
                            "Level 3", //level 3
                            "Oh.. I guess I'm a barrel. Please don't leave me here.", 
                            "Level 4", //level 4
                            "Not the barrel again...",
                            "Level 5", //level 5
                            "Looks suspiciously easy.",
                            "Level 6", //level 6
                            "Same place again?",
                            "Level 7", //level 7
                            "What the... this is awful! My body seems to move on it's own.",
                            "Level 8", //level 8
                            "Why are they moving on their own!?",
                            "Level 9", //level 9
                            "Now we have to run from them?",
                            "Level 10", //level 10
                            "Why me? Why Me?!?",
                            "Level 11", //level 11
                            "Don't panic.",
                            "Level 12", //level 12 
                            "I'm in panic"};

    public static string getLine()
    {
        // Guards both ends, so -1 and any index at or past the table's length return null instead
        // of throwing. For example, a trigger with lineNumber 22 gives "Level 12", its +1 gives
        // the last entry, and 24 would give null.
        if (line >= lines.Length || line < 0)
        {
            return null;
        }
        return lines[line];
    }
}
