/*
 * Each frame, hides this object when its number equals the saved "equip_gun" value and shows it
 * otherwise.
 */
using UnityEngine;

public class gun_number : MonoBehaviour
{
    public int number;

    // Update is called once per frame
    void Update()
    {
       
        act_gun();
    }

    void act_gun()
    {
        if ( number == PlayerPrefs.GetInt("equip_gun") )
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }

    }
}
