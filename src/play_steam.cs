/*
 * Each frame, sets the Animator's "ready" bool to true only while the spawn is ready, has started
 * and the duel is still running.
 */
using UnityEngine;

public class play_steam : MonoBehaviour
{

    public spawn sp_sc;
    



    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        

        if (sp_sc.ready == true && sp_sc.start == true && sp_sc.end_duels == true )
        {

            Debug.Log("Play 1");

            gameObject.GetComponent<Animator>().SetBool("ready", true);




       
           
       }
        else
        {

            gameObject.GetComponent<Animator>().SetBool("ready", false);

        }
        
    }



}
