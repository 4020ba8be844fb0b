/*
 * Keeps player progress in PlayerPrefs, the store that the duel scripts read. It buys guns by
 * price, spends one skill point per bonus level, and resets progress to starting values. It also
 * charges for a chosen enemy, stores its id and loads the duel scene, and saves the nickname and
 * sound settings. The "equip_gun", "*_bonus", "choosen_en" and "gun_enemy" keys are read by
 * object_state and spawn when a duel starts. The "player_name", "audio" and "music" keys are read
 * by info and play_menu_script.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class game_meneger:MonoBehaviour

{


    /// <summary>
    /// Chooses what save_equip_gun buys: only 500, 3000 and 10000 match a case, and any other value
    /// leaves the prefs unchanged.
    /// </summary>
    public int price_gun;
    int total_price;
    public int points;
    public int point_up;
    int point_down;
    int point_count;
    int save_point;
    int level_score;
    int price_enemy;
    /// <summary>
    /// Supplies the per-enemy price array that choose_enemy indexes by enemy id.
    /// </summary>
    public all_enemy enemy_sc;
    public int id_enemy_global;
    
    


/// <summary>
/// Subtracts price_gun from "money" and stores the gun index in "equip_gun", which
/// object_state.char_gun and gun_number read; for example, 3000 with 5000 money leaves 2000 and
/// equips gun 2.
/// </summary>
public void save_equip_gun()
   {
      
       switch (price_gun)
       {
           case 500:
               total_price = PlayerPrefs.GetInt("money") - price_gun;
               PlayerPrefs.SetInt("money", total_price);
               PlayerPrefs.SetInt("equip_gun", 1);
               break;
           case 3000:
               total_price = PlayerPrefs.GetInt("money") - price_gun;
               PlayerPrefs.SetInt("money", total_price);
               PlayerPrefs.SetInt("equip_gun", 2);
               break;
           case 10000:
               total_price = PlayerPrefs.GetInt("money") - price_gun;
               PlayerPrefs.SetInt("money", total_price);
               PlayerPrefs.SetInt("equip_gun", 3);
               break;


       }

       


   }



    /// <summary>
    /// point_count is 0 on entry and is reset to 0 on exit, so each call adds one accuracy level
    /// and takes exactly one point. In a duel, object_state turns each level into +0.5 accuracy and
    /// +0.5 crit chance.
    /// </summary>
    public void accuracy_up_level()
    {

        save_point =PlayerPrefs.GetInt("accuracy_bonus") + 1;
        point_count = point_count  + 1;
        PlayerPrefs.SetInt("accuracy_bonus", save_point);
        point_down = PlayerPrefs.GetInt("points") - point_count;
        PlayerPrefs.SetInt("points", point_down);
        point_count = 0;
        Debug.Log(PlayerPrefs.GetInt("accuracy_bonus"));

    }

    /// <summary>
    /// Adds one health level for one point; at duel start object_state adds 5 HP per level, so 3
    /// levels give +15.
    /// </summary>
    public void health_up_level()
    {

        save_point = PlayerPrefs.GetInt("health_bonus") + 1;
        point_count = point_count + 1;
        PlayerPrefs.SetInt("health_bonus", save_point);
        point_down = PlayerPrefs.GetInt("points") - point_count;
        PlayerPrefs.SetInt("points", point_down);
        point_count = 0;
        Debug.Log(PlayerPrefs.GetInt("health_bonus"));
    }

    /// <summary>
    /// Adds one attack-speed level for one point; spawn takes 0.08 s per level off the player's 3 s
    /// fire delay, so 5 levels give 2.6 s.
    /// </summary>
    public void attackspeed_up_level()
    {

        save_point = PlayerPrefs.GetInt("attackspeed_bonus") + 1;
        point_count = point_count + 1;
        PlayerPrefs.SetInt("attackspeed_bonus", save_point);
        point_down = PlayerPrefs.GetInt("points") - point_count;
        PlayerPrefs.SetInt("points", point_down);
        point_count = 0;
        Debug.Log(PlayerPrefs.GetInt("attackspeed_bonus"));
    }

    /// <summary>
    /// Writes the same starting values as play_menu_script.new_game. Setting "enemy_com" to -1
    /// keeps every unlock_enemy with need_enemy of 0 or more hidden, and it keeps the continue
    /// button visible, since only 0 hides it.
    /// </summary>
    public void delete_data ()
    {
        PlayerPrefs.SetInt("accuracy_bonus", 0);
        PlayerPrefs.SetInt("attackspeed_bonus", 0);
        PlayerPrefs.SetInt("health_bonus",0);
        PlayerPrefs.SetInt("points", 0);
        PlayerPrefs.SetInt("money", 20);
        PlayerPrefs.SetInt("level_score", 0);
        PlayerPrefs.SetInt("equip_gun", 0);
        PlayerPrefs.SetString("level", "Level 1");
        PlayerPrefs.SetString("player_name", "Player");
        PlayerPrefs.SetInt("enemy_com", -1);

    }


    /// <summary>
    /// The stored "choosen_en" id indexes the enemy tables that info, object_state and spawn read
    /// in the loaded scene. The charge uses the same id into enemy_sc.price.
    /// </summary>
    public void choose_enemy(int id_enemy)
    { 
     
        PlayerPrefs.SetInt("choosen_en", id_enemy);
        price_enemy = PlayerPrefs.GetInt("money") - enemy_sc.price[id_enemy];
        PlayerPrefs.SetInt("money", price_enemy);
        id_enemy_global = id_enemy;
        SceneManager.LoadScene("SampleScene");
        
    
    }


   /// <summary>
   /// Read by the enemy's object_state as its gun index; only 0–3 have stats in char_gun.
   /// </summary>
   public void choose_enemy_gun(int gun)
    {

        PlayerPrefs.SetInt("gun_enemy", gun);
    
    
    }

    public void load_menu ()
    {
        SceneManager.LoadScene("Main_menu");
    }

    /// <summary>
    /// Stores the Text's current string as the name that info shows in the duel.
    /// </summary>
    public void save_nick(Text text)
    {
        Debug.Log(text.text);
        PlayerPrefs.SetString("player_name", text.text);
    }


    /// <summary>
    /// Overwrites the balance with the given value instead of adding to it.
    /// </summary>
    public void cheat_money(int money)
    {
        PlayerPrefs.SetInt("money", money);
    }

    /// <summary>
    /// 0 turns sound off for info and play_menu_script, which poll this key every frame; any other
    /// value turns it on.
    /// </summary>
    public void status_audio(int status)
    {
        PlayerPrefs.SetInt("audio", status);
    }

    public void status_music(int status)
    {
        PlayerPrefs.SetInt("music", status);
    }

   


}
