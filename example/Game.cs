// The engine player's part, which Unity does for the game: the three scenes, built in code as their
// scene files would hold them (blank placeholder sprites for the art), the frames, and the clicks,
// typed one a line on standard input. Each command is followed by one frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Field names that the title, hub and duel scripts use for the sound and music switches. Wire
    /// gives each field a new object of the same name, and AssertSwitch in the tests looks up those
    /// names.
    /// </summary>
    const string Switches = "sound sound_but sound_but_no music music_but music_but_no";

    public static void Main()
    {
        // Builds and runs the title scene first. Each input line after that is a command followed
        // by one frame, and ReadLine returning null at end of input ends the run.
        Start();
        for (string line; (line = Console.ReadLine()) != null;) Run(line);
    }

    /// <summary>A new run of the game: the saved progress is read and the title scene opens.</summary>
    public static void Start()
    {
        // Arguments such as the 0.5 of "scroll 0.5", and the game's number texts, must not depend
        // on the machine's locale, so the invariant culture is set before anything runs.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.AddScene("Title", Title);
        Engine.AddScene("Main_menu", Hub);
        Engine.AddScene("SampleScene", Duel);
        // Reads PlayerPrefs.txt afresh, then one frame builds Title and gives its scripts Awake
        // and Start.
        Engine.Start("Title");
    }

    /// <summary>
    /// "method [argument]" clicks a button that calls that public method of a script in the scene;
    /// "open name" is a button that shows that object; "scroll value" moves the gun list's
    /// Scrollbar; "wait seconds" lets game time pass; "show" prints the scene's active objects.
    /// </summary>
    public static void Run(string line)
    {
        // Splits at the first space only, so "save_nick Billy the Kid" gives the command save_nick
        // and the whole argument "Billy the Kid". With no space, the argument is null.
        var words = line.Trim().Split(' ', 2);
        var arg = words.Length > 1 ? words[1] : null;
        try
        {
            switch (words[0])
            {
                case "": break;
                // Engine.Run advances whole 0.02 s frames until that much time has passed, so
                // "wait 1" runs 50 frames, and the frame after the command makes 51.
                case "wait": Engine.Run(double.Parse(arg)); break;
                case "show": Show(); break;
                // Find also sees inactive objects, which lets this show a hidden panel. An unknown
                // name causes a NullReferenceException, which is reported below.
                case "open": Find(arg).SetActive(true); break;
                case "scroll":
                    // Setting the bar's value raises no event here, so sc_change is called
                    // directly to react to it.
                    var list = Find<sc_value>();
                    list.SC_gun.value = float.Parse(arg);
                    list.sc_change();
                    break;
                default: Click(words[0], arg); break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
        // Every command, whether empty, unknown or failed, costs exactly one frame, so Update sees
        // its effect before the next line is read.
        Engine.Frame();
    }

    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    public static T Find<T>() => Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    static void Click(string method, string arg)
    {
        // Only scripts on active objects count, taken in object creation order and then component
        // order. The list is copied first because the called method may create objects.
        foreach (var script in Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
        {
            // DeclaredOnly keeps to the methods the script class declares itself, so
            // MonoBehaviour's StartCoroutine can never be clicked.
            var m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            // The first parameter's type decides how the argument is converted. An int is parsed,
            // a GameObject is found by name, and a Text becomes the hub's name field holding the
            // argument; anything else gets the raw string. A method with no parameters is called
            // with no arguments.
            var type = m.GetParameters().FirstOrDefault()?.ParameterType;
            object value = type == typeof(int) ? int.Parse(arg)
                : type == typeof(GameObject) ? Find(arg)
                : type == typeof(Text) ? NameField(arg)
                : arg;
            // DoNotWrapExceptions lets a script's own exception reach the catch in Run, instead of
            // a TargetInvocationException, so its message is the one printed.
            m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, type == null ? null : new[] { value }, null);
            return;
        }
        Console.WriteLine("No command or button '" + method + "' in " + Engine.scene + ".");
    }

    /// <summary>
    /// Acts like typing into name_field and then pressing a button that passes the field. In a
    /// scene without name_field the lookup gives null and the command fails.
    /// </summary>
    static Text NameField(string name)
    {
        var field = Find("name_field").GetComponent<Text>();
        field.text = name;
        return field;
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.scene);
        foreach (var o in Engine.Objects.Where(o => o.activeSelf))
            Console.WriteLine(o.GetComponent<Text>() is Text t ? o.name + ": " + t.text : o.name);
    }

    static void Title()
    {
        var menu = Add<play_menu_script>("menu");
        Wire(menu, Switches + " img cont_button");
        Add<sun_script>("sun").speed = 0.5f;
    }

    static void Hub()
    {
        var data = Add<all_enemy>("all_enemy");
        var gm = Manager(data);

        var status = Add<canvas_status>("canvas");
        Wire(status, "lev_score text_level money all_points gun_pr damage_text crit main_gun up_gun_button "
            + Switches + " level_up_arrow begin_game_arrow duel_arrow");
        // text_pr is the same object as gun_pr's Text, so showing or hiding the price object also
        // shows or hides its text.
        status.text_pr = status.gun_pr.gameObject;
        status.gm_sc = gm;
        status.main_butt = Objs("skills_button guns_button settings_button", true);
        status.panels = Objs("skills_panel guns_panel", false).Append(Obj("settings_panel")).ToArray();
        status.panels[2].AddComponent<hide_obj>();
        Add<Text>("name_field");
        status.buttons = Objs("accuracy_up health_up attackspeed_up", true);
        // Each slider is capped at 30, so any value set above that reads back as 30.
        status.sliders = "accuracy_slider health_slider attackspeed_slider".Split(' ').Select(n => Add<Slider>(n)).ToArray();
        foreach (var s in status.sliders) s.maxValue = 30;
        status.char_stats = "accuracy_stat health_stat attackspeed_stat".Split(' ').Select(n => Add<Text>(n)).ToArray();
        status.all_gun = Sprites("gun_", 4);
        status.duel_panels = Objs("duel_panel_0 duel_panel_1 duel_panel_2 duel_panel_3 duel_panel_4", false);

        var list = Obj("enemy_list");
        Obj("enemy_0");
        // The five duel buttons target opponents 0 to 4, and enemy_0 starts shown. For each i from
        // 1 to 4, an unlock_enemy on enemy_list holds the hidden entry enemy_i and needs opponent
        // i - 1; for example, enemy_3 waits on opponent 2.
        for (var i = 0; i < 5; i++)
        {
            var check = Add<duels_check>("duel_button_" + i);
            check.enemy_sc = data;
            check.target = i;
            if (i == 0) continue;
            var unlock = list.AddComponent<unlock_enemy>();
            unlock.target = Obj("enemy_" + i, false);
            unlock.need_enemy = i - 1;
        }
        for (var i = 0; i < 4; i++) Add<gun_number>("gun_item_" + i).number = i;

        var scroll = Add<sc_value>("gun_list");
        scroll.Content = Add<RectTransform>("gun_list_content");
        scroll.Content.position = new Vector3(683, 0, 0);
        scroll.SC_gun = Add<Scrollbar>("gun_scrollbar");
    }

    static void Duel()
    {
        var data = Add<all_enemy>("all_enemy");
        var guns = Add<all_guns>("all_guns");
        var player = Side("player", "spawn", -1, data, guns);
        var enemy = Side("enemy", "spawn_enemy", 1, data, guns);
        player.hp_obj = 10;
        player.accuracy = 50;
        player.chance_crit = 5;
        player.gameObject.AddComponent<play_steam>().sp_sc = player.Spawn_sc;
        player.gameObject.AddComponent<char_player>();
        enemy.gameObject.AddComponent<play_steam_enemy>().sp_sc = enemy.Spawn_sc;
        // Each side holds both state objects, and its Tag_point is the other side's bullet
        // template.
        foreach (var side in new[] { player, enemy })
        {
            side.state_player = player;
            side.state_enemy = enemy;
            side.Tag_point = (side == player ? enemy : player).Spawn_sc.Point;
        }
        // Both sides write to the same two damage texts. Each text's object gets an Animator so
        // that its parameters can be read.
        player.player_damage = enemy.player_damage = Add<Text>("player_damage");
        player.text_anim = enemy.text_anim = player.player_damage.gameObject;
        player.enemy_damage = enemy.enemy_damage = Add<Text>("enemy_damage");
        player.text_1_anim = enemy.text_1_anim = player.enemy_damage.gameObject;
        player.text_anim.AddComponent<Animator>();
        player.text_1_anim.AddComponent<Animator>();

        var end = Add<end_game>("end_game");
        // The end panel's objects start hidden and take the field names without a prefix; result,
        // exp and money are made active.
        Wire(end, "fon_end End_panel Image_drum audio_drum Image_flute audio_flute", "", false);
        Wire(end, "result exp money");
        end.player = player.gameObject;
        end.enemy = enemy.gameObject;
        end.state_player = player;
        end.state_enemy = enemy;
        end.data_enemy = data;

        var hud = Add<info>("info");
        Wire(hud, Switches + " NamePlayer NameEnemy EnemySprite");
        hud.en_sc = data;
        hud.por_en = Sprites("portrait_", 5);

        Manager(data);

        var clock = Add<clock_sound>("clock");
        clock.clock = clock.gameObject.AddComponent<AudioSource>();
        // A 0.5 by 0.5 box at the origin, so that Engine's overlap check can send the clock
        // OnTriggerEnter2D.
        clock.gameObject.AddComponent<Collider2D>().size = new Vector3(0.5f, 0.5f, 0);
    }

    /// <summary>The game_meneger of a scene, with the skill points that a level-up gives.</summary>
    static game_meneger Manager(all_enemy data)
    {
        var gm = Add<game_meneger>("game_meneger");
        gm.point_up = 3;
        gm.enemy_sc = data;
        return gm;
    }

    /// <summary>
    /// One gunman, on the left (-1) or the right (1), with his spawn in front of him and the
    /// bullet that it fires toward the other side.
    /// </summary>
    static object_state Side(string tag, string spawnTag, int side, all_enemy data, all_guns guns)
    {
        // The object and its tag are both the side's name, such as "player". Side -1 puts the man
        // at x -6 and his spawn at x -5; side 1 puts the opponent at 6 and his spawn at 5.
        var man = Obj(tag);
        man.tag = tag;
        man.transform.position = new Vector3(6 * side, 0, 0);
        man.AddComponent<Collider2D>().size = new Vector3(1, 2, 0);
        man.AddComponent<Animator>();
        var state = man.AddComponent<object_state>();
        // With the prefix, the objects get names such as player_hp and player_HP_Text, so the two
        // sides' names stay apart.
        Wire(state, "hp HP_Text", tag + "_");
        state.Body_Hit = man.AddComponent<AudioSource>();
        state.Bullet_miss = man.AddComponent<AudioSource>();
        state.enemy_char = data;
        state.List_guns = guns;

        var spawner = Add<spawn>(tag + "_spawn");
        spawner.tag = spawnTag;
        spawner.transform.position = new Vector3(5 * side, 0, 0);
        spawner.Point_Spawn = spawner.transform;
        spawner.Shot = spawner.gameObject.AddComponent<AudioSource>();
        spawner.steam = Obj(tag + "_steam");
        spawner.steam.AddComponent<Animator>();
        spawner.enemy_char = data;
        state.Spawn_sc = spawner;

        // The bullet template starts inactive. Its Speed is 0.2 for the player and -0.2 for the
        // opponent, and its Lifetime is 3.
        spawner.Point = Obj(tag + "_bullet", false);
        spawner.Point.tag = tag + "_bullet";
        spawner.Point.AddComponent<Collider2D>().size = new Vector3(0.2f, 0.2f, 0);
        var bullet = spawner.Point.AddComponent<point_sc>();
        bullet.Speed = -0.2f * side;
        bullet.Lifetime = 3;
        bullet.tag = tag == "player" ? "enemy" : "player";
        return state;
    }

    static GameObject Obj(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    static GameObject[] Objs(string names, bool active) => names.Split(' ').Select(n => Obj(n, active)).ToArray();

    static T Add<T>(string name) where T : Component, new() => Obj(name).AddComponent<T>();

    static Sprite[] Sprites(string prefix, int count) =>
        Enumerable.Range(0, count).Select(i => new Sprite { name = prefix + i }).ToArray();

    /// <summary>
    /// Sets each named field of the script, as the inspector would, to a new object of that name
    /// (with the prefix), or to a new component of the field's type on it.
    /// </summary>
    static void Wire(Component script, string fields, string prefix = "", bool active = true)
    {
        foreach (var name in fields.Split(' '))
        {
            var field = script.GetType().GetField(name);
            var o = Obj(prefix + name, active);
            field.SetValue(script, field.FieldType == typeof(GameObject) ? o
                : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(o, null));
        }
    }
}
