// The host's part, done by the Unity editor and player in the real game: the build's scene list,
// each scene's objects built in code with their fields set as the editor would, the buttons wired
// to the scripts, and typed commands that play the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Index order matters: Open and LoadByIndex pick from here, so 1 is MainMenu, 2 is
    /// LevelSelector and 3 to 6 are Level1, Level2, Level3 and Infinite.
    /// </summary>
    public static readonly string[] Scenes = { "Intro", "MainMenu", "LevelSelector", "Level1", "Level2", "Level3", "Infinite", "dead", "win" };
    /// <summary>
    /// Click actions of the current scene's buttons, keyed by the button object's name; Build
    /// empties it before filling each scene, so a button from a scene already left can't be
    /// clicked.
    /// </summary>
    static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();

    /// <summary>
    /// Reads one command per line until the input ends or the game has quit; the first word picks
    /// the command and the rest of the line is its argument, so "run 0.5" plays half a second.
    /// </summary>
    public static void Main()
    {
        Open(0);
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
        {
            string[] words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                // The invariant culture reads "0.5" with a point as the decimal separator,
                // whatever the machine's locale.
                case "run": Engine.Play(float.Parse(arg, CultureInfo.InvariantCulture)); break;
                case "press": Engine.Press(Enum.Parse<KeyCode>(arg)); break;
                case "release": Engine.Release(Enum.Parse<KeyCode>(arg)); break;
                case "click": Click(arg); break;
                case "look": Look(); break;
                default: Console.WriteLine("commands: run S, press KEY, release KEY, click NAME, look"); break;
            }
        }
    }

    /// <summary>
    /// Gives the engine the scene list and Build, which fills a scene by its name, then opens the
    /// scene at that index; the tests call this too, with an index looked up in Scenes.
    /// </summary>
    public static void Open(int scene)
    {
        Engine.buildScenes = Scenes;
        Engine.buildScene = Build;
        Engine.Open(scene);
    }

    // The button's scripts run, then two frames play: one that opens a scene it asks for, and that
    // scene's first.
    public static void Click(string name)
    {
        // GameObject.Find sees only active objects, so a button whose object is switched off
        // reports no button.
        if (GameObject.Find(name) && buttons.TryGetValue(name, out var click))
        {
            click();
            Engine.Play(2 * Engine.frame);
        }
        else Console.WriteLine("no button " + name);
    }

    /// <summary>
    /// One line per object: name, tag and position to at most two decimals, plus its text or sprite
    /// colour when it has them.
    /// </summary>
    static void Look()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (var g in Engine.Objects)
        {
            string line = $"  {g.name} [{g.tag}] ({g.transform.position.x:0.##}, {g.transform.position.y:0.##})";
            if (g.GetComponent<Text>() is Text text) line += $" \"{text.text}\"";
            if (g.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) line += $" colour ({sprite.color.r:0.##}, {sprite.color.g:0.##}, {sprite.color.b:0.##})";
            Console.WriteLine(line);
        }
    }

    static void Build(string scene)
    {
        buttons.Clear();
        switch (scene)
        {
            case "Intro": Intro(); break;
            case "MainMenu": MainMenu(); break;
            case "LevelSelector": LevelSelector(); break;
            case "Level1": Level1(); break;
            case "Level2": Level2(); break;
            case "Level3": Level3(); break;
            case "Infinite": Infinite(); break;
            // Any name not listed above, which here means dead and win, gets the end screen.
            default: End(); break;
        }
    }

    static void Intro()
    {
        // The job test checks start1 mid-fade at 1.5 s, start1 off and start2 on at 3 s, and the
        // main menu open at 6 s.
        var intro = Obj("Intro").AddComponent<Organisation>();
        intro.start1 = Obj("start1");
        intro.start1.AddComponent<SpriteRenderer>();
        intro.start2 = Obj("start2");
        intro.start2.AddComponent<SpriteRenderer>();
        intro.offset1 = 1;
        intro.offset2 = 3;
        intro.offset_fondu = 0.02f;
    }

    static void MainMenu()
    {
        var load = Menu(out var sound);
        var quit = load.gameObject.AddComponent<QuitGame>();
        // Index 2 in Scenes is LevelSelector.
        Button("Play", () => { sound.PlayBeep(); load.LoadByIndex(2); });
        Button("Quit", () => { sound.PlayBeep(); quit.Quit(); });
    }

    static void LevelSelector()
    {
        var load = Menu(out var sound);
        for (int index = 3; index <= 6; index++)
        {
            // A copy per pass: a lambda capturing index itself would share the one loop variable
            // and, once the loop is done, load scene 7 from every button.
            int level = index;
            // Each button is named after its scene, so indices 3 to 6 give the buttons Level1,
            // Level2, Level3 and Infinite.
            Button(Scenes[level], () => { sound.PlayBeep(); load.LoadByIndex(level); });
        }
    }

    // dead and win
    static void End()
    {
        Obj("Main Camera").AddComponent<Camera>();
        ScoreText();
        var load = Menu(out _);
        // Retry goes back to LevelSelector (2) and Menu to MainMenu (1); unlike the menus'
        // buttons, these don't beep.
        Button("Retry", () => load.LoadByIndex(2));
        Button("Menu", () => load.LoadByIndex(1));
    }

    static void Level1()
    {
        Level();
        var ship = Enemy("Ship", 2);
        var follow = ship.AddComponent<FollowTheEnnemy>();
        follow.speed = 1;
        follow.limitSpeed = 5;
        // Ships spawn on the line y 5 every 4 s; the job test finds them with x between −7 and 7.
        Spawner("Spawner", ship, 5, 4);
        // This boss becomes the boss spawner's prefab below; intro_boss brings it down, and the
        // job test finds it settled between y 2.9 and 3.
        var boss = Boss<Destroy_by_contact_boss>(3, 0);
        var intro = boss.AddComponent<intro_boss>();
        intro.velocity = new Vector2(0, -2);
        intro.newPosition = new Vector2(0, 3);
        // Before its spawner, so that its Start switches the spawner off before the spawner's own.
        var super = Obj("SuperSpawn").AddComponent<ActivationSuperSpawn>();
        // Width 0 keeps the boss at x 0 on y 6.5; with fireRate 10 and time_fire 3 the job test
        // sees this spawner on only from 10 s to 13 s.
        super.spawn = Spawner("Boss spawner", Engine.Prefab(boss), 6.5f, 5, 0).gameObject;
        super.fireRate = 10;
        super.time_fire = 3;
    }

    static void Level2()
    {
        Level();
        // Before the spawners and the boss, so that its Start switches them off before theirs.
        var waves = Obj("Waves").AddComponent<Waves>();
        // Both spawners drop their movers from y 7, bugs every 2 s and mals every 1.5 s; the job
        // test samples 1, 9, 17 and 25 s and sees bug, mal, both, then the boss.
        waves.spawn_bug = Spawner("spawn_bug", Mover("Bug", 3, -1.5f), 7, 2).gameObject;
        waves.spawn_mal = Spawner("spawn_mal", Mover("Mal", 5, -2.5f), 7, 1.5f).gameObject;
        // Unlike Level1's, this boss stays a scene object at y 5, so Waves can show and hide it;
        // it also fires like the ships.
        waves.boss = Boss<Destroy_by_contact_boss>(5, 5);
        var move = waves.boss.AddComponent<MoveRightLeft>();
        move.speed = 2;
        move.limit = 4;
        move.Xmax = 6;
        Fire(waves.boss, 1);
        waves.offset = 8;
        waves.beginBoss = 20;
    }

    static void Level3()
    {
        // The player starts in the corner, out of the climbing ships' way.
        Level(-8);
        var waves = Obj("wavesLevel3").AddComponent<wavesLevel3>();
        // Climbers rise from the spawn line at y −6 towards Ymax 6 at speed 3 and keep their x, as
        // the Level3 job test checks.
        var ship = Enemy("Climber", 3);
        var move = ship.AddComponent<MoveUpDown>();
        move.speed = 3;
        move.limit = 1.5f;
        move.Ymax = 6;
        waves.Wave1 = Spawner("Wave1", ship, -6, 2).gameObject;
        waves.Boss = Boss<Destroy_by_contact_boss>(5, 5);
        waves.BeginBoss = 20;
    }

    static void Infinite()
    {
        Level();
        // Find returns the camera that Level just made, so InfiniWaves lives on it; waitBoss 15 is
        // the wait for the first boss and between a kill and the next.
        var waves = GameObject.Find("Main Camera").AddComponent<InfiniWaves>();
        waves.Wave1 = Spawner("Wave1", Mover("Bug", 3, -1.5f), 7, 2).gameObject;
        waves.SpawnBoss = Obj("SpawnBoss", 0, 4).transform;
        // A prefab this time, so each boss the waves bring is a fresh Boss(Clone) with 3 lives.
        waves.Boss = Engine.Prefab(Boss<Destroy_by_contact_boss_infini>(3, 0));
        waves.waitBoss = 15;
    }

    // What every level holds: camera, score, player, play area and pause.
    static void Level(float playerX = 0)
    {
        Obj("Main Camera").AddComponent<Camera>();
        Obj("Score_obj").AddComponent<Score>();
        ScoreText();
        // The player starts at y −5; its Boundary keeps it between x −8 and 8 and between y −6 and
        // 0.
        var player = Body("Player", playerX, -5, "Player");
        player.AddComponent<Destroy_by_contact>();
        var controller = player.AddComponent<PlayerController>();
        controller.speed = 10;
        controller.boundary = new Boundary { xMin = -8, xMax = 8, yMin = -6, yMax = 0 };
        controller.shot = Bolt("Bolt", 12);
        // Bolts leave from the player's own position; a fire rate of 0.25 s gives 2 or 3 bolts in
        // half a second of Space.
        controller.shotSpawn = player.transform;
        controller.fireRate = 0.25f;
        var area = Obj("Play area");
        // A 20 by 16 box about the origin, reaching x ±10 and y ±8, which holds the player's
        // bounds and every spawn line from y −6 to 7.
        area.AddComponent<BoxCollider2D>().size = new Vector2(20, 16);
        area.AddComponent<destroy_by_boudary>();
        var pause = Obj("Pause").AddComponent<MenuPause>();
        pause.Canvas = Obj("Canvas");
        // Hidden from the start, so GameObject.Find misses it until the pause shows it.
        pause.Canvas.SetActive(false);
    }

    static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        // The GameObject constructor registers the object with the engine, so it joins the scene
        // being built.
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static GameObject Body(string name, float x, float y, string tag, float width = 1, float height = 1)
    {
        var g = Obj(name, x, y, tag);
        g.AddComponent<Rigidbody2D>();
        // The box is centred on the object; the default 1 by 1 serves the ships and the player.
        g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return g;
    }

    /// <summary>
    /// The name doubles as the tag. The player's speed of 12 sends its bolts up and the enemies' −6
    /// sends theirs down, as the job tests see.
    /// </summary>
    static GameObject Bolt(string tag, int speed)
    {
        var bolt = Body(tag, 0, 0, tag, 0.2f, 0.5f);
        bolt.AddComponent<BulletMove>().speed = speed;
        return Engine.Prefab(bolt);
    }

    static void Fire(GameObject ship, float offset)
    {
        var shoot = ship.AddComponent<Shoot>();
        // This points at the ship's own transform, which Instantiate redirects to each clone's
        // transform, so every clone fires from where it is.
        shoot.spawn = ship.transform;
        shoot.bullet = Bolt("Bolt Ennemie", -6);
        shoot.offset = offset;
    }

    // An enemy ship's prefab, to which its mover is added.
    static GameObject Enemy(string name, float offset)
    {
        var ship = Engine.Prefab(Body(name, 0, 0, "Ennemie"));
        ship.AddComponent<Destroy_by_contact>();
        Fire(ship, offset);
        return ship;
    }

    static GameObject Mover(string name, float speed, float down)
    {
        // The speed_down field gets the negative down value; the Level2 job test sees these ships
        // fall every frame while their x goes back and forth.
        var ship = Enemy(name, 2);
        var move = ship.AddComponent<MoveRightLeft>();
        move.speed = speed;
        move.speed_down = down;
        move.limit = 2;
        move.Xmax = 6.5f;
        return ship;
    }

    /// <summary>
    /// The new() constraint is needed because AddComponent&lt;T&gt; requires it; every boss is a 3
    /// by 2 body tagged Boss with the given number of lives.
    /// </summary>
    static GameObject Boss<T>(int life, float y) where T : MonoBehaviour, new()
    {
        var boss = Body("Boss", 0, y, "Boss", 3, 2);
        boss.AddComponent<Lifes>().life = life;
        boss.AddComponent<T>();
        return boss;
    }

    static Spawning Spawner(string name, GameObject hazard, float y, float wait, float width = 7)
    {
        var spawner = Obj(name).AddComponent<Spawning>();
        spawner.hazards = new[] { hazard };
        // The width goes in x and the spawn line in y, so Spawner("Spawner", ship, 5, 4) gives (7,
        // 5).
        spawner.spawnValue = new Vector2(width, y);
        spawner.wait_wave = wait;
        return spawner;
    }

    static void ScoreText()
    {
        var text = Obj("Score text").AddComponent<Text>();
        // PrintTheScore writes into this Text; the tests read "Score : 0" at (15, 20) in a level
        // and "Score : 100" at (750, 350) in win.
        text.gameObject.AddComponent<PrintTheScore>().text_score = text;
    }

    // The object holding the menu's scripts, with its beep.
    static LoadScene Menu(out Sound_Bouton sound)
    {
        // The beep sits on its own object named Beep, so it prints as "sound Beep", which the menu
        // test counts.
        var menu = Obj("UI");
        sound = menu.AddComponent<Sound_Bouton>();
        sound.Beep = Obj("Beep").AddComponent<AudioSource>();
        return menu.AddComponent<LoadScene>();
    }

    static void Button(string name, Action click)
    {
        // The object only has to exist and be active for Click to find it; a second button of the
        // same name replaces the first one's action.
        Obj(name);
        buttons[name] = click;
    }
}
