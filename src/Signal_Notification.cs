/*
 * Shows Notify_Obj for six seconds each time the object named Train enters this trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Signal_Notification : MonoBehaviour
{
    public GameObject Notify_Obj;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("Train"))
        {
            if(Notify_Obj != null)
            {
                Notify_Obj.SetActive(true);
                StartCoroutine(Delay_Msg_False());
            }
        }
    }
    /// <summary>
    /// Each entry starts its own timer. An entry at 0 s and another at 4 s both hide the object,
    /// the first timer at 6 s, so the second showing lasts only 2 s.
    /// </summary>
    IEnumerator Delay_Msg_False()
    {
             yield return new WaitForSeconds(6);
             Notify_Obj.SetActive(false);
    }
    void OnTriggerStay(Collider other)
    {

    }

    void OnTriggerExit(Collider other)
    {
    }
}
