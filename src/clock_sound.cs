/*
 * Plays the clock audio source whenever a 2D collider enters this object's trigger.
 */
using UnityEngine;

public class clock_sound : MonoBehaviour
{

    public AudioSource clock;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        clock.Play();
    }
}
