/*
 * Fires one side's projectiles, selected by tag "spawn" or "spawn_enemy". Awake sets the fire
 * delay from the chosen enemy's table or from the player's attack-speed level. start_duel sets
 * start after 8 s. From then on, Update starts fire whenever ready, start and end_duels are all
 * true. fire clears ready, shoots, waits the delay, then restores ready, so shots repeat once per
 * delay until object_state clears end_duels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawn : MonoBehaviour
{

    public GameObject steam;
    public GameObject Point;
    public AudioSource Shot;
    public all_enemy enemy_char;

    public bool ready = true;
    public bool end_duels = true;
    public Transform Point_Spawn;
    float speed_fire;
    public bool start;

    void Awake()
    {
        Debug.Log(end_duels);
        if (gameObject.tag == "spawn_enemy")
        {
            speed_fire = enemy_char.attackspeed[PlayerPrefs.GetInt("choosen_en")];
           
        }


        if (gameObject.tag == "spawn")
        {

            // Each saved level cuts 0.08 s off a 3 s base; 5 levels give 2.6 s.
            speed_fire = 3 - 0.08f * (PlayerPrefs.GetInt("attackspeed_bonus"));
            
        }

        Debug.Log(speed_fire);


    }


    void Start()
    {



        StartCoroutine(start_duel());
        // start_duel has not yet set start at this point, so this fires only if start was already
        // true in the inspector.
        if (start == true)
        {

            StartCoroutine(fire());
           

        }
    }

    // Update is called once per frame
    void Update()
    {
       
        // fire sets ready to false before its first yield, so only one fire coroutine runs per
        // cooldown even though Update checks every frame.
        if (ready == true && start == true && end_duels == true)
        {

            StartCoroutine(fire());




        }
        
       
    }


    void creat_point()
    {

        Shot.Play();
        Instantiate(Point, Point_Spawn.position, Quaternion.identity);


    }

    IEnumerator fire()

    {
        if(gameObject.tag == "spawn")
        {
            ready = false;
            creat_point();
            steam.GetComponent<Animator>().SetBool("ready", true);


            // ready is restored only after the delay, and the animator flag drops at the same
            // moment.
            yield return new WaitForSeconds(speed_fire);
            steam.GetComponent<Animator>().SetBool("ready", false);

            ready = true;

        }
        if (gameObject.tag == "spawn_enemy")
        { 
            ready = false;
            creat_point();
            steam.GetComponent<Animator>().SetBool("ready_en", true);


            yield return new WaitForSeconds(speed_fire);
            steam.GetComponent<Animator>().SetBool("ready_en", false);
            ready = true;
        }

    }


    IEnumerator start_duel()
    {

       

        // Firing cannot begin for the first 8 s of the scene.
        yield return new WaitForSeconds(8f);
        
        start = true;

        Debug.Log(start);

    }





}
