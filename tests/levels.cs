/*
 * Plays level 1 from the main menu through the host and checks the printed screen. Each string
 * passed to game.run is one input line, and the result holds the output cut at each show, so s[1]
 * is the first show. game.of picks an object's line by name, and the asserts match parts of it
 * such as pos=, angle=, renderer= and clip=. With 50 frames to a second, a count like 10 stands
 * for 0.2 s of play.
 */
using UnityEngine;
using Xunit;

public class levels
{
    // The main menu's "Start without intro": level 1, scene 6.
    const string level1 = "click=800,660";

    [Fact]
    public void caption_shows_the_level_title_then_the_line_after_it()
    {
        // Touching the caption moves it on: the first show has the title, the second the line
        // after it, both drawn at 30,672.
        string[] s = game.run(level1, "show", "enter=player1,caption show");
        Assert.Contains("label \"Level 1\" at 30,672", s[1]);
        Assert.Contains("label \"Quick steal everything you can!\" at 30,672", s[2]);
    }

    [Fact]
    public void caption_line_out_of_range_is_blank()
    {
        foreach (int line in new[] { -1, 24 })
        {
            gui_lines.line = line;
            Assert.Null(gui_lines.getLine());
        }
    }

    [Fact]
    public void players_walk_at_speed_times_frame_time_and_turn_to_eight_facings()
    {
        // Ten frames are 0.2 s. Player 1 holds right and up, goes one unit along both x and z, and
        // faces 45. Player 2 holds s, goes one unit toward -z, and faces 180. While walking, the
        // player is hidden and its walk child shows chuze, the child staying at the start place; a
        // frame without keys undoes both.
        string[] s = game.run(level1, "10 right up s show", "show");
        Assert.Contains("pos=(-1, 0, 1) angle=45 scale=(1, 1, 1) renderer=off", game.of(s[1], "player1"));
        Assert.Contains("on pos=(-2, 0, 0) angle=0 scale=(1, 1, 1) clip=chuze", game.of(s[1], "walk1"));
        Assert.Contains("pos=(2, 0, -1) angle=180", game.of(s[1], "player2"));
        Assert.Contains("renderer=on", game.of(s[2], "player1"));
        Assert.Contains("] off ", game.of(s[2], "walk1"));
    }

    [Fact]
    public void a_potion_gives_its_shape_and_lifts_the_player_and_the_crab_steers_by_turning()
    {
        // The crab potion lifts player 1 to y 1, gives it the crab mesh and scale 0.8, turns its
        // hand's collider off, leaves a puff copy at its place and takes tr2 out of the scene.
        // After 90 frames of up it faces 90 without moving. Right then takes it one unit toward
        // -z, the x axis turned 90 degrees about y.
        string[] s = game.run(level1, "enter=player1,tr2 show", "90 up", "10 right show");
        Assert.Contains("pos=(-2, 1, 0) angle=0 scale=(0.8, 0.8, 0.8) renderer=on collider=on mesh=crab", game.of(s[1], "player1"));
        Assert.Contains("collider=off", game.of(s[1], "hand1"));
        Assert.Contains("on pos=(-2, 1, 0)", game.of(s[1], "puff(Clone)"));
        Assert.DoesNotContain("\ntr2 [", s[1]);
        Assert.Contains("pos=(-2, 1, -1) angle=90", game.of(s[2], "player1"));
        // The player's box takes the crab shape's size and center.
        BoxCollider box = GameObject.Find("player1").GetComponent<BoxCollider>();
        Assert.Equal((2f, 0.5f, 1f, 0.25f), (box.size.x, box.size.y, box.size.z, box.center.y));
    }

    [Fact]
    public void the_statue_stands_the_barrel_shows_no_walk_and_only_the_human_has_a_hand()
    {
        // Each potion adds one to y: statue 1, barrel 2, human 3. As a statue, right does not move
        // the player; as a barrel it does, with no walk child. Only the human shape turns the
        // hand's collider back on.
        string[] s = game.run(level1, "10 enter=player1,tr4 right show", "10 enter=player1,tr1 right show", "10 enter=player1,tr3 right show");
        Assert.Contains("pos=(-2, 1, 0)", game.of(s[1], "player1"));
        Assert.Contains("mesh=statue", game.of(s[1], "player1"));
        Assert.Contains("pos=(-1, 2, 0) angle=90 scale=(1.5, 1.5, 1.5) renderer=on collider=on mesh=barrel", game.of(s[2], "player1"));
        Assert.Contains("] off ", game.of(s[2], "walk1"));
        Assert.Contains("collider=off", game.of(s[2], "hand1"));
        Assert.Contains("pos=(0, 3, 0) angle=90 scale=(1, 1, 1) renderer=off collider=on mesh=human", game.of(s[3], "player1"));
        Assert.Contains("clip=chuze", game.of(s[3], "walk1"));
        Assert.Contains("collider=on", game.of(s[3], "hand1"));
    }

    [Fact]
    public void tr5_swaps_the_horizontal_axes_until_a_level_starts()
    {
        // After tr5, right moves player 2 instead of player 1. h rebuilds the level, and right
        // moves player 1 again.
        string[] s = game.run(level1, "10 enter=player1,tr5 right show", "h", "10 right show");
        Assert.Contains("pos=(-2, 0, 0)", game.of(s[1], "player1"));
        Assert.Contains("pos=(3, 0, 0) angle=90", game.of(s[1], "player2"));
        Assert.Contains("on pos=(-2, 0, 0)", game.of(s[1], "puff(Clone)"));
        Assert.DoesNotContain("\ntr5 [", s[1]);
        Assert.Contains("pos=(-1, 0, 0)", game.of(s[2], "player1"));
        Assert.Contains("pos=(2, 0, 0)", game.of(s[2], "player2"));
    }

    [Fact]
    public void both_levers_pulled_once_each_and_the_loot_taken_open_the_door()
    {
        // Touching a lever without the action key plays nothing. The door stays shut with one
        // lever pulled and the loot taken, and opens (collider off, clip akce) once the second
        // lever is pulled.
        string[] s = game.run(level1, "stay=hand1,lever1 stay=hand2,lever2 show", "2 stay=hand1,lever1 rightctrl show", "stay=hand2,loot e show", "stay=hand2,lever2 e show");
        Assert.DoesNotContain("clip=", game.of(s[1], "lever1") + game.of(s[1], "lever2"));
        Assert.Contains("clip=akce", game.of(s[2], "lever1"));
        Assert.Contains("renderer=off", game.of(s[3], "loot"));
        Assert.Contains("collider=on", game.of(s[3], "door"));
        Assert.DoesNotContain("clip=", game.of(s[3], "door"));
        Assert.Contains("clip=akce", game.of(s[4], "lever2"));
        Assert.Contains("collider=off clip=akce", game.of(s[4], "door"));
    }

    [Fact]
    public void taking_the_loot_drops_the_bars_which_close_the_way_two_seconds_later()
    {
        // The loot is taken in the first frame. After 95 frames (1.9 s) the block is still off;
        // after 105 (2.1 s) it is on. pada is printed before the first show, so it lands in s[0].
        string[] s = game.run(level1, "stay=hand1,loot rightctrl show", "94 show", "10 show");
        Assert.Contains("pada", s[0]);
        Assert.Contains("on pos=(0, 0, 7) angle=0 scale=(1, 1, 1) clip=akce", game.of(s[1], "bars"));
        Assert.Contains("collider=off", game.of(s[2], "bars_block"));
        Assert.Contains("collider=on", game.of(s[3], "bars_block"));
    }

    [Fact]
    public void h_or_r_restarts_the_level_as_it_began()
    {
        // h and r rebuild the level. After h, player 1 and lever1 are back at the start, so the
        // door stays shut although lever2 and the loot come later; r then resets the loot and
        // lever2 too.
        string[] s = game.run(level1, "10 right stay=hand1,lever1 rightctrl", "h show", "stay=hand2,lever2 e", "stay=hand1,loot rightctrl show", "r show");
        Assert.Contains("pos=(-2, 0, 0)", game.of(s[1], "player1"));
        Assert.DoesNotContain("clip=", game.of(s[1], "lever1"));
        Assert.Contains("collider=on", game.of(s[2], "door"));
        Assert.Contains("renderer=on", game.of(s[3], "loot"));
        Assert.DoesNotContain("clip=", game.of(s[3], "lever2"));
    }

    [Fact]
    public void the_first_player_at_the_exit_is_gone_and_the_second_loads_the_next_level()
    {
        // Player 1 at the exit prints finish and leaves scene 6. Player 2 arriving then loads
        // scene 7, level 2, with player 1 back at its start.
        string[] s = game.run(level1, "enter=player1,exit show", "enter=player2,exit", "show");
        Assert.Contains("finish", s[0]);
        Assert.StartsWith("6\n", s[1]);
        Assert.DoesNotContain("\nplayer1 [", s[1]);
        Assert.StartsWith("7\n", s[2]);
        Assert.Contains("label \"Level 2\"", s[2]);
        Assert.Contains("player1 [player1] on pos=(-2, 0, 0)", s[2]);
        // A restart after the first arrival counts again from none.
        s = game.run(level1, "enter=player1,exit", "h", "enter=player2,exit show");
        Assert.StartsWith("6\n", s[1]);
        Assert.Contains("\nplayer1 [", s[1]);
    }

    [Fact]
    public void the_zombie_turns_to_player1_and_walks_toward_it()
    {
        // 50 frames are one second, so from x 8 at speed 2 the zombie reaches x 6. It faces -x,
        // which prints as 270 because the angle wraps from -90.
        string[] s = game.run(level1, "50 show");
        Assert.Contains("pos=(6, 0, 0) angle=270", game.of(s[1], "zombie"));
    }
}
