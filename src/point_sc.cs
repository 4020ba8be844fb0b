/*
 * Moves Speed units along local x each physics step and is destroyed after Lifetime, or at once on
 * touching an object with the set tag.
 */
using UnityEngine;

public class point_sc : MonoBehaviour
{
    public float Speed;
    public float Lifetime;
    public string tag;



    void FixedUpdate()
    {

        transform.Translate(new Vector3(Speed, 0f, 0f));
        Destroy(gameObject, Lifetime);


    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == tag)
        {
            Destroy(gameObject);
           

        }
    }


}
