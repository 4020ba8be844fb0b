/*
 * Every frame, hides its own object once the saved money falls below the price of enemy target;
 * once inactive, its Update stops, so it stays hidden.
 */
using UnityEngine;

public class duels_check : MonoBehaviour
{
    public all_enemy enemy_sc;
    public int target;


    private void Update()
    {
        duel_button_act(target);
    }

    public void duel_button_act(int id)
    {
        if(PlayerPrefs.GetInt("money")< enemy_sc.price[id])
        {
            gameObject.SetActive(false);
        }
    }
}
