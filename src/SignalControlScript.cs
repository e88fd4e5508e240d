/*
 * Blinks signalObject forever: each half second it is shown, and half a second later it is hidden.
 * The coroutine then starts a fresh copy of itself by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SignalControlScript : MonoBehaviour
{
    public GameObject signalObject;
    // Start is called before the first frame update
    void Start()
    {
        
        // Starting by string name lets StopCoroutine with the same name end the cycle.
        StartCoroutine("waitForsignalBlink");
    }

    IEnumerator waitForsignalBlink()
     {
        yield return new WaitForSeconds(0.5f);
        signalObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        signalObject.SetActive(false);
        StartCoroutine("waitForsignalBlink");
     }


}
