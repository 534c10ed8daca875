using System;
using System.IO;
using System.Linq;
using Xunit;

// The game keeps static state, so its runs go one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the start, example/, as a player does through standard input.</summary>
static class game
{
    /// <summary>
    /// Runs the start on these lines and gives what it printed, cut at each show: [0] is what came
    /// before the first. The door's static state is cleared first, as a new process has it.
    /// </summary>
    public static string[] run(params string[] lines)
    {
        openDoor.restart();
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        Console.SetOut(output);
        host.Main();
        return output.ToString().Split("== scene ");
    }

    /// <summary>The line that show printed for this object.</summary>
    public static string of(string screen, string name) => screen.Split('\n').First(line => line.StartsWith(name + " ["));
}
