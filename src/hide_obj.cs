using UnityEngine;

/// <summary>
/// Deactivates its own object at its first Start. Anything that needs it must activate it again.
/// </summary>
public class hide_obj : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        this.gameObject.SetActive(false);
    }
}
