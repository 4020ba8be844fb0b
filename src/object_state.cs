/*
 * Holds one duel combatant's stats; its tag ("player" or "enemy") selects the branch in every
 * method. Start loads damage and crit factor from the gun table, then HP, accuracy and crit chance
 * from player bonuses or the chosen enemy's table. The player and enemy objects reference each
 * other through state_enemy and state_player. When a trigger with Tag_point's tag enters, the hit
 * is resolved with the opponent's stats. It rolls the opponent's crit and hit chance, lowers HP,
 * updates the slider, text, sound and popup, and calls hp_info, which ends the duel by clearing
 * Spawn_sc.end_duels and setting dead.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class object_state : MonoBehaviour
{
    public Text player_damage;
    public Text enemy_damage;
    public GameObject text_anim;
    public GameObject text_1_anim;
    public AudioSource Body_Hit;
    public AudioSource Bullet_miss;
    public object_state state_enemy;
    public object_state state_player;
    /// <summary>
    /// Set only by hp_info: 1 when the player falls, 2 when the enemy falls.
    /// </summary>
    public int dead;
    public spawn Spawn_sc;
    public all_enemy enemy_char;
    public Slider hp;
    public Text HP_Text;
    
    public int Enemy_gun;

   


    public all_guns List_guns;
    public float hp_obj;
    public float damage;
    public float crit_damage;
    public float factor_crit;
    /// <summary>
    /// Set on this object by the opponent's trigger handler when this object's crit roll succeeds.
    /// It stays set through misses until the next landed hit uses it, and that hit clears it.
    /// </summary>
    public bool crit_acc;
    /// <summary>
    /// accuracy and chance_crit are percentages compared against integer Random.Range(1, 100),
    /// which yields 1–99. A value of 70 passes on rolls 1–70, and 99 or more always passes.
    /// </summary>
    public float accuracy;
    public float chance_crit;
    public GameObject Tag_point;

    void Start()
    {


        if (gameObject.tag == "player")
        {

            // Player stats grow with saved levels: 4 accuracy levels add 2 to accuracy and 2 to
            // crit chance, and 2 health levels add 10 HP to the inspector base.
            char_gun(PlayerPrefs.GetInt("equip_gun"));
            accuracy = accuracy + 0.5f*(PlayerPrefs.GetInt("accuracy_bonus"));
            hp_obj = hp_obj + 5 * (PlayerPrefs.GetInt("health_bonus"));
            chance_crit = chance_crit + 0.5f*(PlayerPrefs.GetInt("accuracy_bonus"));

            HP_Text.text = hp_obj.ToString();

            Debug.Log("HP PLAYER: " + hp_obj + " GUN: " + PlayerPrefs.GetInt("equip_gun") + ",damage " + damage +
                    ",factor crit " + factor_crit + " ACC: " + accuracy + " CHANCE CRIT: " + chance_crit);


           

        }


       if(gameObject.tag == "enemy")
        {

            // The enemy's gun comes from "gun_enemy"; its HP, accuracy and crit chance are taken,
            // not added, from enemy_char at the "choosen_en" index.
            Enemy_gun = PlayerPrefs.GetInt("gun_enemy");

            char_gun(Enemy_gun);
            hp_obj = enemy_char.hp[PlayerPrefs.GetInt("choosen_en")];
            accuracy = enemy_char.accuracy[PlayerPrefs.GetInt("choosen_en")];
            chance_crit = enemy_char.chance_crite[PlayerPrefs.GetInt("choosen_en")]; 

            HP_Text.text = hp_obj.ToString();
            Debug.Log("HP ENEMY: " + hp_obj + " GUN: " + Enemy_gun + ",damage " + damage +
                      ",factor crit " + factor_crit + " ACC: " + accuracy + " CHANCE CRIT: " + chance_crit);
           
        }

       crit_acc = false;

        // maxValue is set before value because the slider clamps value to its current maximum.
        hp.maxValue = hp_obj;
        hp.value = hp_obj;
       
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(this.gameObject.tag == "player")
        {


           


            // The roll runs on every trigger contact, before the tag check, and arms the enemy's
            // next landed hit as a crit.
            if (Random.Range(1, 100) <= state_enemy.chance_crit)
            {
                state_enemy.crit_damage = state_enemy.damage * state_enemy.factor_crit;
                state_enemy.crit_acc = true;

            }

           

            // Tag_point is used only for its tag: only colliders sharing it count as shots.
            if (collision.gameObject.tag == Tag_point.tag )

            {
              



                // end_duels is cleared by hp_info when either side reaches 0 HP, so shots arriving
                // after that do nothing.
                if (Spawn_sc.end_duels)
                {
                    // The hit chance is the shooter's accuracy, which is stored on the enemy, not
                    // on the object being hit.
                    if (Random.Range(1, 100) <= state_enemy.accuracy)
                    {
                        if ( state_enemy.crit_acc == true )
                        {

                            Body_Hit.Play();
                            // crit_damage was computed at roll time as damage × factor_crit; for
                            // example, damage 10 with factor 1.5 removes 15.
                            hp_obj = hp_obj - state_enemy.crit_damage;
                            hp.value = hp_obj;
                            HP_Text.text = hp_obj.ToString();
                            hp_info(hp_obj);
                            Debug.Log("Damage " + state_enemy.crit_damage);
                            Debug.Log("Crit " + gameObject.tag);
                            // Setting "play" starts the popup; stop_anim clears it one frame later
                            // so the popup can play again on the next hit.
                            text_anim.GetComponent<Animator>().SetBool("play", true);
                            player_damage.text = "CRIT";
                            StartCoroutine(stop_anim(text_anim));
                            state_enemy.crit_acc = false;

                        }
                        else
                        {
                            Body_Hit.Play();
                            hp_obj = hp_obj - state_enemy.damage;
                            hp.value = hp_obj;
                            HP_Text.text = hp_obj.ToString();
                            hp_info(hp_obj);
                            Debug.Log("Damage " + state_enemy.damage + ", " + gameObject.tag );

                            text_anim.GetComponent<Animator>().SetBool("play", true);
                            player_damage.text = "-" + state_enemy.damage;
                            StartCoroutine(stop_anim(text_anim));




                        }


                    }
            
                else
                    { 
                        // A missed shot changes no HP and leaves an armed crit flag in place.
                        Bullet_miss.Play();
                        Debug.Log("Miss");

                        text_anim.GetComponent<Animator>().SetBool("play", true);
                        player_damage.text = "MISS";
                        StartCoroutine(stop_anim(text_anim));
                    }







             }




            }
            
           



        }

        

        // Mirrors the player branch with roles swapped: the player's stats resolve hits on the
        // enemy, shown through text_1_anim and enemy_damage.
        if (this.gameObject.tag == "enemy")
        {

            if (Random.Range(1, 100) <= state_player.chance_crit)
            {
                state_player.crit_damage = state_player.damage * state_player.factor_crit;
                state_player.crit_acc = true;

            }


            if (collision.gameObject.tag == Tag_point.tag)

            {
                if (Spawn_sc.end_duels)
                {
                    if (Random.Range(1, 100) <= state_player.accuracy)
                    {
                        if (state_player.crit_acc == true)
                        {


                            Body_Hit.Play();
                            hp_obj = hp_obj - state_player.crit_damage;
                            hp.value = hp_obj;
                            HP_Text.text = hp_obj.ToString();
                            hp_info(hp_obj);
                            Debug.Log("Damage " + state_player.crit_damage);
                            Debug.Log("Crit " + gameObject.tag);
                            text_1_anim.GetComponent<Animator>().SetBool("play", true);
                            enemy_damage.text = "CRIT";
                            StartCoroutine(stop_anim(text_1_anim));
                            state_player.crit_acc = false;

                        }
                        else
                        {
                            Body_Hit.Play();
                            hp_obj = hp_obj - state_player.damage;
                            hp.value = hp_obj;
                            HP_Text.text = hp_obj.ToString();
                            hp_info(hp_obj);
                            Debug.Log("Damage " + state_player.damage + ", " + gameObject.tag);

                            text_1_anim.GetComponent<Animator>().SetBool("play", true);
                            enemy_damage.text = "-" + state_player.damage;
                            StartCoroutine(stop_anim(text_1_anim));





                        }

                    }

                else
                    { 
                        Bullet_miss.Play();
                        Debug.Log("Miss");

                        text_1_anim.GetComponent<Animator>().SetBool("play", true);
                        enemy_damage.text = "MISS";
                        StartCoroutine(stop_anim(text_1_anim));
                    }
                }




                


            }


        }

    }

    /// <summary>
    /// Copies the crit factor and damage for gun indexes 0–3 from List_guns. Any other index keeps
    /// the values set in the inspector.
    /// </summary>
    void char_gun(int gun)
    {
        switch (gun)
        {
            case 0:
                factor_crit = List_guns.guns_crit_factor[0];
                damage = List_guns.guns_damage[0];
                Debug.Log("Gun load 1");

                break;

             case 1:

                factor_crit = List_guns.guns_crit_factor[1];
                damage = List_guns.guns_damage[1];
                Debug.Log("Gun load 2");
                break;

             case 2:

                factor_crit = List_guns.guns_crit_factor[2];
                damage = List_guns.guns_damage[2];
                Debug.Log("Gun load 3");
                break;

             case 3:

                factor_crit = List_guns.guns_crit_factor[3];
                damage = List_guns.guns_damage[3];
                Debug.Log("Gun load 4");
                break;



        }




    }

    /// <summary>
    /// Clears "play" a frame after it was set, so the Animator sees it once and the text plays.
    /// </summary>
    IEnumerator stop_anim(GameObject anim)
    {
        yield return null;
        anim.GetComponent<Animator>().SetBool("play", false);
    }

    /// <summary>
    /// Reaching 0 or below stops the shared spawner's firing loop through end_duels and records who
    /// fell in dead.
    /// </summary>
    void hp_info(float hp)
    {
        if (hp <= 0 && gameObject.tag == "player")
        {
            Spawn_sc.end_duels = false;
            dead = 1;
        }



        if (hp <= 0 && gameObject.tag == "enemy")
        {
            Spawn_sc.end_duels = false;
            dead = 2;
        }


    }

}
