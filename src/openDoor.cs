/*
 * Static door logic for the scene: the door opens only after the objective is taken and every
 * lever tagged paka has been pulled, in either order, and whichever of the two calls completes the
 * pair opens it.
 */
using UnityEngine;

public class openDoor: MonoBehaviour {

    static bool obj = false;
    static bool levers;
    static int leverCount;

    public static void leverdown()
    {
        GameObject[] leverObjects = GameObject.FindGameObjectsWithTag("paka");

        leverCount++;
        // Counts against the levers that exist now; with two levers, the first call gives 1 of 2
        // and the second gives 2 of 2, which sets the flag.
        if (leverObjects.Length == leverCount)
        {
            levers = true;
            tryOpen();
        }
    }

    public static void objective()
    {
        obj = true;
        tryOpen();
    }

    static void tryOpen()
    {
        if (obj && levers)
        {
            open();
        }
    }

    /// <summary>
    /// Called before a scene reload, because a load does not reset static fields.
    /// </summary>
    public static void restart()
    {
        obj = false;
        levers = false;
        leverCount = 0;
    }

    static void open()
    {
        // Clears the flags and count before opening, so the door state starts over.
        restart();
        GameObject door = GameObject.Find("door");
        door.animation.Play("akce");
        door.GetComponent<BoxCollider>().collider.enabled = false;
    }
}
