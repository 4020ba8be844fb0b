/*
 * Keeps the main menu UI in step with progress saved in PlayerPrefs. Every frame, Update reads the
 * saved level, experience, money, skill points, stat bonuses, equipped gun and sound settings. It
 * pushes them into texts, sliders and images, and switches buttons, arrows and audio objects on or
 * off. It also writes back: levels() turns accumulated level_score into "Level N" strings and
 * grants skill points through the shared game_meneger gm_sc, and up_gun() sets gm_sc.price_gun.
 * The call order in Update matters, because up_gun must set the price before panel_gun_st compares
 * it with money, and sliders_status must fill the sliders before text_status reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvas_status : MonoBehaviour
{
    [HideInInspector]
    public Text lev_score, text_level, money, all_points, gun_pr, damage_text, crit;

    /// <summary>
    /// Both are shown only while the saved money covers gm_sc.price_gun, see panel_gun_st.
    /// </summary>
    public GameObject text_pr, up_gun_button;
   

    [HideInInspector]
    public game_meneger gm_sc;

    /// <summary>
    /// panels[0..2] are the panels whose being open hides main_butt[0..2]; buttons[0..2] follow the
    /// accuracy, health and attack speed bonus keys in that order, matching the sliders and
    /// char_stats indices.
    /// </summary>
    public GameObject[] panels, buttons = new GameObject[2], main_butt;
    public Slider[] sliders;
    public Text[] char_stats;
    /// <summary>
    /// Indexed by the saved equip_gun value 0 to 3, so it needs at least four sprites.
    /// </summary>
    public Sprite[] all_gun;

    /// <summary>
    /// Its sprite is replaced every frame from all_gun by panel_gun_st.
    /// </summary>
    public Image main_gun;

    /// <summary>
    /// Each group is driven by one PlayerPrefs flag: the object and its "but" button are active
    /// together, and the "but_no" button shows the opposite state.
    /// </summary>
    public GameObject sound, sound_but, sound_but_no, music, music_but, music_but_no, level_up_arrow, begin_game_arrow, duel_arrow;

    /// <summary>
    /// Five panels checked by act_arrow; while any of them is open, begin_game_arrow is hidden.
    /// </summary>
    public GameObject[] duel_panels;

    private void Start()
    {
        // PlayerPrefs.GetString returns an empty string for a missing key, so a first run starts
        // at "Level 1". levels() compares these exact strings, so the stored format must stay
        // "Level N".
        if(PlayerPrefs.GetString("level") == string.Empty)
        {
            PlayerPrefs.SetString("level", "Level 1");
        }

        

        text_level.text = PlayerPrefs.GetString("level");

        // Set only here, not in Update, so a score change made while this object runs shows in
        // this label only after the next Start.
        lev_score.text = PlayerPrefs.GetInt("level_score").ToString() + "EXP";

        panels[0].GetComponent<Transform>();
        panels[1].GetComponent<Transform>();
        panels[2].GetComponent<Transform>();

        // Logs the saved enemy_com value, which also drives the arrows in act_arrow.
        Debug.Log(PlayerPrefs.GetInt("enemy_com").ToString());

    }

    

    /// <summary>
    /// Every step rereads PlayerPrefs instead of caching. level_up runs first, so points granted by
    /// a promotion are seen by the button, text and arrow steps later in the same frame.
    /// </summary>
    private void Update()
    {
        level_up();
        char_up_buttons();
        sliders_status();
        text_status();
        money_up();
        points_all();
        up_gun();
        panel_gun_st();
        act_audio();
        act_music();
        act_arrow();
        act_buttons();
    }

    /// <summary>
    /// Only ever hides the three stat buttons: with no points left all three go, and a stat at its
    /// cap loses its own button. Nothing in this method turns a button back on.
    /// </summary>
    private void char_up_buttons()
    {
        // Zero and negative point counts are both treated as no points.
        if (PlayerPrefs.GetInt("points") <= 0)
        {
            buttons[0].SetActive(false);
            buttons[1].SetActive(false);
            buttons[2].SetActive(false);
        }

        // A bonus stored at exactly 30 hides just that stat's button, even while points remain.
        if (PlayerPrefs.GetInt("accuracy_bonus") == 30)
        {
            buttons[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("health_bonus") == 30)
        {
            buttons[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("attackspeed_bonus") == 30)
        {
            buttons[2].SetActive(false);
        }
    }

    /// <summary>
    /// Sliders are rewritten from the saved bonuses every frame, so the stored value stays
    /// authoritative and any other change to a slider value lasts at most one frame.
    /// </summary>
    private void sliders_status()
    {
        sliders[0].value = PlayerPrefs.GetInt("accuracy_bonus");
        sliders[1].value = PlayerPrefs.GetInt("health_bonus");
        sliders[2].value = PlayerPrefs.GetInt("attackspeed_bonus");
    }

    /// <summary>
    /// Reads the sliders that sliders_status has just set; a value of 12 with maxValue 30 shows
    /// "12/30".
    /// </summary>
    private void text_status()
    {
        char_stats[0].text = sliders[0].value.ToString() + "/" + sliders[0].maxValue;
        char_stats[1].text = sliders[1].value.ToString() + "/" + sliders[1].maxValue;
        char_stats[2].text = sliders[2].value.ToString() + "/" + sliders[2].maxValue;
    }

    private void money_up()
    {
        // A stored 2500 shows as "2500$".
        money.text = PlayerPrefs.GetInt("money").ToString() + "$"; 
    }

    private void points_all()
    {
        all_points.text = PlayerPrefs.GetInt("points").ToString();
    }
    /// <summary>
    /// Only forwards to levels(), which Update runs before its other steps.
    /// </summary>
    private void level_up()
    {
        levels();
    }

    /// <summary>
    /// Hides whatever panel is passed in; closing one of panels[0..2] lets act_buttons show the
    /// main buttons again on the next frame.
    /// </summary>
    public void closed_panel(GameObject panel)
    {
        panel.SetActive(false);
    }

    /// <summary>
    /// The main buttons stay hidden while any of the first three panels is open, and come back once
    /// all three are closed.
    /// </summary>
    private void act_buttons()
    {
        if(panels[0].activeSelf==true || panels[1].activeSelf == true || panels[2].activeSelf == true)
        {
            main_butt[0].SetActive(false);
            main_butt[1].SetActive(false);
            main_butt[2].SetActive(false);
        }
        else
        {
            main_butt[0].SetActive(true);
            main_butt[1].SetActive(true);
            main_butt[2].SetActive(true);
        }
    }

    /// <summary>
    /// Promotes by one level per threshold. Each block needs level_score at or above its threshold
    /// and the exact string of the previous level; it then stores the next level, updates the label
    /// and adds gm_sc.point_up to the saved points. The blocks run in ascending order within one
    /// call, so a large jump chains: at Level 1 with 600 EXP, the 200 block sets Level 2 and the
    /// 550 block then sets Level 3, adding point_up twice in one frame.
    /// </summary>
    private void levels()
    {
        // Writing == 200 || > 200 is the same as >= 200; level_score is cumulative and is never
        // reduced here.
        if (PlayerPrefs.GetInt("level_score") == 200 || PlayerPrefs.GetInt("level_score") > 200)
        {
            if (PlayerPrefs.GetString("level") == "Level 1")
            {
                PlayerPrefs.SetString("level", "Level 2");
                text_level.text = PlayerPrefs.GetString("level");
                // Saved points plus point_up, e.g. 3 saved and point_up 2 gives 5. The total is
                // written back at once, so later blocks and the other Update steps read the new
                // value.
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 550 || PlayerPrefs.GetInt("level_score") > 550)
        {
            if (PlayerPrefs.GetString("level") == "Level 2")
            {
                PlayerPrefs.SetString("level", "Level 3");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 1050 || PlayerPrefs.GetInt("level_score") > 1050)
        {
            if (PlayerPrefs.GetString("level") == "Level 3")
            {
                PlayerPrefs.SetString("level", "Level 4");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 1700 || PlayerPrefs.GetInt("level_score") > 1700)
        {
            if (PlayerPrefs.GetString("level") == "Level 4")
            {
                PlayerPrefs.SetString("level", "Level 5");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 2500 || PlayerPrefs.GetInt("level_score") > 2500)
        {
            if (PlayerPrefs.GetString("level") == "Level 5")
            {
                PlayerPrefs.SetString("level", "Level 6");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 3450 || PlayerPrefs.GetInt("level_score") > 3450)
        {
            if (PlayerPrefs.GetString("level") == "Level 6")
            {
                PlayerPrefs.SetString("level", "Level 7");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 4550 || PlayerPrefs.GetInt("level_score") > 4550)
        {
            if (PlayerPrefs.GetString("level") == "Level 7")
            {
                PlayerPrefs.SetString("level", "Level 8");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 5800 || PlayerPrefs.GetInt("level_score") > 5800)
        {
            if (PlayerPrefs.GetString("level") == "Level 8")
            {
                PlayerPrefs.SetString("level", "Level 9");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 7200 || PlayerPrefs.GetInt("level_score") > 7200)
        {
            if (PlayerPrefs.GetString("level") == "Level 9")
            {
                PlayerPrefs.SetString("level", "Level 10");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 8750 || PlayerPrefs.GetInt("level_score") > 8750)
        {
            if (PlayerPrefs.GetString("level") == "Level 10")
            {
                PlayerPrefs.SetString("level", "Level 11");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 10450 || PlayerPrefs.GetInt("level_score") > 10450)
        {
            if (PlayerPrefs.GetString("level") == "Level 11")
            {
                PlayerPrefs.SetString("level", "Level 12");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 12300 || PlayerPrefs.GetInt("level_score") > 12300)
        {
            if (PlayerPrefs.GetString("level") == "Level 12")
            {
                PlayerPrefs.SetString("level", "Level 13");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 14300 || PlayerPrefs.GetInt("level_score") > 14300)
        {
            if (PlayerPrefs.GetString("level") == "Level 13")
            {
                PlayerPrefs.SetString("level", "Level 14");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 16450 || PlayerPrefs.GetInt("level_score") > 16450)
        {
            if (PlayerPrefs.GetString("level") == "Level 14")
            {
                PlayerPrefs.SetString("level", "Level 15");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 18750 || PlayerPrefs.GetInt("level_score") > 18750)
        {
            if (PlayerPrefs.GetString("level") == "Level 15")
            {
                PlayerPrefs.SetString("level", "Level 16");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 21200 || PlayerPrefs.GetInt("level_score") > 21200)
        {
            if (PlayerPrefs.GetString("level") == "Level 16")
            {
                PlayerPrefs.SetString("level", "Level 17");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 23800 || PlayerPrefs.GetInt("level_score") > 23800)
        {
            if (PlayerPrefs.GetString("level") == "Level 17")
            {
                PlayerPrefs.SetString("level", "Level 18");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 26550 || PlayerPrefs.GetInt("level_score") > 26550)
        {
            if (PlayerPrefs.GetString("level") == "Level 18")
            {
                PlayerPrefs.SetString("level", "Level 19");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 29450 || PlayerPrefs.GetInt("level_score") > 29450)
        {
            if (PlayerPrefs.GetString("level") == "Level 19")
            {
                PlayerPrefs.SetString("level", "Level 20");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 32500 || PlayerPrefs.GetInt("level_score") > 32500)
        {
            if (PlayerPrefs.GetString("level") == "Level 20")
            {
                PlayerPrefs.SetString("level", "Level 21");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 35700 || PlayerPrefs.GetInt("level_score") > 35700)
        {
            if (PlayerPrefs.GetString("level") == "Level 21")
            {
                PlayerPrefs.SetString("level", "Level 22");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 39050 || PlayerPrefs.GetInt("level_score") > 39050)
        {
            if (PlayerPrefs.GetString("level") == "Level 22")
            {
                PlayerPrefs.SetString("level", "Level 23");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 42550 || PlayerPrefs.GetInt("level_score") > 42550)
        {
            if (PlayerPrefs.GetString("level") == "Level 23")
            {
                PlayerPrefs.SetString("level", "Level 24");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 46200 || PlayerPrefs.GetInt("level_score") > 46200)
        {
            if (PlayerPrefs.GetString("level") == "Level 24")
            {
                PlayerPrefs.SetString("level", "Level 25");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 50000 || PlayerPrefs.GetInt("level_score") > 50000)
        {
            if (PlayerPrefs.GetString("level") == "Level 25")
            {
                PlayerPrefs.SetString("level", "Level 26");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 53950 || PlayerPrefs.GetInt("level_score") > 53950)
        {
            if (PlayerPrefs.GetString("level") == "Level 26")
            {
                PlayerPrefs.SetString("level", "Level 27");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 58050 || PlayerPrefs.GetInt("level_score") > 58050)
        {
            if (PlayerPrefs.GetString("level") == "Level 27")
            {
                PlayerPrefs.SetString("level", "Level 28");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 62300 || PlayerPrefs.GetInt("level_score") > 62300)
        {
            if (PlayerPrefs.GetString("level") == "Level 28")
            {
                PlayerPrefs.SetString("level", "Level 29");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }

        if (PlayerPrefs.GetInt("level_score") == 66700 || PlayerPrefs.GetInt("level_score") > 66700)
        {
            if (PlayerPrefs.GetString("level") == "Level 29")
            {
                // Level 30 is the last level set here; EXP beyond 66700 grants nothing more in
                // this method.
                PlayerPrefs.SetString("level", "Level 30");
                text_level.text = PlayerPrefs.GetString("level");
                gm_sc.points = PlayerPrefs.GetInt("points") + gm_sc.point_up;
                PlayerPrefs.SetInt("points", gm_sc.points);
            }
        }
    }

    /// <summary>
    /// Maps the saved equip_gun to the cost of the next upgrade and writes it to both
    /// gm_sc.price_gun and the price label: 0 costs 500, 1 costs 3000 and 2 costs 10000. For any
    /// other value, such as 3, neither is changed and both keep what they held before.
    /// </summary>
    private void up_gun()
    {
        switch (PlayerPrefs.GetInt("equip_gun"))
        {
            case 0:
                gm_sc.price_gun = 500;
                gun_pr.text = "500$";
                break;
            case 1:
                gm_sc.price_gun = 3000;
                gun_pr.text = "3000$";
                break;
            case 2:
                gm_sc.price_gun = 10000;
                gun_pr.text = "10000$";
                break;


        }
    }

    /// <summary>
    /// Runs after up_gun in Update, so price_gun is already set for this frame. With 2500 money and
    /// equip_gun 1, the price of 3000 exceeds it, so the button and price text are hidden. At 3000
    /// money they show, since an equal amount counts as affordable.
    /// </summary>
    private void panel_gun_st()
    {
        if (gm_sc.price_gun <= PlayerPrefs.GetInt("money"))
        {
            up_gun_button.SetActive(true);
            text_pr.SetActive(true);
        }
        else
        {
            up_gun_button.SetActive(false);
            text_pr.SetActive(false);
        }

        // Shows the stats and sprite of the equipped gun for values 0 to 3, with all_gun indexed
        // by the same number; any other value leaves the previous texts and sprite in place.
        switch (PlayerPrefs.GetInt("equip_gun"))
        {
               

            case 0:
                damage_text.text = "DAMAGE:1";
                crit.text = "CRIT:1.5X";
                main_gun.sprite = all_gun[0];
                break;
            case 1:
                damage_text.text = "DAMAGE:3";
                crit.text = "CRIT:1.5X";
                main_gun.sprite = all_gun[1];
                break;
            case 2:
                damage_text.text = "DAMAGE:6";
                crit.text = "CRIT:2.3X";
                main_gun.sprite = all_gun[2];
                break;
            case 3:
                damage_text.text = "DAMAGE:15";
                crit.text = "CRIT:4.1X";
                main_gun.sprite = all_gun[3];
                break;

        }
    }

    private void act_music()
    {
        // GetInt returns 0 for a missing key, so with nothing saved the music is off; any nonzero
        // value turns it on.
        if (PlayerPrefs.GetInt("music") == 0)
        {
            music.SetActive(false);
            music_but.SetActive(false);
            music_but_no.SetActive(true);
        }
        else
        {
            music.SetActive(true);
            music_but.SetActive(true);
            music_but_no.SetActive(false);
        }
    }

    private void act_audio()
    {
        // Same rule as act_music, applied to the audio key: 0 or a missing key means off.
        if (PlayerPrefs.GetInt("audio") == 0)
        {
            sound.SetActive(false);
            sound_but.SetActive(false);
            sound_but_no.SetActive(true);
        }
        else
        {
            sound.SetActive(true);
            sound_but.SetActive(true);
            sound_but_no.SetActive(false);
        }
    }

    private void act_arrow()
    {
        
        // Shown when points are above zero and hidden at exactly zero; a negative count matches
        // neither test and leaves the arrow as it was.
        if (PlayerPrefs.GetInt("points") > 0)
        {
            level_up_arrow.SetActive(true);
        }
        if(PlayerPrefs.GetInt("points") == 0)
        {
            level_up_arrow.SetActive(false);
        }

        // An enemy_com of -1 shows the duel arrow; any other value, including the 0 that a missing
        // key gives, hides both arrows.
        if (PlayerPrefs.GetInt("enemy_com") == -1)
        {
            duel_arrow.SetActive(true);
            // begin_game_arrow is shown only while none of the five duel panels is open.
            if(duel_panels[0].activeSelf || duel_panels[1].activeSelf || duel_panels[2].activeSelf || duel_panels[3].activeSelf || duel_panels[4].activeSelf)
            {
                begin_game_arrow.SetActive(false);
            }
            else
            {
                begin_game_arrow.SetActive(true);
            }

        }
        else
        {
            begin_game_arrow.SetActive(false);
            duel_arrow.SetActive(false);
        }
        
    }
}
