/*
 * Exposes the most recently started instance through a static field. Other code can use it to run
 * Delay_False, which shows Speed_Obj for three seconds and then hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Speed_Notify : MonoBehaviour
{
    public GameObject Speed_Obj;
    public static Speed_Notify instance;

    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Call_Notify()
    {
    }

    /// <summary>
    /// It must be started with StartCoroutine; calling the iterator method directly runs none of
    /// its body.
    /// </summary>
    public IEnumerator Delay_False()
    {
        Speed_Obj.SetActive(true);
        yield return new WaitForSeconds(3);
        Speed_Obj.SetActive(false);
        StopCoroutine(Delay_False());
    }
}
