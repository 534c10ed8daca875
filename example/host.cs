// The host's part of the engine, as the Unity player would do it: builds each scene in code by
// its number (the engine's scenes are not written), runs the frames, takes each frame's input
// from standard input, one line a frame, and prints the screen when asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Runs the game one frame at a time on static engine state. Each input line sets the keys, click
/// and touches, runs that many frames in a fixed order, and can print the scene when the line ends.
/// </summary>
public static class host
{
    /// <summary>The project's input settings: the axis that each key moves, and by how much.</summary>
    static readonly Dictionary<string, (string, float)> inputSettings = new Dictionary<string, (string, float)>
    {
        // Input.GetAxis adds up the values of every held key on the asked axis and clamps the sum
        // to -1..1, so holding left and right together gives -1 + 1 = 0 on Horizontal. The arrows
        // drive Horizontal and Vertical, wsad drive the axes ending in 2, and h and r both give
        // Reset -1.
        ["left"] = ("Horizontal", -1), ["right"] = ("Horizontal", 1), ["down"] = ("Vertical", -1), ["up"] = ("Vertical", 1),
        ["a"] = ("Horizontal2", -1), ["d"] = ("Horizontal2", 1), ["s"] = ("Vertical2", -1), ["w"] = ("Vertical2", 1),
        ["rightctrl"] = ("Fire1", 1), ["e"] = ("Fire2", 1), ["h"] = ("Reset", -1), ["r"] = ("Reset", -1),
    };
    /// <summary>The objects whose scripts have had their Start.</summary>
    static readonly HashSet<GameObject> started = new HashSet<GameObject>();

    public static void Main()
    {
        // Clicks are parsed, and printed numbers written, with '.' whatever the machine's culture.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Clicks that hit buttons depend on this 1024 x 768 size.
        Screen.width = 1024;
        Screen.height = 768;
        // A frame is 0.02 s, so 50 frames make one second of game time. For example, a
        // WaitForSeconds(2) ends after about 100 frames.
        Time.deltaTime = 0.02f;
        Time.time = 0;
        Input.axes = inputSettings;
        // The main menu is built before the first line is read, so line one already acts on scene
        // 0.
        load(0);
        string line;
        // Each line of standard input is one step, and the run ends at end of input. Runs of
        // spaces are dropped, so an empty line still runs one frame with no input.
        while ((line = Console.ReadLine()) != null)
        {
            play(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }
    }

    /// <summary>Runs one line: its number of frames, with its keys, click, touches and show.</summary>
    static void play(string[] words)
    {
        // A leading whole number is the frame count: "10 right show" runs ten frames with right
        // held. Without a count, the line runs one frame. A count of zero or less runs no frame,
        // yet show still prints.
        bool counted = words.Length > 0 && int.TryParse(words[0], out _);
        int frames = counted ? int.Parse(words[0]) : 1;
        var keys = new HashSet<string>();
        Vector3? click = null;
        var touches = new List<(string message, string a, string b)>();
        bool show = false;
        foreach (string word in words.Skip(counted ? 1 : 0))
        {
            // A word that is not click, enter or stay leaves all three groups empty, so kind is
            // "". A click whose numbers do not parse, or a word with other characters, falls
            // through to "can't read". A bare word of lowercase letters and digits counts as a
            // held key, such as "rightctrl". Of several clicks, the last one is kept.
            Match m = Regex.Match(word, "^(click|enter|stay)=([^,]+),([^,]+)$");
            string kind = m.Groups[1].Value, a = m.Groups[2].Value, b = m.Groups[3].Value;
            if (word == "show")
                show = true;
            else if (kind == "enter" || kind == "stay")
                touches.Add((kind == "enter" ? "OnTriggerEnter" : "OnTriggerStay", a, b));
            else if (kind == "click" && float.TryParse(a, out float x) && float.TryParse(b, out float y))
                click = new Vector3(x, y, 0);
            else if (Regex.IsMatch(word, "^[a-z0-9]+$"))
                keys.Add(word);
            else
                Console.WriteLine("can't read: " + word);
        }
        // The same keys are held in every frame of the line.
        Input.keys = keys;
        for (int frame = 0; frame < frames; frame++)
        {
            // Keys and the click count as newly pressed only in the first frame; later frames of
            // the line see the keys held and no click.
            Input.anyKeyDown = frame == 0 && keys.Count > 0;
            Input.click = frame == 0 ? click : null;
            // An object gets Start once, in the first frame it is active in the hierarchy, before
            // any touch or Update. An object made during this frame's Update gets its Start next
            // frame. The list is copied because Start may add objects.
            foreach (GameObject o in GameObject.sceneObjects.ToArray())
            {
                if (o.activeInHierarchy && started.Add(o))
                    o.SendMessage("Start");
            }
            foreach (var (message, a, b) in touches)
            {
                // enter touches happen once, on the first frame; stay touches repeat every frame
                // of the line.
                if (frame == 0 || message == "OnTriggerStay")
                    touch(message, a, b);
            }
            // Each frame runs Start, touches, Update, coroutines, OnGUI, then the clock. A
            // WaitForSeconds is therefore checked against the time before this frame's step.
            each("Update");
            MonoBehaviour.RunCoroutines();
            // The list is cleared before OnGUI, so show prints only what the last frame drew.
            GUI.drawn.Clear();
            each("OnGUI");
            Time.time += Time.deltaTime;
            // A LoadLevel asked for during the frame is built only here, after OnGUI. The line's
            // remaining frames run in the new scene.
            if (Application.levelToLoad is int level)
                load(level);
        }
        if (show)
            print();
    }

    /// <summary>
    /// Sends the message to each object that is active when its turn comes. An object switched off
    /// earlier in the same pass is skipped, and one made during the pass waits for the next.
    /// </summary>
    static void each(string message)
    {
        foreach (GameObject o in GameObject.sceneObjects.ToArray())
        {
            if (o.activeInHierarchy)
                o.SendMessage(message);
        }
    }

    /// <summary>The physics engine's part: two objects touch, while both are active with an enabled collider.</summary>
    static void touch(string message, string a, string b)
    {
        // Looks objects up by name over every scene object, inactive ones too, taking the first
        // one made. A missing name is reported and the touch dropped.
        GameObject first = GameObject.sceneObjects.FirstOrDefault(o => o.name == a);
        GameObject second = GameObject.sceneObjects.FirstOrDefault(o => o.name == b);
        if (first == null || second == null)
        {
            Console.WriteLine("not in the scene: " + (first == null ? a : b));
            return;
        }
        Collider firstCollider = first.GetComponent<Collider>(), secondCollider = second.GetComponent<Collider>();
        // No message goes out unless both objects are active and each has an enabled collider; a
        // missing collider makes the ?. test false. Each side gets the other's collider, the
        // first-named object first.
        if (first.activeInHierarchy && second.activeInHierarchy && firstCollider?.enabled == true && secondCollider?.enabled == true)
        {
            first.SendMessage(message, secondCollider);
            second.SendMessage(message, firstCollider);
        }
    }

    /// <summary>Prints the scene's number, what the last frame drew and each object.</summary>
    static void print()
    {
        // The tests split the output on "== scene ", so each show opens a chunk that starts with
        // the scene number.
        Console.WriteLine("== scene " + Application.loadedLevel);
        foreach (var (kind, r, text) in GUI.drawn)
        {
            // Labels print their corner only, such as label "Level 1" at 30,672; buttons also add
            // their width x height.
            Console.WriteLine($"{kind} \"{text}\" at {r.x},{r.y}" + (kind == "button" ? $" {r.width}x{r.height}" : ""));
        }
        foreach (GameObject o in GameObject.sceneObjects)
        {
            Transform t = o.transform;
            // Only the y angle is printed, since every turn is about y. The later parts appear
            // only for objects that have those components.
            string line = $"{o.name} [{o.tag}] {onOff(o.activeInHierarchy)} pos={vector(t.position)} angle={number(t.eulerAngles.y)} scale={vector(t.localScale)}";
            if (o.GetComponent<Renderer>() is Renderer renderer)
                line += " renderer=" + onOff(renderer.enabled);
            if (o.GetComponent<Collider>() is Collider collider)
                line += " collider=" + onOff(collider.enabled);
            if (o.GetComponent<Animation>()?.playing is string clip)
                line += " clip=" + clip;
            if (o.GetComponent<MeshFilter>() is MeshFilter filter)
                line += " mesh=" + filter.mesh?.name;
            Console.WriteLine(line);
        }
    }

    static string onOff(bool value) => value ? "on" : "off";

    /// <summary>
    /// Rounds to two places and drops trailing zeros: 45 prints as 45 and 0.25 as 0.25. Adding 0f
    /// turns a negative zero, such as -0.001 after rounding, into 0, so it does not print as -0.
    /// </summary>
    static string number(float value) => ((float)Math.Round(value, 2) + 0f).ToString("0.##");

    static string vector(Vector3 v) => $"({number(v.x)}, {number(v.y)}, {number(v.z)})";

    /// <summary>Takes the scene out and builds scene n: 0 main menu, 1 about, 2 to 5 intro, 6 to 17 levels 1 to 12, 18 end.</summary>
    static void load(int level)
    {
        // Cleared first, so one request builds one scene and is not seen again next frame.
        Application.levelToLoad = null;
        // The list is copied because Destroy removes objects from it. A child taken out with its
        // parent is met again in the copy, where Remove finds nothing left to do.
        foreach (GameObject o in GameObject.sceneObjects.ToArray())
        {
            Object.Destroy(o);
        }
        // Forgetting the old objects lets every object of the new scene get its Start.
        started.Clear();
        Application.loadedLevel = level;
        // Scenes 2 to 5 share one intro object, scenes 6 to 17 are levels 1 to 12 (scene 6 is
        // level 1), and a number above 18 builds nothing.
        if (level == 0)
            add("menu").AddComponent<mainmenu>();
        else if (level == 1)
            add("about").AddComponent<about>();
        else if (level <= 5)
            add("intro").AddComponent<onClickNext>();
        else if (level <= 17)
            buildLevel(level - 5);
        else if (level == 18)
            add("end").AddComponent<end>();
    }

    /// <summary>Level n, the same for all twelve but for the caption's line.</summary>
    static void buildLevel(int n)
    {
        add("gui").AddComponent<Gui>();
        GameObject caption = add("caption", "Untagged", 0, -3);
        caption.AddComponent<nextLineTrigger>().lineNumber = 2 * (n - 1);
        caption.AddComponent<BoxCollider>();
        // The order matters: transformation1 to 4 get barrel, crab, human and statue. Each shape's
        // box and scale are what a potion gives the player, such as the crab's 2 x 0.5 x 1 box at
        // scale 0.8.
        GameObject[] shapes = { shape("barrel", 1, 1, 1, 1.5f), shape("crab", 2, 0.5f, 1, 0.8f), shape("human", 1, 2, 1, 1), shape("statue", 1, 2, 1, 1.2f) };
        GameObject puff = add("puff");
        // The puff is kept inactive as a pattern; its copies, named puff(Clone), are made active.
        puff.SetActive(false);
        // Player 1 starts at x -2 and player 2 at x 2. Player 1 is kept for the zombie to chase.
        GameObject player1 = player<player1_controls>("1", -2, shapes, puff);
        player<player2_controls>("2", 2, shapes, puff);
        for (int i = 1; i <= 5; i++)
        {
            // Five triggers, tr1 to tr5, each tagged by its own name, sit at x = 2i - 6 (-4, -2,
            // 0, 2, 4), all at z 3.
            add("tr" + i, "tr" + i, 2 * i - 6, 3).AddComponent<BoxCollider>();
        }
        for (int i = 1; i <= 2; i++)
        {
            // Two levers tagged paka sit at x = 6i - 9 (-3 and 3), both at z 6.
            GameObject lever = add("lever" + i, "paka", 6 * i - 9, 6);
            lever.AddComponent<playerHandReact>();
            lever.AddComponent<Animation>();
            lever.AddComponent<BoxCollider>();
        }
        GameObject bars = add("bars", "mriz", 0, 7);
        bars.AddComponent<Animation>();
        add("bars_frame", "Untagged", 0, 7, bars.transform);
        // The blocking collider starts off. The inactive parent keeps both children out of the
        // hierarchy until the bars are switched on.
        add("bars_block", "Untagged", 0, 7, bars.transform).AddComponent<BoxCollider>().enabled = false;
        bars.SetActive(false);
        GameObject loot = add("loot", "objective", 0, 8);
        loot.AddComponent<playerHandReact>();
        loot.AddComponent<triggerTrap>().trap = bars;
        loot.AddComponent<Renderer>();
        loot.AddComponent<BoxCollider>();
        GameObject door = add("door", "Untagged", 0, 10);
        door.AddComponent<Animation>();
        door.AddComponent<BoxCollider>();
        // The exit, tagged finish, lies at z 12, beyond the door at z 10.
        add("exit", "finish", 0, 12).AddComponent<BoxCollider>();
        GameObject walker = add("zombie", "Untagged", 8, 0);
        zombie chase = walker.AddComponent<zombie>();
        (chase.target, chase.speed) = (player1, 2);
        walker.AddComponent<BoxCollider>();
    }

    /// <summary>A shape that a potion gives, kept out of play: its mesh, collider and scale.</summary>
    static GameObject shape(string mesh, float width, float height, float depth, float scale)
    {
        // The shape is inactive from the start, so it never gets Start, is skipped by each and by
        // GameObject.Find, and cannot be touched.
        GameObject o = add("shape_" + mesh);
        o.SetActive(false);
        o.AddComponent<MeshFilter>().mesh = new Mesh { name = mesh };
        BoxCollider box = o.AddComponent<BoxCollider>();
        box.size = new Vector3(width, height, depth);
        // The box sits on the ground: its center is half the height, such as 0.25 for the crab's
        // 0.5.
        box.center = new Vector3(0, height / 2, 0);
        o.transform.localScale = new Vector3(scale, scale, scale);
        return o;
    }

    /// <summary>Player n: its controls, potions and finish, with child 0 its walk and child 1 its hand.</summary>
    static GameObject player<TControls>(string n, float x, GameObject[] shapes, GameObject puff) where TControls : MonoBehaviour, new()
    {
        // The tag equals the name, player1 or player2; the hand's tag adds Hand.
        GameObject p = add("player" + n, "player" + n, x);
        p.AddComponent<TControls>();
        player_potions potions = p.AddComponent<player_potions>();
        (potions.transformation1, potions.transformation2, potions.transformation3, potions.transformation4, potions.puff) = (shapes[0], shapes[1], shapes[2], shapes[3], puff);
        p.AddComponent<finish>();
        p.AddComponent<Renderer>();
        p.AddComponent<MeshFilter>().mesh = new Mesh { name = "human" };
        p.AddComponent<BoxCollider>();
        // Children are kept in the order added, so walk is GetChild(0) and hand is GetChild(1).
        // Their positions are stored apart from the parent's and do not follow it.
        GameObject walk = add("walk" + n, "Untagged", x, 0, p.transform);
        walk.AddComponent<Animation>();
        // The walk child starts off; the level tests find it on, with clip chuze, while the player
        // walks.
        walk.SetActive(false);
        add("hand" + n, "player" + n + "Hand", x, 0, p.transform).AddComponent<BoxCollider>();
        return p;
    }

    /// <summary>
    /// Places the object at (x, 0, z) in world terms, since a parent does not shift a child's
    /// position. The tag defaults to Untagged.
    /// </summary>
    static GameObject add(string name, string tag = "Untagged", float x = 0, float z = 0, Transform parent = null)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, 0, z);
        o.transform.parent = parent;
        return o;
    }
}
