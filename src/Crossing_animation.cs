/*
 * Plays up to two assigned animations once when an object named exactly "Train" enters this
 * trigger; the stay and exit callbacks do nothing.
 */
using UnityEngine;

public class Crossing_animation : MonoBehaviour
{
    public Animation Crossing_Ani_Obj, Crossing_Ani_Obj2;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
            // Each slot is checked on its own, so one animation can be left unassigned.
            if (Crossing_Ani_Obj != null)
            {
                Crossing_Ani_Obj.Play();
            }

            if (Crossing_Ani_Obj2 != null)
            {
                Crossing_Ani_Obj2.Play();
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
    }

    void OnTriggerExit(Collider other)
    {
    }
}
