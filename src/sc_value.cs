/*
 * Maps the scrollbar value to the content's x position: 0 gives 683, 0.5 gives 183 and 1 gives
 * -317.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc_value : MonoBehaviour
{
    public RectTransform Content;
    public Scrollbar SC_gun;
    

    public void sc_change()
    {
        float layout = 683 - SC_gun.value * 1000;
        Content.position = new Vector3(layout, Content.position.y, Content.position.z);
    }


}
