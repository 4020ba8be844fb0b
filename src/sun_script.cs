using UnityEngine;

public class sun_script : MonoBehaviour
{
    public float speed;

    // Update is called once per frame
    void Update()
    {
        // Rotates speed degrees per frame, so the turning rate follows the frame rate.
        gameObject.transform.Rotate(0, 0, speed);
    }
}
