using UnityEngine;

/// <summary>
/// Opponent data, one entry per opponent id (choosen_en), in the order of the five duel panels.
/// attackspeed is the time in seconds between shots.
/// </summary>
public class all_enemy : MonoBehaviour
{
    public int[] price = { 10, 40, 120, 300, 800 };
    public int[] exp = { 200, 400, 800, 1500, 3000 };
    public int[] money = { 60, 150, 400, 1200, 3000 };
    public new string[] name = { "Bandit", "Outlaw", "Sheriff", "Gunslinger", "Desperado" };
    public float[] hp = { 8, 20, 45, 90, 180 };
    public float[] accuracy = { 35, 45, 55, 65, 75 };
    public float[] chance_crite = { 5, 10, 15, 20, 25 };
    public float[] attackspeed = { 3.5f, 3, 2.5f, 2, 1.5f };
}
