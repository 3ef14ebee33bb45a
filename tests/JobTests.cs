// The game's jobs (../shared/JOBS.md), each played from the example's scenes with keys, clicks and
// time. The engine's state is static, so the tests run one at a time.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Looks the name up in Game.Scenes, so a test opens a scene by its build index, as Game.Open
    /// expects.
    /// </summary>
    static void Open(string scene) => Game.Open(System.Array.IndexOf(Game.Scenes, scene));
    static string Scene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// Through GameObject.Find, so an inactive object counts as off, and a destroyed one tests
    /// false.
    /// </summary>
    static bool On(string name) => GameObject.Find(name);
    /// <summary>
    /// Matches the exact name, so clones are asked for with the (Clone) suffix that Instantiate
    /// adds.
    /// </summary>
    static GameObject[] All(string name) => Engine.Objects.Where(g => g.name == name).ToArray();
    /// <summary>
    /// Reads the first active Score_obj that Find returns.
    /// </summary>
    static float Score => GameObject.Find("Score_obj").GetComponent<Score>().score;

    // Where the job under test does not need them, chance hits on the player would end the level:
    // Level1 loses its ship spawner, and the other levels, where nothing looks for it, the player.
    static GameObject NoShips()
    {
        var spawner = GameObject.Find("Spawner");
        spawner.SetActive(false);
        // The ship prefab comes back so that a test can place ships where it needs them.
        return spawner.GetComponent<Spawning>().hazards[0];
    }

    /// <summary>
    /// Destroy only marks the player; the object goes at the end of the frame.
    /// </summary>
    static void NoPlayer() => UnityEngine.Object.Destroy(GameObject.Find("Player"));

    [Fact]
    public void Intro_fades_start1_out_and_start2_in_then_opens_the_main_menu()
    {
        Open("Intro");
        // At 1.5 s start1 is mid-fade, its red channel strictly between 0.1 and 0.9.
        Engine.Play(1.5f);
        Assert.InRange(GameObject.Find("start1").GetComponent<SpriteRenderer>().color.r, 0.1f, 0.9f);
        Engine.Play(1.5f);
        Assert.False(On("start1"));
        Assert.True(On("start2"));
        Engine.Play(3);
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void Menu_buttons_beep_and_open_scenes_and_Quit_ends_the_game()
    {
        var output = new StringWriter();
        // Output is captured because beeps and quitting show only as printed lines.
        System.Console.SetOut(output);
        Open("MainMenu");
        Game.Click("Play");
        Assert.Equal("LevelSelector", Scene);
        Game.Click("Infinite");
        Assert.Equal("Infinite", Scene);
        Open("MainMenu");
        Game.Click("Quit");
        Assert.True(Engine.quit);
        // Three clicks beep: Play, Infinite and Quit. Splitting on the text gives one piece more
        // than the number of times it occurs.
        Assert.Equal(3, output.ToString().Split("sound Beep").Length - 1);
        Assert.Contains("Application.Quit", output.ToString());
    }

    [Fact]
    public void A_kept_Score_obj_stays_through_the_main_menu_and_goes_when_leaving_LevelSelector()
    {
        Open("MainMenu");
        // A second, kept Score_obj must survive the move to LevelSelector but not the move into
        // Level1, after which only the level's own Score_obj is found.
        var kept = new GameObject("Score_obj");
        UnityEngine.Object.DontDestroyOnLoad(kept);
        Game.Click("Play");
        Assert.True(kept);
        Game.Click("Level1");
        Assert.False(kept);
        Assert.True(On("Score_obj"));
    }

    [Fact]
    public void Escape_stops_time_and_shows_the_pause_canvas_and_Escape_again_resumes()
    {
        Open("Level1");
        NoShips();
        Engine.Press(KeyCode.Escape);
        Engine.Play(0.1f);
        // With time stopped, timeSinceLevelLoad stays where the pause left it and the player
        // doesn't move right, though the arrow is held.
        float paused = Time.timeSinceLevelLoad;
        Engine.Press(KeyCode.RightArrow);
        Engine.Play(1);
        Assert.Equal(0, Time.timeScale);
        Assert.True(On("Canvas"));
        Assert.Equal(paused, Time.timeSinceLevelLoad);
        Assert.Equal(0, GameObject.Find("Player").transform.position.x);
        Engine.Press(KeyCode.Escape);
        Engine.Play(0.1f);
        // After the second Escape, a tenth of a second is enough to see time run again and the
        // player move.
        Assert.Equal(1, Time.timeScale);
        Assert.False(On("Canvas"));
        Assert.True(GameObject.Find("Player").transform.position.x > 0);
    }

    [Fact]
    public void The_player_stays_inside_its_Boundary_and_Space_sends_bolts_up()
    {
        Open("Level1");
        NoShips();
        Engine.Press(KeyCode.RightArrow);
        Engine.Press(KeyCode.UpArrow);
        Engine.Play(2);
        var player = GameObject.Find("Player").transform.position;
        // At speed 10, 2 s would carry the player 20 right and 20 up from (0, −5); the Boundary
        // stops it at x 8 and y 0.
        Assert.Equal((8f, 0f), (player.x, player.y));
        Engine.Press(KeyCode.Space);
        Engine.Play(0.5f);
        var bolts = All("Bolt(Clone)");
        // At one bolt per 0.25 s, half a second gives 2 or 3 bolts, each straight above the player
        // at x 8.
        Assert.InRange(bolts.Length, 2, 3);
        Assert.All(bolts, bolt => Assert.True(bolt.transform.position.y > player.y + 1 && bolt.transform.position.x == 8));
    }

    [Fact]
    public void Enemy_ships_appear_on_the_spawn_line_follow_the_player_and_fire_down()
    {
        Open("Level1");
        // After 0.1 s exactly one ship is out, on the spawn line at y 5.
        Engine.Play(0.1f);
        var ship = All("Ship(Clone)").Single().transform;
        var appeared = ship.position;
        Assert.Equal(5, appeared.y);
        Assert.InRange(appeared.x, -7, 7);
        // The player flies to the other side, and the ship goes its way.
        Engine.Press(appeared.x > 0 ? KeyCode.LeftArrow : KeyCode.RightArrow);
        Engine.Play(2);
        // The player flies away from the ship's side and the ship follows: left if it appeared
        // right of the centre, right otherwise.
        Assert.Equal(appeared.x > 0, ship.position.x < appeared.x);
        Assert.True(All("Bolt Ennemie(Clone)").Single().transform.position.y < 5);
    }

    [Fact]
    public void Level2_ships_sweep_side_to_side_while_coming_down()
    {
        Open("Level2");
        NoPlayer();
        Engine.Play(0.1f);
        var ship = All("Bug(Clone)").Single().transform;
        var xs = new List<float>();
        float y = ship.position.y;
        // Each frame the ship must be lower than before, and its x must step both ways at least
        // once.
        for (int i = 0; i < 150; i++)
        {
            Engine.Play(Engine.frame);
            Assert.True(ship.position.y < y);
            y = ship.position.y;
            xs.Add(ship.position.x);
        }
        var steps = xs.Zip(xs.Skip(1), (a, b) => b - a).ToList();
        Assert.Contains(steps, step => step > 0);
        Assert.Contains(steps, step => step < 0);
    }

    [Fact]
    public void Level3_ships_climb_from_where_they_appeared_and_stay_at_or_below_Ymax()
    {
        Open("Level3");
        NoPlayer();
        Engine.Play(0.1f);
        var ship = All("Climber(Clone)").Single().transform;
        var appeared = ship.position;
        float top = appeared.y;
        // 400 frames give the climber time to reach Ymax; its x must never change.
        for (int i = 0; i < 400; i++)
        {
            Engine.Play(Engine.frame);
            Assert.Equal(appeared.x, ship.position.x);
            top = System.Math.Max(top, ship.position.y);
        }
        // Ymax is 6; the physics step after the clamp may carry it one step (3 × 0.02) over.
        Assert.InRange(top, 5.9f, 6.06f);
    }

    [Fact]
    public void A_player_bolt_destroys_a_ship_and_scores_1_and_a_ship_on_the_player_opens_dead_keeping_the_score()
    {
        Open("Level1");
        var ship = NoShips();
        // A ship at the origin sits straight above the player at (0, −5), in the bolts' path.
        UnityEngine.Object.Instantiate(ship, new Vector3(0, 0, 0), Quaternion.identity);
        Engine.Press(KeyCode.Space);
        Engine.Play(1);
        Assert.Equal(1, Score);
        Assert.Empty(All("Ship(Clone)"));
        // A ship placed on the player ends the level; the score of 1 can still be read in dead and
        // is gone once the main menu opens.
        UnityEngine.Object.Instantiate(ship, GameObject.Find("Player").transform.position, Quaternion.identity);
        Engine.Play(0.1f);
        Assert.Equal("dead", Scene);
        Assert.Equal(1, Score);
        Game.Click("Menu");
        Assert.False(On("Score_obj"));
    }

    [Fact]
    public void The_boss_loses_a_life_per_bolt_and_at_zero_goes_scoring_100_and_opens_win()
    {
        Open("Level1");
        NoShips();
        // By 12 s the boss spawner, which switches on at 10 s, has brought exactly one boss.
        Engine.Play(12);
        var boss = All("Boss(Clone)").Single();
        var lifes = boss.GetComponent<Lifes>();
        Engine.Press(KeyCode.Space);
        // Fires until one life is left, for at most 200 frames, so the boss is seen alive with one
        // life before the last hit.
        for (int i = 0; i < 200 && lifes.life > 1; i++) Engine.Play(Engine.frame);
        Assert.Equal(1, lifes.life);
        Assert.True(boss);
        Engine.Play(1);
        Assert.Equal("win", Scene);
        Assert.Equal(100, Score);
        var text = GameObject.Find("Score text");
        Assert.Equal("Score : 100", text.GetComponent<Text>().text);
        // In the win scene the score text sits at (750, 350), not at the level's (15, 20).
        Assert.Equal((750f, 350f), (text.transform.position.x, text.transform.position.y));
    }

    [Fact]
    public void Level1_boss_spawner_is_on_from_10_to_13_s_and_the_boss_comes_in_with_its_collider_off()
    {
        Open("Level1");
        NoShips();
        // Just before 10 s the spawner is off; at 10.2 s it is on, and the boss's collider stays
        // off while the boss comes in.
        Engine.Play(9.9f);
        Assert.False(On("Boss spawner"));
        Engine.Play(0.3f);
        Assert.True(On("Boss spawner"));
        var boss = All("Boss(Clone)").Single();
        Assert.False(boss.GetComponent<BoxCollider2D>().enabled);
        // By 13.1 s the spawner is off again, only one boss came, and it has settled near y 3 with
        // its collider back on.
        Engine.Play(2.9f);
        Assert.False(On("Boss spawner"));
        Assert.Single(All("Boss(Clone)"));
        Assert.True(boss.GetComponent<BoxCollider2D>().enabled);
        Assert.InRange(boss.transform.position.y, 2.9f, 3);
    }

    [Fact]
    public void Level2_waves_go_bug_then_mal_then_bug_again_then_the_boss()
    {
        Open("Level2");
        NoPlayer();
        var waves = new List<bool[]>();
        // Samples at 1, 9, 17 and 25 s against Waves' offset of 8 s and boss at 20 s.
        foreach (float seconds in new[] { 1f, 8, 8, 8 })
        {
            Engine.Play(seconds);
            waves.Add(new[] { On("spawn_bug"), On("spawn_mal"), On("Boss") });
        }
        Assert.Equal(new[] { true, false, false }, waves[0]);
        Assert.Equal(new[] { false, true, false }, waves[1]);
        Assert.Equal(new[] { true, true, false }, waves[2]);
        Assert.Equal(new[] { false, false, true }, waves[3]);
    }

    [Fact]
    public void Level3_shows_its_wave_then_the_boss_after_BeginBoss()
    {
        Open("Level3");
        NoPlayer();
        Engine.Play(1);
        Assert.Equal((true, false), (On("Wave1"), On("Boss")));
        // 20.5 s in all, past BeginBoss at 20 s.
        Engine.Play(19.5f);
        Assert.Equal((false, true), (On("Wave1"), On("Boss")));
    }

    [Fact]
    public void Infinite_brings_a_boss_after_waitBoss_and_the_next_one_waitBoss_after_each_kill()
    {
        Open("Infinite");
        // The bolt prefab is taken before the player goes, so the test can shoot the boss by hand.
        var bolt = GameObject.Find("Player").GetComponent<PlayerController>().shot;
        NoPlayer();
        Engine.Play(14.9f);
        Assert.True(On("Wave1"));
        Assert.Empty(All("Boss(Clone)"));
        Engine.Play(0.2f);
        Assert.False(On("Wave1"));
        var boss = All("Boss(Clone)").Single();
        // The ships still out could take the bolts meant for the boss.
        foreach (var ship in All("Bug(Clone)")) UnityEngine.Object.Destroy(ship);
        // Three bolts for the boss's three lives.
        for (int i = 0; i < 3; i++) UnityEngine.Object.Instantiate(bolt, new Vector3(0, 2.8f, 0), Quaternion.identity);
        Engine.Play(0.1f);
        Assert.False(boss);
        Assert.Equal(100, Score);
        Assert.True(On("Wave1"));
        // The next boss comes waitBoss (15 s) after the kill: none at 14.9 s, one by 15.3 s.
        Engine.Play(14.8f);
        Assert.Empty(All("Boss(Clone)"));
        Engine.Play(0.4f);
        Assert.Single(All("Boss(Clone)"));
        Assert.Equal("Infinite", Scene);
    }

    [Fact]
    public void Bolts_that_leave_the_play_area_are_destroyed()
    {
        Open("Level1");
        NoShips();
        Engine.Press(KeyCode.Space);
        // 0.1 s of Space is shorter than the 0.25 s fire rate, so only one bolt is fired.
        Engine.Play(0.1f);
        Engine.Release(KeyCode.Space);
        Assert.Single(All("Bolt(Clone)"));
        // From y −5 at speed 12, the bolt passes the play area's top at y 8 after about 1.1 s,
        // well within 1.5 s.
        Engine.Play(1.5f);
        Assert.Empty(All("Bolt(Clone)"));
    }

    [Fact]
    public void The_level_score_text_follows_the_score_at_15_20()
    {
        Open("Level1");
        NoShips();
        Engine.Play(0.1f);
        var text = GameObject.Find("Score text");
        Assert.Equal("Score : 0", text.GetComponent<Text>().text);
        // AddScore is called directly; the text must show the new score within 0.1 s.
        GameObject.Find("Score_obj").GetComponent<Score>().AddScore(3);
        Engine.Play(0.1f);
        Assert.Equal("Score : 3", text.GetComponent<Text>().text);
        Assert.Equal((15f, 20f), (text.transform.position.x, text.transform.position.y));
    }
}
