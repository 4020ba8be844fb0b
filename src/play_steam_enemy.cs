/*
 * Sets the Animator's "ready" bool each frame from the enemy spawn's ready, start and end_duels
 * flags, all three required.
 */
using UnityEngine;

public class play_steam_enemy : MonoBehaviour
{

    public spawn sp_sc;


    void Update()
    {


        if (sp_sc.ready == true && sp_sc.start == true && sp_sc.end_duels == true)
        {

            Debug.Log("Play");

            gameObject.GetComponent<Animator>().SetBool("ready", true);





        }
        else
        {

            gameObject.GetComponent<Animator>().SetBool("ready", false);

        }

    }
}
