/*
 * Checks the menu, about, intro and end screens by clicking at button places and pressing keys,
 * reading the scene number at the start of each show chunk. Each game.run starts a fresh game at
 * the main menu.
 */
using System.Collections.Generic;
using Xunit;

public class screens
{
    // The buttons' places, from the scripts' rectangles on the host's 1024 x 768 screen.
    const string start = "click=800,600", withoutIntro = "click=800,660", about = "click=800,720", back = "click=800,600";

    [Fact]
    public void main_menu_shows_the_controls_and_its_buttons_load_their_scenes()
    {
        // A click at 100,600 hits no button, so the menu stays at scene 0. Start goes to the first
        // intro, scene 2.
        string[] s = game.run("show", "click=100,600 show", start + " show");
        Assert.StartsWith("0\n", s[1]);
        Assert.Contains("movement - arrowkeys", s[1]);
        Assert.Contains("movement - wsad", s[1]);
        Assert.StartsWith("0\n", s[2]);
        Assert.StartsWith("2\n", s[3]);
        Assert.StartsWith("6\n", game.run(withoutIntro + " show")[1]);
        Assert.StartsWith("1\n", game.run(about + " show")[1]);
    }

    [Fact]
    public void about_shows_the_credits_and_goes_back_to_the_menu()
    {
        // Back has the same place as Start; in the about scene it leads to scene 0.
        string[] s = game.run(about, "show", back + " show");
        Assert.StartsWith("1\n", s[1]);
        Assert.Contains("Game Jam Prague 2014", s[1]);
        Assert.Contains("Alex Doe and Sam Roe", s[1]);
        Assert.StartsWith("0\n", s[2]);
    }

    [Fact]
    public void intro_screens_go_on_at_a_click_or_a_key_and_wait_otherwise()
    {
        // Each intro scene moves on at any key or any click: space takes 2 to 3, and clicks take 3
        // to 4, 5 and then 6, level 1.
        string[] s = game.run(start, "show", "space show", "click=1,1 show", "click=1,1", "click=1,1", "show");
        Assert.StartsWith("2\n", s[1]);
        Assert.StartsWith("3\n", s[2]);
        Assert.StartsWith("4\n", s[3]);
        Assert.StartsWith("6\n", s[4]);
    }

    [Fact]
    public void unreadable_words_and_missing_objects_are_said_and_the_run_goes_on()
    {
        // The first line's show puts scene 0 into s[1], so the click's scene 6 is in s[2]. Both
        // errors are printed before the first show.
        string[] s = game.run("jump=high enter=menu,ghost show", "click=800,660 show");
        Assert.Contains("can't read: jump=high", s[0]);
        Assert.Contains("not in the scene: ghost", s[0]);
        Assert.StartsWith("6\n", s[2]);
    }

    [Fact]
    public void the_exit_of_level_12_leads_to_the_end_screen_which_a_click_leaves()
    {
        var lines = new List<string> { withoutIntro };
        for (int level = 1; level <= 12; level++)
            lines.AddRange(new[] { "enter=player1,exit", "enter=player2,exit" });
        // Once both players have reached the exit of each of the twelve levels, the run is at
        // scene 18. A key leaves it there, and a click goes back to the menu.
        lines.AddRange(new[] { "show", "space show", "click=1,1 show" });
        string[] s = game.run(lines.ToArray());
        Assert.StartsWith("18\n", s[1]);
        Assert.Contains("Thank you for playing =)", s[1]);
        Assert.Contains("Alex Doe and Sam Roe", s[1]);
        Assert.StartsWith("18\n", s[2]);
        Assert.StartsWith("0\n", s[3]);
    }
}
