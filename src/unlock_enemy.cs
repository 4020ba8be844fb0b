/*
 * At start, shows target once the saved "enemy_com" value is at least need_enemy.
 */
using UnityEngine;

public class unlock_enemy : MonoBehaviour
{
    
    public GameObject target;
    public int need_enemy;

    void Start()
    {
        if (need_enemy <= PlayerPrefs.GetInt("enemy_com"))
        {



            target.SetActive(true);
        }

    }
}
