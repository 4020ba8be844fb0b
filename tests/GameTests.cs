/*
 * Plays the game through Game.Start and Game.Run as a player types it, then checks saved progress,
 * object visibility and texts. Play begins a run from a deleted PlayerPrefs.txt, and Do continues
 * the current run. Tests often write PlayerPrefs directly and then send an empty command, so that
 * one frame lets the scripts show the change. Sure fixes a duel side's rolls, and Output captures
 * what the engine, the scripts and the ad calls print. All tests share the engine's static state
 * and the save file, so they must not run in parallel.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, played as a player plays it: the example's scenes, typed commands, frames of the
/// engine stand-in, and the outcome read from PlayerPrefs and the scene.
/// </summary>
public class GameTests
{
    /// <summary>A first run from an empty working folder, then the commands.</summary>
    static void Play(params string[] commands)
    {
        // With no save file, PlayerPrefs.Load in Engine.Start leaves every key reading 0 or "".
        File.Delete("PlayerPrefs.txt");
        Game.Start();
        Do(commands);
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands) Game.Run(command);
    }

    /// <summary>
    /// Finds the object even when it is hidden, so a missing name throws instead of reading as
    /// hidden.
    /// </summary>
    static bool Shown(string name) => Game.Find(name).activeSelf;

    static string Text(string name) => Game.Find(name).GetComponent<Text>().text;

    static object_state Side(string tag) => Game.Find(tag).GetComponent<object_state>();

    static void AssertSwitch(string name, bool on)
    {
        // On means the object and its _but button are shown and its _but_no button is hidden; off
        // means the reverse.
        Assert.Equal(on, Shown(name));
        Assert.Equal(on, Shown(name + "_but"));
        Assert.Equal(!on, Shown(name + "_but_no"));
    }

    /// <summary>Sets a side's rolls so that they cannot fail: it always or never hits, and never crits.</summary>
    static object_state Sure(string tag, bool hits, float damage)
    {
        var side = Side(tag);
        side.accuracy = hits ? 100 : 0;
        side.chance_crit = 0;
        side.damage = damage;
        return side;
    }

    static string Output(Action act)
    {
        // The console is restored in finally, so a failing act cannot leave later tests writing
        // into this log.
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try { act(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }

    [Fact]
    public void Title_hides_continue_at_enemy_com_0_hides_the_intro_after_7_9_s_and_new_game_starts_the_hub()
    {
        Play();
        Assert.False(Shown("cont_button"));
        // The start ran one frame, and wait 7.8 with its command frame runs 391 more, so about
        // 7.84 s have passed and img is still shown. Wait 0.2 adds 11 frames, to 8.06 s, and by
        // then img is gone.
        Do("wait 7.8");
        Assert.True(Shown("img"));
        Do("wait 0.2");
        Assert.False(Shown("img"));

        // The scene change waits for the next frame, which Run supplies right after the command,
        // so Engine.scene already reads Main_menu.
        Do("new_game Main_menu");
        Assert.Equal("Main_menu", Engine.scene);
        Assert.Equal("20$", Text("money"));
        Assert.Equal((20, 0, 0, -1, "Level 1", "Player"), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("points"),
            PlayerPrefs.GetInt("equip_gun"), PlayerPrefs.GetInt("enemy_com"), PlayerPrefs.GetString("level"), PlayerPrefs.GetString("player_name")));

        // A second run rereads the save that the new game wrote, so continue is offered.
        Game.Start();
        Assert.True(Shown("cont_button"));
    }

    [Fact]
    public void Sound_and_music_switches_turn_their_objects_and_buttons_on_and_off_in_each_scene()
    {
        Play("status_audio 1");
        AssertSwitch("sound", true);
        AssertSwitch("music", false);
        Do("new_game Main_menu", "status_music 1", "status_audio 0");
        AssertSwitch("sound", false);
        AssertSwitch("music", true);
        Do("choose_enemy 0", "status_audio 1", "status_music 0");
        AssertSwitch("sound", true);
        AssertSwitch("music", false);
    }

    [Fact]
    public void Hub_seeds_level_1_mirrors_the_saved_progress_and_points_the_way()
    {
        // Engine prints a caught script exception by its type name, so output without "Exception"
        // means no message handler threw.
        Assert.DoesNotContain("Exception", Output(() => Play("load_level Main_menu")));
        Assert.Equal("Level 1", PlayerPrefs.GetString("level"));
        Assert.Equal("Level 1", Text("text_level"));
        Assert.False(Shown("duel_arrow"));

        Do("delete_data", "cheat_money 75");
        // These saved values are written behind the game's back; the empty command's one frame
        // lets the hub show them.
        PlayerPrefs.SetInt("points", 2);
        PlayerPrefs.SetInt("health_bonus", 12);
        Do("");
        Assert.Equal(("75$", "2", "12/30", "0/30"), (Text("money"), Text("all_points"), Text("health_stat"), Text("accuracy_stat")));
        Assert.Equal(12, Game.Find("health_slider").GetComponent<Slider>().value);
        Assert.True(Shown("level_up_arrow"));
        Assert.True(Shown("duel_arrow"));
        Assert.True(Shown("begin_game_arrow"));

        Do("open duel_panel_3");
        Assert.False(Shown("begin_game_arrow"));
        Assert.True(Shown("duel_arrow"));
    }

    [Fact]
    public void Exp_past_a_threshold_raises_the_level_and_a_gain_past_two_gives_two_levels()
    {
        Play("new_game Main_menu");
        PlayerPrefs.SetInt("level_score", 199);
        Do("");
        Assert.Equal("Level 1", Text("text_level"));
        PlayerPrefs.SetInt("level_score", 200);
        Do("");
        Assert.Equal(("Level 2", 3), (Text("text_level"), PlayerPrefs.GetInt("points")));
        // 1050 exp is two thresholds past Level 2. At 3 points a level, the 3 points already held
        // become 3 + 2 × 3 = 9.
        PlayerPrefs.SetInt("level_score", 1050);
        Do("");
        Assert.Equal(("Level 4", 9), (PlayerPrefs.GetString("level"), PlayerPrefs.GetInt("points")));
    }

    [Fact]
    public void Each_upgrade_costs_a_point_and_the_buttons_hide_at_0_points_or_a_stat_at_30()
    {
        Play();
        PlayerPrefs.SetInt("points", 2);
        // A bonus at the cap of 30 is expected to hide health_up while accuracy_up stays shown.
        PlayerPrefs.SetInt("health_bonus", 30);
        Do("load_level Main_menu");
        Assert.True(Shown("accuracy_up"));
        Assert.False(Shown("health_up"));

        Do("accuracy_up_level");
        Assert.Equal((1, 1, "1/30"), (PlayerPrefs.GetInt("accuracy_bonus"), PlayerPrefs.GetInt("points"), Text("accuracy_stat")));
        Assert.True(Shown("attackspeed_up"));
        Do("attackspeed_up_level");
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("attackspeed_bonus"), PlayerPrefs.GetInt("points")));
        Assert.False(Shown("accuracy_up") || Shown("attackspeed_up"));
    }

    [Fact]
    public void Gun_upgrade_shows_when_money_covers_the_price_and_equips_the_next_gun()
    {
        // cheat_money replaces the balance, so 499 is one short of the 500$ gun price, and the
        // button and the price stay hidden.
        Play("new_game Main_menu", "cheat_money 499");
        Assert.Equal("500$", Text("gun_pr"));
        Assert.False(Shown("up_gun_button") || Shown("gun_pr"));
        Assert.False(Shown("gun_item_0"));
        Do("cheat_money 500");
        Assert.True(Shown("up_gun_button") && Shown("gun_pr"));

        Do("save_equip_gun");
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("equip_gun")));
        Assert.Equal(("3000$", "DAMAGE:3", "CRIT:1.5X"), (Text("gun_pr"), Text("damage_text"), Text("crit")));
        Assert.Equal("gun_1", Game.Find("main_gun").GetComponent<Image>().sprite.name);
        Assert.True(Shown("gun_item_2"));
        Assert.False(Shown("gun_item_1"));

        // Half the scrollbar is expected to move the content 500 from its starting x of 683.
        Do("scroll 0.5");
        Assert.Equal(183, Game.Find("gun_list_content").GetComponent<RectTransform>().position.x);
    }

    [Fact]
    public void Choosing_an_opponent_takes_the_fee_and_opens_the_duel_and_entries_unlock_in_turn()
    {
        Play("new_game Main_menu", "cheat_money 45", "load_menu");
        Assert.True(Shown("duel_button_1"));
        Assert.False(Shown("duel_button_2"));
        Assert.False(Shown("enemy_1"));

        // Opponent 1's fee is price[1] = 40, so 45 leaves 5. With gun 2 chosen, the opponent gets
        // guns_damage[2] = 6 and guns_crit_factor[2] = 2.3, and hp[1] = 20.
        Do("choose_enemy_gun 2", "choose_enemy 1");
        Assert.Equal("SampleScene", Engine.scene);
        Assert.Equal((5, 1), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("choosen_en")));
        Assert.Equal((6f, 2.3f, 20f), (Side("enemy").damage, Side("enemy").factor_crit, Side("enemy").hp_obj));

        // With opponent 0 beaten, only enemy_1 is expected to unlock, and the first two duel
        // buttons are expected to hide.
        PlayerPrefs.SetInt("enemy_com", 0);
        Do("load_menu");
        Assert.True(Shown("enemy_1"));
        Assert.False(Shown("enemy_2"));
        Assert.False(Shown("duel_button_0") || Shown("duel_button_1"));
    }

    [Fact]
    public void Duel_starts_after_8_s_each_side_fires_at_its_own_interval_and_hits_misses_and_crits_count()
    {
        Play("new_game Main_menu", "choose_enemy 0");
        var player = Sure("player", true, 1);
        var enemy = Sure("enemy", true, 1);
        Do("wait 7.9");
        Assert.DoesNotContain(Engine.Objects, o => o.name.EndsWith("(Clone)"));

        // Both fire at 8 s; the player every 3 s, the first opponent every 3.5 s; a shot lands 1 s later.
        // The damage text's "play" stands at the end of the hit's frame alone, so it plays once.
        var text = Game.Find("enemy_damage").GetComponent<Animator>();
        // Each of the next 75 frames (1.5 s) is run by hand and the Animator's play flag is read
        // after it; exactly one frame should end with it set.
        Assert.Equal(1, Enumerable.Range(0, 75).Count(_ => { Engine.Frame(); return text.GetBool("play"); }));
        Do("wait 6");
        // By about 15.4 s into the duel, the player's shots from 8, 11 and 14 s have landed (8 − 3
        // = 5), and the opponent's from 8 and 11.5 s have too (10 − 2 = 8).
        Assert.Equal((5f, 8f), (enemy.hp_obj, player.hp_obj));
        Assert.Equal(("-1", "-1"), (Text("enemy_damage"), Text("player_damage")));

        player.chance_crit = 100;
        enemy.accuracy = 0;
        Do("wait 3");
        // One crit of 1 × 1.5 with gun 0 takes the opponent from 5 to 3.5, while the opponent's
        // shot misses.
        Assert.Equal((3.5f, 8f), (enemy.hp_obj, player.hp_obj));
        Assert.Equal(("CRIT", "MISS"), (Text("enemy_damage"), Text("player_damage")));

        player.chance_crit = 0;
        player.damage = 10;
        Do("wait 3");
        Assert.Equal(2, enemy.dead);
        Assert.False(enemy.Spawn_sc.end_duels);
        Do("wait 6");
        // Only the 10-point hit counts: 3.5 − 10 = −6.5, so nothing more lands on the opponent in
        // the next 6 s.
        Assert.Equal(-6.5f, enemy.hp_obj);
    }

    [Fact]
    public void A_win_adds_the_opponents_rewards_and_shows_the_ad_once_then_the_hub_shows_them()
    {
        Play("new_game Main_menu", "choose_enemy 0");
        Sure("player", true, 10);
        Sure("enemy", false, 1);
        var log = Output(() => Do("wait 10"));
        Assert.Equal(("You win", "+200EXP", "+60$"), (Text("result"), Text("exp"), Text("money")));
        Assert.True(Shown("Image_drum") && Shown("End_panel"));
        Assert.False(Shown("player") || Shown("enemy"));
        Assert.Equal(1, log.Split("interstitial shown").Length - 1);
        // Money was 20, less opponent 0's fee of 10, plus its reward of 60, making 70. The 200 exp
        // is opponent 0's, and enemy_com moves from -1 to 0.
        Assert.Equal((70, 200, 0), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("level_score"), PlayerPrefs.GetInt("enemy_com")));

        Do("load_menu");
        Assert.Equal(("70$", "200EXP", "Level 2"), (Text("money"), Text("lev_score"), Text("text_level")));
    }

    [Fact]
    public void A_loss_adds_nothing_and_a_dead_heat_is_called_so()
    {
        Play("new_game Main_menu", "choose_enemy 0");
        Sure("player", false, 1);
        Sure("enemy", true, 10);
        Do("wait 10");
        Assert.Equal(("You lose", " "), (Text("result"), Text("exp")));
        Assert.True(Shown("Image_flute"));
        // Only the fee is gone: 20 − 10 = 10, with no exp, and enemy_com is still -1.
        Assert.Equal((10, 0, -1), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("level_score"), PlayerPrefs.GetInt("enemy_com")));

        Do("load_menu", "choose_enemy 0");
        Sure("player", true, 10);
        Sure("enemy", true, 10);
        var log = Output(() => Do("wait 10"));
        Assert.Equal("Dead Heat", Text("result"));
        Assert.Equal(1, log.Split("interstitial shown").Length - 1);
        Assert.DoesNotContain("Ad not load", log);
        // The second fee of 10 leaves 0, and a dead heat pays nothing.
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void Duel_hud_shows_the_saved_nick_and_the_chosen_opponents_name_and_portrait()
    {
        // save_nick keeps its spaces, because Run passes the whole rest of the line. 200 covers
        // the Sheriff's fee of 120.
        Play("new_game Main_menu", "save_nick Billy the Kid", "cheat_money 200", "choose_enemy 2");
        Assert.Equal(("Billy the Kid", "Sheriff"), (Text("NamePlayer"), Text("NameEnemy")));
        Assert.Equal("portrait_2", Game.Find("EnemySprite").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void Delete_data_writes_the_new_game_values_and_cheat_money_replaces_the_balance()
    {
        string[] keys = { "accuracy_bonus", "attackspeed_bonus", "health_bonus", "points", "money", "level_score", "equip_gun", "level", "player_name", "enemy_com" };
        // Each key reads as its int and its string joined, so a missing int gives "0" and a
        // missing string adds nothing; for example, level reads "0Level 1".
        Func<string> saved = () => string.Join(",", keys.Select(k => PlayerPrefs.GetInt(k) + PlayerPrefs.GetString(k)));
        Play("new_game Main_menu");
        var fresh = saved();

        // The second cheat_money replaces the first, so 600 less the 500 gun upgrade leaves 100.
        Do("cheat_money 900", "cheat_money 600", "save_equip_gun", "save_nick Kid", "health_up_level");
        Assert.Equal(100, PlayerPrefs.GetInt("money"));
        PlayerPrefs.SetInt("level_score", 300);
        Do("delete_data");
        Assert.Equal(fresh, saved());
    }

    [Fact]
    public void Scenery_turns_the_sun_hides_start_hidden_objects_rings_the_clock_and_panels_hide_the_main_buttons()
    {
        Play();
        var sun = Game.Find("sun").transform;
        var turn = sun.eulerAngles.z;
        Do("");
        Assert.Equal(turn + 0.5f, sun.eulerAngles.z);

        Do("new_game Main_menu");
        Assert.False(Shown("settings_panel"));
        Do("open guns_panel");
        Assert.False(Shown("skills_button") || Shown("guns_button") || Shown("settings_button"));
        // Click hands guns_panel over as an object if closed_panel takes a GameObject, and as the
        // string otherwise.
        Do("closed_panel guns_panel");
        Assert.False(Shown("guns_panel"));
        Assert.True(Shown("skills_button") && Shown("guns_button") && Shown("settings_button"));

        Do("choose_enemy 0", "wait 7.9");
        var clock = Game.Find("clock").GetComponent<AudioSource>();
        // The clock is silent 7.9 s into the duel and is expected to be playing a second later,
        // after the first shots.
        Assert.False(clock.isPlaying);
        Do("wait 1");
        Assert.True(clock.isPlaying);
    }
}
