using UnityEngine;

/// <summary>
/// Gun data for guns 0 to 3, read by object_state.char_gun. The values match the ones that
/// canvas_status.panel_gun_st shows.
/// </summary>
public class all_guns : MonoBehaviour
{
    public float[] guns_damage = { 1, 3, 6, 15 };
    public float[] guns_crit_factor = { 1.5f, 1.5f, 2.3f, 4.1f };
}
