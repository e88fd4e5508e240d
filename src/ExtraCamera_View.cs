/*
 * Switches an assigned camera object on or off when an object named exactly "Train" enters this
 * trigger, as chosen by the START and STOP flags.
 */
using UnityEngine;

public class ExtraCamera_View : MonoBehaviour
{
    public bool START, STOP;
    public GameObject Camera_Obj;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
            if (START == true)
            {
                if (Camera_Obj != null)
                {
                    Camera_Obj.SetActive(true);
                }
            }

            // STOP is checked after START, so with both set the camera is switched on and then
            // off, ending inactive.
            if (STOP == true)
            {
                if (Camera_Obj != null)
                {
                    Camera_Obj.SetActive(false);
                }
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
