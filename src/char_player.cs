/*
 * Does nothing: its Start and Update methods both have empty bodies.
 */
using UnityEngine;

public class char_player : MonoBehaviour
{

    void Start()
    {
      

    }

    
    void Update()
    {
      

    }
}
